/*
 * Shows a folder's subfolders and files in a list, with a folder tree beside it, and lets the user
 * move between folders. It also opens dialogs that change the column, view and file-association
 * settings, or that build an archive from the selected entries. ListFolder alone rebuilds both the
 * list and the tree from the shared settings and records the listed path in folder, so the
 * navigation handlers and accepted settings dialogs end by calling it. Main reads the settings
 * before the form is built, because the constructor sets the UI culture from them. On close the
 * window layout goes to the registry, and Main saves the rest.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;

namespace KGBArchiver2net
{
	/// <summary>
	/// Zusammenfassung für Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must name the same root key that Main reads, so the saved window state and explorer
		/// switches are found on the next start.
		/// </summary>
		private const string Root = "HKEY_CURRENT_USER\\Software\\KGB Archiver 2";
		/// <summary>
		/// Per-user class registrations; association keys are built by appending an extension or a
		/// ProgID to this prefix.
		/// </summary>
		private const string ClassesKey = "HKEY_CURRENT_USER\\Software\\Classes\\";

		/// <summary>
		/// Main sets this before the form loads; it starts empty so Form1_Load can test its length
		/// without a null check.
		/// </summary>
		public string[] args = new string[0];
		/// <summary>
		/// Main sets this when reading the saved settings threw, which includes a settings key that
		/// does not exist yet; Form1_Shown then opens the options dialog.
		/// </summary>
		public bool firstrun;
		/// <summary>
		/// Main restarts the program after saving the settings when this is set.
		/// </summary>
		public bool restartRequied;
		/// <summary>
		/// The folder that the list shows.
		/// </summary>
		public string folder;

		public Form1() {
			// An LCID that names no culture leaves the default UI culture.
			try
			{
				Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(settings.general.language);
			}
			catch (ArgumentException)
			{
			}
			// Erforderlich für die Windows Form-Designerunterstützung
			InitializeComponent();
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			string start = Environment.CurrentDirectory;
			// A first argument that names an existing file, such as the path passed by the
			// association command, lists that file's folder, e.g. C:\a\b.kgb lists C:\a; any other
			// argument is tried as a folder.
			if (args.Length > 0)
			{
				start = File.Exists(args[0]) ? Path.GetDirectoryName(Path.GetFullPath(args[0])) : args[0];
			}
			ListFolder(start);
			// After a failed ListFolder, folder is still null and its message has been shown, so
			// the current directory is listed instead.
			if (folder == null)
			{
				ListFolder(Environment.CurrentDirectory);
			}
		}

		private void Form1_Shown(object sender, EventArgs e)
		{
			if (firstrun)
			{
				mOptions_Click(sender, e);
			}
			if (settings.general.checkUpdates)
			{
				// Passing true means only an available update produces a message.
				Program.CheckForUpdates(true);
			}
		}

		/// <summary>
		/// Lists a folder with the columns, hidden entries, groups and tree that the settings say.
		/// Called again whenever those settings change. A folder that does not exist gives a
		/// message and leaves the list as it was.
		/// </summary>
		public void ListFolder(string path)
		{
			if (!Directory.Exists(path))
			{
				MessageBox.Show(Program.GetString("FolderNotFound"), Text);
				return;
			}
			DirectoryInfo directory = new DirectoryInfo(path);
			// FullName turns relative input such as "." into an absolute path, which the tree tags
			// and tvFolders_AfterSelect compare against.
			folder = directory.FullName;
			tAddress.Text = folder;

			// shown, columns and texts share one index order of seven entries, so a new column
			// must go at the same position in all three.
			bool[] shown = { settings.columns.cFilename, settings.columns.cSize, settings.columns.cType,
				settings.columns.cCreated, settings.columns.cModified, settings.columns.cAccessed, settings.columns.cAttributes };
			ColumnHeader[] columns = { chName, chSize, chType, chCreated, chModified, chAccessed, chAttributes };
			lvFiles.BeginUpdate();
			lvFiles.Items.Clear();
			// The chosen headers are re-added in fixed order, so subitem i of every row lines up
			// with column i.
			lvFiles.Columns.Clear();
			for (int i = 0; i < columns.Length; i++)
			{
				if (shown[i])
				{
					lvFiles.Columns.Add(columns[i]);
				}
			}
			lvFiles.ShowGroups = settings.fileManager.showFileGroups;
			// Subfolders are added before files, so they come first in the list.
			List<FileSystemInfo> entries = new List<FileSystemInfo>(directory.GetDirectories());
			entries.AddRange(directory.GetFiles());
			foreach (FileSystemInfo entry in entries)
			{
				// Hidden folders skipped here are also left out of the tree, whose subfolder nodes
				// come from the list items.
				if (!settings.fileManager.showHidden && (entry.Attributes & FileAttributes.Hidden) != 0)
				{
					continue;
				}
				bool isFolder = entry is DirectoryInfo;
				// Folders get an empty size and the localized folder type; files show their
				// extension, e.g. ".txt", or nothing when they have none.
				string[] texts = { entry.Name, isFolder ? "" : ((FileInfo)entry).Length.ToString(),
					isFolder ? Program.GetString("Folder") : entry.Extension, entry.CreationTime.ToString(),
					entry.LastWriteTime.ToString(), entry.LastAccessTime.ToString(), entry.Attributes.ToString() };
				List<string> row = new List<string>();
				// Only the texts of shown columns are kept, e.g. with size and type hidden a row
				// has five cells.
				for (int i = 0; i < texts.Length; i++)
				{
					if (shown[i])
					{
						row.Add(texts[i]);
					}
				}
				ListViewItem item = new ListViewItem(row.ToArray(), isFolder ? gFolders : gFiles);
				// The tag carries the entry for double-click, new archive and tree building.
				item.Tag = entry;
				lvFiles.Items.Add(item);
			}
			lvFiles.EndUpdate();

			// The tree holds the folder's ancestors from the root down and the folder's subfolders.
			tvFolders.Visible = settings.fileManager.showArchiveTree;
			tvFolders.BeginUpdate();
			tvFolders.Nodes.Clear();
			TreeNode node = null;
			List<DirectoryInfo> chain = new List<DirectoryInfo>();
			// Walking Parent up to null and inserting at the front gives root-first order, e.g.
			// C:\a\b yields C:\, a, b.
			for (DirectoryInfo ancestor = directory; ancestor != null; ancestor = ancestor.Parent)
			{
				chain.Insert(0, ancestor);
			}
			foreach (DirectoryInfo ancestor in chain)
			{
				// Tags hold full paths as strings, which tvFolders_AfterSelect compares with
				// folder.
				TreeNode child = new TreeNode(ancestor.Name) { Tag = ancestor.FullName };
				(node == null ? tvFolders.Nodes : node.Nodes).Add(child);
				node = child;
			}
			// node is now the listed folder's own node, and it is never null because chain always
			// holds at least the folder itself.
			foreach (ListViewItem item in lvFiles.Items)
			{
				DirectoryInfo subfolder = item.Tag as DirectoryInfo;
				if (subfolder != null)
				{
					node.Nodes.Add(new TreeNode(subfolder.Name) { Tag = subfolder.FullName });
				}
			}
			tvFolders.ExpandAll();
			// Setting SelectedNode raises AfterSelect; the guard there stops this from listing the
			// folder again.
			tvFolders.SelectedNode = node;
			tvFolders.EndUpdate();
		}

		private void tvFolders_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Selecting the listed folder's own node, as ListFolder does, lists nothing again.
			if ((string)e.Node.Tag != folder)
			{
				// Choosing an ancestor or subfolder node lists that path, which rebuilds the tree
				// around it.
				ListFolder((string)e.Node.Tag);
			}
		}

		private void tAddress_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// Stops the text box from also handling the Enter key after navigation.
				e.SuppressKeyPress = true;
				ListFolder(tAddress.Text);
			}
		}

		private void lvFiles_DoubleClick(object sender, EventArgs e)
		{
			// Only a single selected folder opens; files and multiple selections are ignored.
			if (lvFiles.SelectedItems.Count == 1 && lvFiles.SelectedItems[0].Tag is DirectoryInfo)
			{
				ListFolder(((DirectoryInfo)lvFiles.SelectedItems[0].Tag).FullName);
			}
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			// When saving is off, values saved earlier stay in the registry, and Main still
			// restores them.
			if (!settings.general.saveWindowState)
			{
				return;
			}
			string key = Root + "\\windowState";
			// When the window is maximized or minimized, RestoreBounds gives the normal-size
			// bounds, so those are what gets saved.
			Rectangle bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
			// The key's default value holds the state as a number, which Main casts back to
			// FormWindowState.
			Registry.SetValue(key, "", (int)WindowState, RegistryValueKind.DWord);
			Registry.SetValue(key, "left", bounds.Left, RegistryValueKind.DWord);
			Registry.SetValue(key, "top", bounds.Top, RegistryValueKind.DWord);
			Registry.SetValue(key, "width", bounds.Width, RegistryValueKind.DWord);
			Registry.SetValue(key, "height", bounds.Height, RegistryValueKind.DWord);
			SaveToolStrip(key + "\\addressbar", tAddr);
			SaveToolStrip(key + "\\menubar", mMain);
			SaveToolStrip(key + "\\toolbar", tMain);
		}

		/// <summary>
		/// Only positions are stored, under the subkey names Main reads them back from.
		/// </summary>
		private static void SaveToolStrip(string key, ToolStrip strip)
		{
			Registry.SetValue(key, "left", strip.Left, RegistryValueKind.DWord);
			Registry.SetValue(key, "top", strip.Top, RegistryValueKind.DWord);
		}

		private void mExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void mColumns_Click(object sender, EventArgs e)
		{
			using (ColumnSelect dialog = new ColumnSelect())
			{
				dialog.cFilename.Checked = settings.columns.cFilename;
				dialog.cSize.Checked = settings.columns.cSize;
				dialog.cType.Checked = settings.columns.cType;
				dialog.cCreated.Checked = settings.columns.cCreated;
				dialog.cLastmodified.Checked = settings.columns.cModified;
				dialog.cLastaccessed.Checked = settings.columns.cAccessed;
				dialog.cAttributes.Checked = settings.columns.cAttributes;
				// Cancel leaves the settings and the list unchanged; OK copies every box back, and
				// the list is rebuilt with the new columns.
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				settings.columns.cFilename = dialog.cFilename.Checked;
				settings.columns.cSize = dialog.cSize.Checked;
				settings.columns.cType = dialog.cType.Checked;
				settings.columns.cCreated = dialog.cCreated.Checked;
				settings.columns.cModified = dialog.cLastmodified.Checked;
				settings.columns.cAccessed = dialog.cLastaccessed.Checked;
				settings.columns.cAttributes = dialog.cAttributes.Checked;
			}
			ListFolder(folder);
		}

		private void mOptions_Click(object sender, EventArgs e)
		{
			// Runs from Form1_Shown on a first start as well as from the menu.
			using (Options dialog = new Options())
			{
				dialog.cUpdate.Checked = settings.general.checkUpdates;
				dialog.cSaveState.Checked = settings.general.saveWindowState;
				dialog.nRecentItemsCount.Value = settings.general.recentItemsCount;
				dialog.cArchiveTree.Checked = settings.fileManager.showArchiveTree;
				dialog.cHidden.Checked = settings.fileManager.showHidden;
				dialog.cFileGroups.Checked = settings.fileManager.showFileGroups;
				dialog.cCompressTo.Checked = settings.explorerExtension.Compress;
				dialog.cExtractTo.Checked = settings.explorerExtension.Decompress;
				// The combo entries are added in the same order as languages, so a combo index
				// maps straight back into this list when the chosen language is read.
				ArrayList languages = Program.GetAvailableLanguages();
				foreach (CultureInfo culture in languages)
				{
					dialog.cLang.Items.Add(culture.NativeName);
					// If no culture matches the saved LCID, no entry is selected, and OK keeps the
					// current language.
					if (culture.LCID == settings.general.language)
					{
						dialog.cLang.SelectedIndex = dialog.cLang.Items.Count - 1;
					}
				}
				for (int i = 0; i < dialog.clAssoc.Items.Count; i++)
				{
					// Each box shows whether the extension currently points at this program, read
					// afresh from the registry.
					dialog.clAssoc.SetItemChecked(i, IsAssociated(AssocExtension(dialog, i)));
				}
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				settings.general.checkUpdates = dialog.cUpdate.Checked;
				settings.general.saveWindowState = dialog.cSaveState.Checked;
				settings.general.recentItemsCount = (int)dialog.nRecentItemsCount.Value;
				settings.fileManager.showArchiveTree = dialog.cArchiveTree.Checked;
				settings.fileManager.showHidden = dialog.cHidden.Checked;
				settings.fileManager.showFileGroups = dialog.cFileGroups.Checked;
				settings.explorerExtension.Compress = dialog.cCompressTo.Checked;
				settings.explorerExtension.Decompress = dialog.cExtractTo.Checked;
				// Main reads these switches but does not write them.
				Registry.SetValue(Root + "\\explorerExtension", "compress", settings.explorerExtension.Compress, RegistryValueKind.DWord);
				Registry.SetValue(Root + "\\explorerExtension", "decompress", settings.explorerExtension.Decompress, RegistryValueKind.DWord);
				// Every item is written: checked ones are registered, and unchecked ones are
				// removed only when they belong to this program.
				for (int i = 0; i < dialog.clAssoc.Items.Count; i++)
				{
					Associate(AssocExtension(dialog, i), dialog.clAssoc.GetItemChecked(i));
				}
				int language = dialog.cLang.SelectedIndex < 0 ? settings.general.language : ((CultureInfo)languages[dialog.cLang.SelectedIndex]).LCID;
				if (language != settings.general.language)
				{
					// Main saves the settings and restarts the program once the window has closed.
					settings.general.language = language;
					// Returning here skips ListFolder, since the window is closing.
					restartRequied = true;
					Close();
					return;
				}
			}
			ListFolder(folder);
		}

		/// <summary>
		/// The extension of an association item such as "*.kgb".
		/// </summary>
		private static string AssocExtension(Options dialog, int index)
		{
			// Drops the first character, so "*.kgb" gives ".kgb".
			return ((string)dialog.clAssoc.Items[index]).Substring(1);
		}

		private static string OpenCommand
		{
			// The quoted executable path is followed by "%1", which the shell replaces with the
			// opened file's path; that path reaches Form1_Load as args[0].
			get { return "\"" + Application.ExecutablePath + "\" \"%1\""; }
		}

		/// <summary>
		/// An extension is this program's when its default value names the program's own ProgID,
		/// whose open command runs this executable.
		/// </summary>
		private static bool IsAssociated(string extension)
		{
			// The ProgID is a fixed prefix plus the extension with its dot. Both the extension's
			// default value and the open command must match exactly, so a command that runs
			// another copy of the executable counts as not associated.
			string progId = "KGBArchiver2net" + extension;
			return Registry.GetValue(ClassesKey + extension, "", null) as string == progId
				&& Registry.GetValue(ClassesKey + progId + "\\shell\\open\\command", "", null) as string == OpenCommand;
		}

		private static void Associate(string extension, bool associate)
		{
			string progId = "KGBArchiver2net" + extension;
			if (associate)
			{
				Registry.SetValue(ClassesKey + extension, "", progId);
				Registry.SetValue(ClassesKey + progId + "\\shell\\open\\command", "", OpenCommand);
			}
			else if (IsAssociated(extension))
			{
				// Removal runs only when IsAssociated holds, so another program's association is
				// left alone; false prevents an exception when a key is already gone.
				Registry.CurrentUser.DeleteSubKeyTree("Software\\Classes\\" + extension, false);
				Registry.CurrentUser.DeleteSubKeyTree("Software\\Classes\\" + progId, false);
			}
		}

		private void mAbout_Click(object sender, EventArgs e)
		{
			using (About dialog = new About())
			{
				dialog.ShowDialog(this);
			}
		}

		private void mNewArchive_Click(object sender, EventArgs e)
		{
			using (newArchive dialog = new newArchive())
			{
				// curDir ends with a separator so that curDir + name forms a path, e.g. C:\data
				// becomes C:\data\.
				dialog.curDir = folder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? folder : folder + Path.DirectorySeparatorChar;
				foreach (ListViewItem item in lvFiles.SelectedItems)
				{
					// Folders are marked with a trailing "/".
					dialog.lFiles.Items.Add(((FileSystemInfo)item.Tag).Name + (item.Tag is DirectoryInfo ? "/" : ""));
				}
				// With one entry such as report.txt selected in C:\data, the default is
				// C:\data\report.kgb; otherwise the archive is named after the listed folder.
				string name = lvFiles.SelectedItems.Count == 1
					? Path.GetFileNameWithoutExtension(((FileSystemInfo)lvFiles.SelectedItems[0].Tag).Name)
					: new DirectoryInfo(folder).Name;
				dialog.tDestination.Text = dialog.curDir + name + ".kgb";
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				// Names are taken from the dialog's list as it stands when OK is pressed.
				string[] files = new string[dialog.lFiles.Items.Count];
				for (int i = 0; i < files.Length; i++)
				{
					files[i] = dialog.lFiles.Items[i].Text;
				}
				try
				{
					// An exception from the engine is shown as a message and the list is not
					// rebuilt; on success the rebuilt list shows the archive if it was written
					// into the listed folder.
					Engine.Compress(dialog.rFormatZIP.Checked, dialog.cAlgorithm.SelectedIndex, dialog.cLevel.SelectedIndex,
						dialog.tPassword.Text, dialog.cSFX.Checked, dialog.cFullpath.Checked, dialog.curDir, files, dialog.tDestination.Text);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, Text);
					return;
				}
			}
			ListFolder(folder);
		}
	}
}
