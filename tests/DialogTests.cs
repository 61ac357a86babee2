/*
 * Drives the columns, options, about and first-run dialogs through Answers, which hands each
 * dialog that opens to the next queued callback, then checks the settings, the file list and the
 * registry left behind. Each test starts from Ui.Fresh, so no saved setting carries over from an
 * earlier test.
 */
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace KGBArchiver2net.Tests
{
	public class DialogTests
	{
		private const string Classes = "HKEY_CURRENT_USER\\Software\\Classes\\";

		[Fact]
		public void ColumnsOkChangesTheListAtOnceAndCancelChangesNothing()
		{
			Ui.Fresh();
			using (Form1 form = Ui.Window(Ui.Folder()))
			{
				// The first callback answers OK and the second answers Cancel, so the second one's
				// unchecking of cType must never reach the settings.
				using (new Answers(dialog =>
				{
					ColumnSelect columns = (ColumnSelect)dialog;
					Assert.True(columns.cLastmodified.Checked);
					Assert.False(columns.cLastaccessed.Checked);
					columns.cSize.Checked = false;
					columns.cLastaccessed.Checked = true;
					dialog.DialogResult = DialogResult.OK;
				}, dialog =>
				{
					((ColumnSelect)dialog).cType.Checked = false;
					dialog.DialogResult = DialogResult.Cancel;
				}))
				{
					form.mColumns.PerformClick();
					form.mColumns.PerformClick();
				}
				// Only the OK answer takes effect: size off and last-accessed on reach both the
				// settings and the list's columns, and cType stays set.
				Assert.False(settings.columns.cSize);
				Assert.True(settings.columns.cAccessed);
				Assert.True(settings.columns.cType);
				Assert.False(form.lvFiles.Columns.Contains(form.chSize));
				Assert.True(form.lvFiles.Columns.Contains(form.chAccessed));
			}
		}

		[Fact]
		public void OptionsOkWritesAndAppliesTheSettingsAndAnAssociation()
		{
			Ui.Fresh();
			// Removes the .kgb class key so the first association box starts unchecked; false
			// keeps a missing key from throwing.
			Registry.CurrentUser.DeleteSubKeyTree("Software\\Classes\\.kgb", false);
			using (Form1 form = Ui.Window(Ui.Folder()))
			{
				using (new Answers(dialog =>
				{
					Options options = (Options)dialog;
					Assert.True(options.cHidden.Checked);
					Assert.Equal(CultureInfo.GetCultureInfo(9).NativeName, options.cLang.Text);
					Assert.False(options.clAssoc.GetItemChecked(0));
					options.cHidden.Checked = false;
					options.cArchiveTree.Checked = false;
					options.cCompressTo.Checked = false;
					options.nRecentItemsCount.Value = 5;
					options.clAssoc.SetItemChecked(0, true);
					options.bOK.PerformClick();
				}, dialog =>
				{
					Options options = (Options)dialog;
					Assert.True(options.clAssoc.GetItemChecked(0));
					Assert.False(options.clAssoc.GetItemChecked(1));
					options.clAssoc.SetItemChecked(0, false);
					options.bOK.PerformClick();
				}))
				{
					// The first answer turns off hidden files, the archive tree and the compress
					// entry and checks the first association; the expectations show each applied
					// at once, in the list, the tree and the registry.
					form.mOptions.PerformClick();
					Assert.False(settings.fileManager.showHidden);
					Assert.Equal(5, settings.general.recentItemsCount);
					Assert.Equal(new[] { "a.txt", "b.txt", "sub" }, Ui.Names(form));
					Assert.False(form.tvFolders.Visible);
					Assert.Equal(0, Registry.GetValue(Ui.Root + "\\explorerExtension", "compress", null));
					Assert.Equal(1, Registry.GetValue(Ui.Root + "\\explorerExtension", "decompress", null));
					Assert.Equal("KGBArchiver2net.kgb", Registry.GetValue(Classes + ".kgb", "", null));
					Assert.Equal("\"" + Application.ExecutablePath + "\" \"%1\"",
						Registry.GetValue(Classes + "KGBArchiver2net.kgb\\shell\\open\\command", "", null));

					// The second answer finds the association stored and unchecks it, which is
					// expected to delete the .kgb key without flagging a restart.
					form.mOptions.PerformClick();
					Assert.Null(Registry.CurrentUser.OpenSubKey("Software\\Classes\\.kgb"));
					Assert.False(form.restartRequied);
				}
			}
		}

		[Fact]
		public void AnotherLanguageIsStoredAndClosesTheWindowForARestart()
		{
			Ui.Fresh();
			// Not in a using block, because another language is expected to close and dispose the
			// window by itself.
			Form1 form = Ui.Window(Ui.Folder());
			using (new Answers(dialog =>
			{
				Options options = (Options)dialog;
				options.cLang.SelectedIndex = options.cLang.Items.IndexOf(CultureInfo.GetCultureInfo("pl").NativeName);
				options.bOK.PerformClick();
			}))
			{
				form.mOptions.PerformClick();
			}
			Assert.Equal(CultureInfo.GetCultureInfo("pl").LCID, settings.general.language);
			Assert.True(form.restartRequied);
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void FirstRunOpensOptionsWhenTheWindowIsShown()
		{
			Ui.Fresh();
			Form1 form = new Form1();
			form.firstrun = true;
			using (Answers answers = new Answers(dialog => dialog.Close()))
			{
				form.Show();
				// Options opens from Shown rather than inside Show, so the message loop is pumped
				// until Answers has met a dialog.
				Answers.Pump(() => answers.Seen.Count > 0);
				Assert.Equal(new[] { "Options" }, answers.Seen);
				form.Close();
			}
		}

		[Fact]
		public void AboutShowsTheVersionAndTheLicence()
		{
			Ui.Fresh();
			string version = null;
			string licence = null;
			using (Form1 form = Ui.Window(Ui.Folder()))
			using (new Answers(dialog =>
			{
				// Passing true to Find searches nested containers, so the label and text box are
				// found at any depth.
				version = dialog.Controls.Find("lVer", true)[0].Text;
				licence = dialog.Controls.Find("textBox1", true)[0].Text;
				dialog.Close();
			}))
			{
				form.mAbout.PerformClick();
			}
			Assert.Equal("KGB Archiver 2 v2.0.0.0", version);
			Assert.Contains("free", licence);
		}
	}
}
