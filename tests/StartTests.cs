/*
 * Runs Program.Main and the window's closing against values stored under Ui.Root, checking that
 * saved settings and bounds shape the window, that a wrongly typed value starts first-run mode,
 * and that closing writes settings back. Answers.Window reads the main window and closes it so
 * Main returns.
 */
using System.Drawing;
using Microsoft.Win32;
using Xunit;

namespace KGBArchiver2net.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainBuildsTheWindowFromTheSavedSettingsAndSavesThemOnClosing()
		{
			Ui.Fresh();
			string folder = Ui.Folder();
			// Values are stored before Main runs so that it reads them at start.
			Registry.SetValue(Ui.Root + "\\columns", "cSize", 0, RegistryValueKind.DWord);
			Registry.SetValue(Ui.Root + "\\fileManager", "showHidden", 0, RegistryValueKind.DWord);
			Registry.SetValue(Ui.Root + "\\general", "checkUpdates", 0, RegistryValueKind.DWord);
			Registry.SetValue(Ui.Root + "\\general", "recentItemsCount", 5, RegistryValueKind.DWord);
			Registry.SetValue(Ui.Root + "\\windowState", "left", 40, RegistryValueKind.DWord);
			Registry.SetValue(Ui.Root + "\\windowState", "top", 50, RegistryValueKind.DWord);
			Registry.SetValue(Ui.Root + "\\windowState", "width", 640, RegistryValueKind.DWord);
			Registry.SetValue(Ui.Root + "\\windowState", "height", 420, RegistryValueKind.DWord);
			Form1 window = null;
			Rectangle bounds = Rectangle.Empty;
			using (new Answers { Window = form =>
			{
				window = form;
				bounds = form.Bounds;
				// Changed while the window is open, to show that closing saves the current
				// settings rather than those read at start.
				settings.general.recentItemsCount = 7;
				form.Close();
			} })
			{
				Program.Main(new[] { folder });
			}

			Assert.Equal(new Rectangle(40, 50, 640, 420), bounds);
			Assert.Equal(folder, window.folder);
			Assert.False(window.lvFiles.Columns.Contains(window.chSize));
			Assert.Equal(new[] { "a.txt", "b.txt", "sub" }, Ui.Names(window));
			Assert.False(window.firstrun);
			Assert.Equal(7, Registry.GetValue(Ui.Root + "\\general", "recentItemsCount", null));
			Assert.Equal(0, Registry.GetValue(Ui.Root + "\\columns", "cSize", null));
		}

		[Fact]
		public void AValueOfTheWrongTypeStartsTheWindowInFirstRunMode()
		{
			Ui.Fresh();
			Registry.SetValue(Ui.Root + "\\general", "checkUpdates", 0, RegistryValueKind.DWord);
			// A string where a number is expected; this is expected to set firstrun and open
			// Options once.
			Registry.SetValue(Ui.Root + "\\general", "language", "nine");
			Form1 window = null;
			using (Answers answers = new Answers(dialog => dialog.Close()) { Window = form =>
			{
				window = form;
				form.Close();
			} })
			{
				Program.Main(new[] { Ui.Folder() });
				// Options is seen before the window is handed on, since Window waits until the
				// main window is the only open form.
				Assert.Equal(new[] { "Options" }, answers.Seen);
			}
			Assert.True(window.firstrun);
		}

		[Fact]
		public void ClosingSavesTheWindowStateOnlyWhenTheOptionIsOn()
		{
			Ui.Fresh();
			Form1 form = Ui.Window(Ui.Folder());
			// With saveWindowState on by default, closing is expected to store 0 as the key's
			// default value, the four bounds, and each tool strip's position.
			form.SetBounds(30, 60, 500, 300);
			form.Close();
			string key = Ui.Root + "\\windowState";
			Assert.Equal(0, Registry.GetValue(key, "", null));
			Assert.Equal(new object[] { 30, 60, 500, 300 }, new[] { Registry.GetValue(key, "left", null),
				Registry.GetValue(key, "top", null), Registry.GetValue(key, "width", null), Registry.GetValue(key, "height", null) });
			Assert.Equal(form.tAddr.Left, Registry.GetValue(key + "\\addressbar", "left", null));
			Assert.Equal(form.mMain.Top, Registry.GetValue(key + "\\menubar", "top", null));
			Assert.Equal(form.tMain.Left, Registry.GetValue(key + "\\toolbar", "left", null));

			Ui.Fresh();
			// With the option off, closing creates no windowState key at all.
			settings.general.saveWindowState = false;
			Ui.Window(Ui.Folder()).Close();
			Assert.Null(Registry.CurrentUser.OpenSubKey("Software\\KGB Archiver 2\\windowState"));
		}
	}
}
