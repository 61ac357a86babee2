/*
 * Keeps program-wide option defaults in static fields grouped into nested classes, so all code
 * shares one mutable copy for the life of the process. Every constructor is empty, and no instance
 * is needed to reach the values.
 */
using Microsoft.Win32;

namespace KGBArchiver2net
{
	class settings
	{
		public settings()
		{
		}

		public static int skin = 0;

		public class columns
		{
			public columns()
			{
			}

			/// <summary>
			/// Five of the seven column flags start on; Created and Accessed start off.
			/// </summary>
			public static bool cFilename = true;
			public static bool cSize = true;
			public static bool cType = true;
			public static bool cCreated = false;
			public static bool cModified = true;
			public static bool cAccessed = false;
			public static bool cAttributes = true;
		}

		public class general
		{
			public general()
			{
			}

			public static int language = 9;
			public static bool checkUpdates = true;
			public static bool saveWindowState = true;
			public static int recentItemsCount = 10;
		}

		public class fileManager
		{
			public fileManager() { }

			public static bool showHidden = true;
			public static bool showArchiveTree = true;
			public static bool showFileGroups = true;
		}

		public class explorerExtension
		{
			public explorerExtension()
			{
			}

			public static bool Compress = true;
			public static bool Decompress = true;
		}
	}
}
