/*
 * Starts the program: it reads the settings from the registry into the shared settings object,
 * builds the main window and restores its saved layout. It then runs the window, writes the
 * settings back and restarts if the window asked for that. Reading happens before Form1 is
 * constructed, because its constructor sets the UI culture from the saved language. It also offers
 * an update check against a text file on a web server, lookup of localized strings, and the list
 * of languages the program can show.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace KGBArchiver2net
{
	internal static class Program
	{
		private const string Caption = "KGB Archiver 2";

		/// <summary>
		/// Values are DWords, where nonzero means true. The default applies only when the key
		/// exists but the value is missing; for a missing key Registry.GetValue returns null, and
		/// the cast throws.
		/// </summary>
		private static bool ReadBool(string keyName, string valueName, bool defaultValue)
		{
			return (int)Registry.GetValue(keyName, valueName, defaultValue ? 1 : 0) != 0;
		}

		/// <summary>
		/// As with ReadBool, a missing key makes the cast throw, and Main catches that.
		/// </summary>
		private static int ReadInt(string keyName, string valueName, int defaultValue)
		{
			return (int)Registry.GetValue(keyName, valueName, defaultValue);
		}

		[STAThread]
		internal static int Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			string root = "HKEY_CURRENT_USER\\Software\\KGB Archiver 2";
			string key;
			Form1 form = null;

			// Any exception while reading, including the null cast when the keys do not exist yet,
			// lands in the catch below and marks a first run.
			try
			{
				key = root + "\\columns";
				settings.columns.cFilename = ReadBool(key, "cFilename", settings.columns.cFilename);
				settings.columns.cSize = ReadBool(key, "cSize", settings.columns.cSize);
				settings.columns.cType = ReadBool(key, "cType", settings.columns.cType);
				settings.columns.cCreated = ReadBool(key, "cCreated", settings.columns.cCreated);
				settings.columns.cModified = ReadBool(key, "cModified", settings.columns.cModified);
				settings.columns.cAccessed = ReadBool(key, "cAccessed", settings.columns.cAccessed);
				settings.columns.cAttributes = ReadBool(key, "cAttributes", settings.columns.cAttributes);

				key = root + "\\fileManager";
				settings.fileManager.showArchiveTree = ReadBool(key, "showArchiveTree", settings.fileManager.showArchiveTree);
				settings.fileManager.showHidden = ReadBool(key, "showHidden", settings.fileManager.showHidden);
				settings.fileManager.showFileGroups = ReadBool(key, "showFileGroups", settings.fileManager.showFileGroups);

				key = root + "\\general";
				settings.general.checkUpdates = ReadBool(key, "checkUpdates", settings.general.checkUpdates);
				settings.general.saveWindowState = ReadBool(key, "saveWindowState", settings.general.saveWindowState);
				settings.general.language = ReadInt(key, "language", settings.general.language);
				settings.general.recentItemsCount = ReadInt(key, "recentItemsCount", settings.general.recentItemsCount);

				key = root + "\\explorerExtension";
				settings.explorerExtension.Compress = ReadBool(key, "compress", settings.explorerExtension.Compress);
				settings.explorerExtension.Decompress = ReadBool(key, "decompress", settings.explorerExtension.Decompress);

				// Created only after the language has been read, since the constructor applies it.
				form = new Form1();
				form.args = args;

				settings.skin = ReadInt(root, "skin", settings.skin);

				key = root + "\\windowState";
				// The default value of this key holds the state saved by Form1_FormClosing.
				form.WindowState = (FormWindowState)Registry.GetValue(key, "", form.WindowState);
				// A saved minimized state keeps the designer's bounds and toolbar positions.
				if (form.WindowState != FormWindowState.Minimized)
				{
					form.Left = ReadInt(key, "left", form.Left);
					form.Top = ReadInt(key, "top", form.Top);
					form.Width = ReadInt(key, "width", form.Width);
					form.Height = ReadInt(key, "height", form.Height);

					key = root + "\\windowState\\addressbar";
					form.tAddr.Left = ReadInt(key, "left", form.tAddr.Left);
					form.tAddr.Top = ReadInt(key, "top", form.tAddr.Top);

					key = root + "\\windowState\\menubar";
					form.mMain.Left = ReadInt(key, "left", form.mMain.Left);
					form.mMain.Top = ReadInt(key, "top", form.mMain.Top);

					key = root + "\\windowState\\toolbar";
					form.tMain.Left = ReadInt(key, "left", form.tMain.Left);
					form.tMain.Top = ReadInt(key, "top", form.tMain.Top);
				}
			}
			catch (Exception)
			{
				// If the failure came before the form existed, it is built now; otherwise the
				// partly restored form is kept.
				if (form == null)
				{
					form = new Form1();
					form.args = args;
				}
				form.firstrun = true;
			}

			Application.Run(form);

			try
			{
				key = root + "\\columns";
				Registry.SetValue(key, "cFilename", settings.columns.cFilename, RegistryValueKind.DWord);
				Registry.SetValue(key, "cSize", settings.columns.cSize, RegistryValueKind.DWord);
				Registry.SetValue(key, "cType", settings.columns.cType, RegistryValueKind.DWord);
				Registry.SetValue(key, "cCreated", settings.columns.cCreated, RegistryValueKind.DWord);
				Registry.SetValue(key, "cModified", settings.columns.cModified, RegistryValueKind.DWord);
				Registry.SetValue(key, "cAccessed", settings.columns.cAccessed, RegistryValueKind.DWord);
				Registry.SetValue(key, "cAttributes", settings.columns.cAttributes, RegistryValueKind.DWord);

				key = root + "\\fileManager";
				Registry.SetValue(key, "showArchiveTree", settings.fileManager.showArchiveTree, RegistryValueKind.DWord);
				Registry.SetValue(key, "showHidden", settings.fileManager.showHidden, RegistryValueKind.DWord);
				Registry.SetValue(key, "showFileGroups", settings.fileManager.showFileGroups, RegistryValueKind.DWord);

				key = root + "\\general";
				Registry.SetValue(key, "checkUpdates", settings.general.checkUpdates, RegistryValueKind.DWord);
				Registry.SetValue(key, "saveWindowState", settings.general.saveWindowState, RegistryValueKind.DWord);
				Registry.SetValue(key, "language", settings.general.language, RegistryValueKind.DWord);
				Registry.SetValue(key, "recentItemsCount", settings.general.recentItemsCount, RegistryValueKind.DWord);

				Registry.SetValue(root, "skin", settings.skin, RegistryValueKind.DWord);
			}
			catch (Exception ex)
			{
				// A failed write is reported with the full exception text but does not stop
				// shutdown.
				MessageBox.Show(ex.ToString(), Caption);
			}

			if (form.restartRequied)
			{
				// Restart starts a new instance with the same arguments, which reads the language
				// just saved.
				Application.Restart();
			}
			if (form != null)
			{
				form.Dispose();
			}
			return 0;
		}

		/// <summary>
		/// Returns false when the request fails or the reply is not in the expected form, and true
		/// once a version was compared. silent hides the error and no-update messages, but an
		/// available update is still offered.
		/// </summary>
		internal static bool CheckForUpdates(bool silent)
		{
			HttpWebRequest request = WebRequest.Create("http://updates.example/update.txt") as HttpWebRequest;
			request.MaximumResponseHeadersLength = 4;
			// Bypasses caches so a stored older reply cannot hide a new version.
			request.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
			request.UserAgent = string.Format("KGB Archiver v{0}", Application.ProductVersion);
			request.Credentials = CredentialCache.DefaultCredentials;
			request.KeepAlive = false;
			request.ServicePoint.UseNagleAlgorithm = false;

			HttpWebResponse response = null;
			Stream stream = null;
			try
			{
				response = request.GetResponse() as HttpWebResponse;
				stream = response.GetResponseStream();
			}
			catch (Exception ex)
			{
				if (!silent)
				{
					MessageBox.Show(ex.Message, Caption);
				}
				if (stream != null)
				{
					stream.Dispose();
				}
				if (response != null)
				{
					response.Close();
				}
				return false;
			}

			using (response)
			using (stream)
			using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
			{
				string content = reader.ReadToEnd();
				Version latest;
				if (!content.StartsWith("KGB", StringComparison.Ordinal) || !Version.TryParse(content.Substring(3), out latest))
				{
					if (!silent)
					{
						MessageBox.Show(GetString("InternalServerError"), Caption);
					}
					return false;
				}

				if (latest > new Version(Application.ProductVersion))
				{
					if (MessageBox.Show(GetString("UpdateFound"), Caption, MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						// Opens the download page through the shell's handler for web addresses.
						Process.Start("http://downloads.example/");
					}
				}
				else if (!silent)
				{
					MessageBox.Show(GetString("NoUpdates"), Caption);
				}
				return true;
			}
		}

		internal static string GetString(string name)
		{
			// A new ResourceManager is created per call, and lookup uses the current UI culture
			// that Form1's constructor set.
			ResourceManager resources = new ResourceManager("KGBArchiver2net.strings", Assembly.GetExecutingAssembly());
			return resources.GetString(name);
		}

		internal static ArrayList GetAvailableLanguages()
		{
			ArrayList languages = new ArrayList();
			// The culture with LCID 9 is always first, and Form1.mOptions_Click relies on this
			// order matching its combo box.
			languages.Add(CultureInfo.GetCultureInfo(9));

			string appDirectory = Path.GetDirectoryName(Application.ExecutablePath);
			foreach (DirectoryInfo directory in new DirectoryInfo(appDirectory).GetDirectories())
			{
				try
				{
					// Each subfolder of the program folder whose name is a culture name is added;
					// names that are not cultures throw and are skipped.
					languages.Add(CultureInfo.GetCultureInfo(directory.Name));
				}
				catch (Exception)
				{
				}
			}
			return languages;
		}
	}
}
