/*
 * Exercises the new-archive dialog: the entries and destination it opens with, the ZIP it writes,
 * how the destination's extension picks the format, level box and memory estimate, what OK stores
 * in the registry, and how folders and files are added and removed. Archives are read back with
 * SharpZipLib's ZipFile.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using Xunit;

namespace KGBArchiver2net.Tests
{
	public class NewArchiveTests
	{
		/// <summary>
		/// Reads one entry as text; on an encrypted entry this throws ZipException until the
		/// password is set.
		/// </summary>
		private static string Read(ZipFile zip, string name)
		{
			using (StreamReader reader = new StreamReader(zip.GetInputStream(zip.GetEntry(name))))
			{
				return reader.ReadToEnd();
			}
		}

		[Fact]
		public void NewArchiveWritesTheSelectedEntriesAndTheListShowsIt()
		{
			Ui.Fresh();
			string folder = Ui.Folder();
			string archive = Path.Combine(folder, "out.zip");
			using (Form1 form = Ui.Window(folder))
			{
				// A file and a folder are selected; the dialog is expected to list the folder
				// first, with a trailing slash.
				form.lvFiles.FindItemWithText("a.txt").Selected = true;
				form.lvFiles.FindItemWithText("sub").Selected = true;
				using (Answers answers = new Answers(dialog =>
				{
					newArchive options = (newArchive)dialog;
					Assert.Equal(folder + "/", options.curDir);
					Assert.Equal(new[] { "sub/", "a.txt" }, new[] { options.lFiles.Items[0].Text, options.lFiles.Items[1].Text });
					// The default destination is the folder's own name plus .kgb, placed inside
					// that folder.
					Assert.Equal(Path.Combine(folder, Path.GetFileName(folder) + ".kgb"), options.tDestination.Text);
					options.tDestination.Text = archive;
					// The .zip extension selects ZIP, where the level box is enabled; Engine
					// passes this index to SetLevel as the deflate level.
					options.cLevel.SelectedIndex = 9;
					options.tPassword.Text = "secret";
					options.bNext.PerformClick();
				}, dialog =>
				{
					((newArchive)dialog).tDestination.Text = Path.Combine(folder, "missing", "out.zip");
					((newArchive)dialog).bNext.PerformClick();
				}))
				{
					form.tNewArchive.PerformClick();
					Assert.NotNull(form.lvFiles.FindItemWithText("out.zip"));

					// The second answer points into a missing folder; three windows in all, the
					// two dialogs and one message, are expected.
					form.mNewArchive.PerformClick();
					Assert.Equal(3, answers.Seen.Count);
				}
				// The four entries plus out.zip: the failed second run added no file.
				Assert.Equal(5, form.lvFiles.Items.Count);
			}
			using (ZipFile zip = new ZipFile(archive))
			{
				// Two entries, a.txt and sub/c.txt from walking sub, named relative to curDir.
				Assert.Equal(2, zip.Count);
				Assert.True(zip.GetEntry("a.txt").IsCrypted);
				Assert.Throws<ZipException>(() => Read(zip, "a.txt"));
				zip.Password = "secret";
				Assert.Equal("aaa", Read(zip, "a.txt"));
				Assert.Equal("ccc", Read(zip, "sub/c.txt"));
			}
		}
	
		[Fact]
		public void TheDestinationSelectsTheFormatWhichDecidesTheLevelBoxAndTheMemoryEstimate()
		{
			// A new dialog starts on KGB with method 7. A .ZIP extension selects ZIP whatever its
			// case, and .rar falls back to KGB. The level box is enabled under ZIP but disabled
			// under KGB with method 5, and lMem follows format and method: 44MB, 17MB, then 367MB.
			Ui.Fresh();
			using (newArchive dialog = new newArchive())
			{
				dialog.Show();
				Assert.True(dialog.rFormatKGB.Checked);
				Assert.Equal(7, dialog.cAlgorithm.SelectedIndex);
				Assert.Equal("44MB", dialog.lMem.Text);
				dialog.tDestination.Text = "/tmp/x.ZIP";
				Assert.True(dialog.rFormatZIP.Checked);
				Assert.Equal("17MB", dialog.lMem.Text);
				dialog.cAlgorithm.SelectedIndex = 5;
				Assert.True(dialog.cLevel.Enabled);
				dialog.tDestination.Text = "/tmp/x.kgb";
				Assert.True(dialog.rFormatKGB.Checked);
				Assert.False(dialog.cLevel.Enabled);
				Assert.Equal("367MB", dialog.lMem.Text);
				dialog.tDestination.Text = "/tmp/x.rar";
				Assert.True(dialog.rFormatKGB.Checked);
			}
		}

		/// <summary>
		/// Builds one answer that sets destination and method, then clicks Next, or Cancel when any
		/// button is passed; only whether it is null matters.
		/// </summary>
		private static Action<Form> Answer(string destination, int method, Button button)
		{
			return form =>
			{
				newArchive dialog = (newArchive)form;
				dialog.tDestination.Text = destination;
				dialog.cAlgorithm.SelectedIndex = method;
				(button == null ? dialog.bNext : dialog.bCancel).PerformClick();
			};
		}

		[Fact]
		public void OkRemembersTheMethodLevelAndDestinationAndCancelNothing()
		{
			Ui.Fresh();
			// Three recent slots, already full, so a new destination pushes the last one out.
			settings.general.recentItemsCount = 3;
			string key = Ui.Root + "\\recentArchives";
			Registry.SetValue(key, "0", "a.kgb");
			Registry.SetValue(key, "1", "b.kgb");
			Registry.SetValue(key, "2", "c.kgb");
			Registry.SetValue(Ui.Root + "\\NewArchive", "level", 5, RegistryValueKind.DWord);
			using (new Answers(Answer("b.kgb", 2, null), Answer("d.kgb", 2, null), Answer("e.kgb", 0, new Button())))
			{
				for (int i = 0; i < 3; i++)
				{
					using (newArchive dialog = new newArchive())
					{
						dialog.ShowDialog();
						// Every opening shows the stored level 5, because no answer changes it.
						Assert.Equal(5, dialog.cLevel.SelectedIndex);
					}
					if (i == 0)
					{
						// Choosing b.kgb, already second, moves it to the front without
						// duplicating it: b, a, c.
						Assert.Equal(new object[] { "b.kgb", "a.kgb", "c.kgb" }, new[] { Registry.GetValue(key, "0", null),
							Registry.GetValue(key, "1", null), Registry.GetValue(key, "2", null) });
					}
				}
			}
			// d.kgb then goes first and c.kgb drops off; the cancelled e.kgb and method 0 are not
			// stored, so the algorithm stays 2.
			Assert.Equal(new object[] { "d.kgb", "b.kgb", "a.kgb" }, new[] { Registry.GetValue(key, "0", null),
				Registry.GetValue(key, "1", null), Registry.GetValue(key, "2", null) });
			Assert.Equal(2, Registry.GetValue(Ui.Root + "\\NewArchive", "algorithm", null));
		}

		/// <summary>
		/// Clicks each top-level button with the given caption, to answer the folder, file and
		/// message dialogs.
		/// </summary>
		private static Action<Form> Click(string text)
		{
			return form =>
			{
				foreach (Control control in form.Controls)
				{
					if (control is Button && control.Text == text)
					{
						((Button)control).PerformClick();
					}
				}
			};
		}

		[Fact]
		public void AddingFoldersAndFilesStripsCurDirSkipsWhatIsListedAndDeleteRemoves()
		{
			Ui.Fresh();
			string folder = Ui.Folder();
			Directory.CreateDirectory(Path.Combine(folder, "sub", "deeper"));
			// A sibling whose path begins with the folder's text but lies outside it, so it keeps
			// its full path.
			Directory.CreateDirectory(folder + "x");
			using (newArchive dialog = new newArchive())
			{
				dialog.curDir = folder + "/";
				dialog.Show();
				using (new Answers(Click("OK"), Click("OK"), Click("OK"), Click("OK"), Click("Open"), Click("Open")))
				{
					// Four folder picks, each answered by OK; only sub/deeper/ and the sibling end
					// up listed, so neither sub nor the repeated deeper is added.
					foreach (string picked in new[] { Path.Combine(folder, "sub", "deeper"), Path.Combine(folder, "sub"), Path.Combine(folder, "sub", "deeper"), folder + "x" })
					{
						dialog.dAddDir.SelectedPath = picked;
						Ui.Handle(dialog, "bAddDir_Click", EventArgs.Empty);
					}
					// The file dialog is a private field, reached by reflection so its start
					// folder and chosen names can be preset.
					OpenFileDialog files = (OpenFileDialog)typeof(newArchive).GetField("dAddFile", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
					files.InitialDirectory = folder;
					// Two quoted names in one pick, then a.txt again, which is expected to be
					// skipped as already listed.
					foreach (string picked in new[] { "\"a.txt\" \"b.txt\"", "a.txt" })
					{
						files.FileName = picked;
						Ui.Handle(dialog, "bAddFile_Click", EventArgs.Empty);
					}
					string[] listed = { "sub/deeper/", folder + "x/", "a.txt", "b.txt" };
					Assert.Equal(listed, Items(dialog));

					((TabControl)dialog.Controls.Find("tabs", false)[0]).SelectedIndex = 1;
					dialog.lFiles.Items[1].Selected = true;
					dialog.lFiles.Items[2].Selected = true;
					// Deleting the selected second and third items removes the sibling folder and
					// a.txt.
					Ui.Handle(dialog, "bDelete_Click", EventArgs.Empty);
					Assert.Equal(new[] { "sub/deeper/", "b.txt" }, Items(dialog));
				}
			}
		}

		private static string[] Items(newArchive dialog)
		{
			string[] items = new string[dialog.lFiles.Items.Count];
			for (int i = 0; i < items.Length; i++)
			{
				items[i] = dialog.lFiles.Items[i].Text;
			}
			return items;
		}
	}
}
