// Stand-in for the compression engine, which is not part of this front end and cannot be had
// here. It writes every archive as a ZIP through SharpZipLib: the KGB format's own coder is not
// rebuilt, so a KGB archive gets the same ZIP container, and SFX makes a plain archive.
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace KGBArchiver2net
{
	internal static class Engine
	{
		/// <summary>
		/// Writes the listed files, and every file under a listed folder (ending in "/"), to the
		/// destination. Names are relative to curDir unless fullPaths is set; the level index is
		/// the deflate level, and a password encrypts the entries with classic ZIP encryption.
		/// </summary>
		internal static void Compress(bool zip, int method, int level, string password, bool sfx, bool fullPaths,
			string curDir, string[] files, string destination)
		{
			using (ZipOutputStream output = new ZipOutputStream(File.Create(destination)))
			{
				output.SetLevel(level);
				if (password.Length > 0)
				{
					output.Password = password;
				}
				foreach (string listed in files)
				{
					string path = Path.Combine(curDir, listed);
					string[] found = listed.EndsWith("/") ? Directory.GetFiles(path, "*", SearchOption.AllDirectories) : new string[] { path };
					foreach (string file in found)
					{
						string name = fullPaths || !file.StartsWith(curDir) ? file : file.Substring(curDir.Length);
						output.PutNextEntry(new ZipEntry(ZipEntry.CleanName(name)) { DateTime = File.GetLastWriteTime(file) });
						using (FileStream input = File.OpenRead(file))
						{
							input.CopyTo(output);
						}
					}
				}
			}
		}
	}
}
