/*
 * Checks how the main window lists a folder: which entries appear, their cell texts and groups,
 * the folder tree, and how the list follows the settings, the tree, the address bar and a
 * double-click. Ui.Names sorts names ordinally, so no assertion depends on list order.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace KGBArchiver2net.Tests
{
	public class FileListTests
	{
		[Fact]
		public void ListsTheFolderWithTheColumnsGroupsTreeAndHiddenFilesTheSettingsSay()
		{
			Ui.Fresh();
			string folder = Ui.Folder();
			// Starting on a file rather than a folder is expected to list the folder that holds
			// it.
			using (Form1 form = Ui.Window(Path.Combine(folder, "a.txt")))
			{
				Assert.Equal(folder, form.folder);
				Assert.Equal(new[] { ".hidden", "a.txt", "b.txt", "sub" }, Ui.Names(form));
				ListViewItem file = form.lvFiles.FindItemWithText("a.txt");
				ListViewItem subfolder = form.lvFiles.FindItemWithText("sub");
				// Cells are the name, the three-byte size Ui.Folder wrote, and the extension; the
				// subfolder gets an empty size and the folder label.
				Assert.Equal(new[] { "a.txt", "3", ".txt" }, new[] { file.SubItems[0].Text, file.SubItems[1].Text, file.SubItems[2].Text });
				Assert.Equal(new[] { "", Program.GetString("Folder") }, new[] { subfolder.SubItems[1].Text, subfolder.SubItems[2].Text });
				Assert.Same(form.gFiles, file.Group);
				Assert.Same(form.gFolders, subfolder.Group);
				Assert.True(form.lvFiles.ShowGroups);
				Assert.Equal(5, form.lvFiles.Columns.Count);
				Assert.True(form.tvFolders.Visible);
				Assert.Equal(folder, form.tvFolders.SelectedNode.Tag);
				Assert.Equal("/", form.tvFolders.Nodes[0].Text);

				settings.columns.cSize = false;
				settings.fileManager.showHidden = false;
				settings.fileManager.showFileGroups = false;
				settings.fileManager.showArchiveTree = false;
				// Changed settings only take effect when ListFolder runs again; with size hidden,
				// the type moves up into the second cell.
				form.ListFolder(form.folder);
				Assert.Equal(new[] { "a.txt", "b.txt", "sub" }, Ui.Names(form));
				Assert.False(form.lvFiles.Columns.Contains(form.chSize));
				Assert.Equal(".txt", form.lvFiles.FindItemWithText("a.txt").SubItems[1].Text);
				Assert.False(form.lvFiles.ShowGroups);
				Assert.False(form.tvFolders.Visible);

				// Setting SelectedNode raises AfterSelect, which lists the first child, sub, even
				// while the tree is hidden.
				form.tvFolders.SelectedNode = form.tvFolders.SelectedNode.Nodes[0];
				Assert.Equal(Path.Combine(folder, "sub"), form.folder);
				Assert.Equal(new[] { "c.txt" }, Ui.Names(form));
			}
		}

		[Fact]
		public void TheAddressBarAndADoubleClickListAFolderAndAMissingOneGivesAMessage()
		{
			Ui.Fresh();
			string folder = Ui.Folder();
			// Starts on the temp folder so that entering the test folder in the address bar is a
			// real change.
			using (Form1 form = Ui.Window(Path.GetTempPath()))
			using (Answers answers = new Answers())
			{
				form.tAddress.Text = folder;
				// Enter is delivered by calling the private handler directly, since no key input
				// reaches the form here.
				Ui.Handle(form, "tAddress_KeyDown", new KeyEventArgs(Keys.Enter));
				Assert.Equal(folder, form.folder);

				form.tAddress.Text = Path.Combine(folder, "missing");
				Ui.Handle(form, "tAddress_KeyDown", new KeyEventArgs(Keys.Enter));
				// A missing folder gives one message and leaves the folder and its four entries
				// unchanged.
				Assert.Equal(new[] { Program.GetString("FolderNotFound") }, answers.Seen);
				Assert.Equal(folder, form.folder);
				Assert.Equal(4, form.lvFiles.Items.Count);

				form.lvFiles.FindItemWithText("sub").Selected = true;
				Ui.Handle(form, "lvFiles_DoubleClick", System.EventArgs.Empty);
				Assert.Equal(Path.Combine(folder, "sub"), form.folder);

				// A start folder that does not exist gives the message, then the working directory is listed.
				string current = System.Environment.CurrentDirectory;
				System.Environment.CurrentDirectory = folder;
				try
				{
					using (Form1 started = Ui.Window(Path.Combine(folder, "missing")))
					{
						// The same Answers is still collecting, so Seen now holds the earlier
						// message plus this one.
						Assert.Equal(new[] { Program.GetString("FolderNotFound"), Program.GetString("FolderNotFound") }, answers.Seen);
						Assert.Equal(folder, started.folder);
						Assert.Equal(new[] { ".hidden", "a.txt", "b.txt", "sub" }, Ui.Names(started));
					}
				}
				finally
				{
					System.Environment.CurrentDirectory = current;
				}
			}
		}
	}
}
