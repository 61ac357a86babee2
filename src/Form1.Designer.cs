namespace KGBArchiver2net
{
	partial class Form1
	{
		public System.Windows.Forms.ToolStripContainer tContainer;
		public System.Windows.Forms.MenuStrip mMain;
		public System.Windows.Forms.ToolStripMenuItem mFile;
		public System.Windows.Forms.ToolStripMenuItem mNewArchive;
		public System.Windows.Forms.ToolStripMenuItem mExit;
		public System.Windows.Forms.ToolStripMenuItem mView;
		public System.Windows.Forms.ToolStripMenuItem mColumns;
		public System.Windows.Forms.ToolStripMenuItem mTools;
		public System.Windows.Forms.ToolStripMenuItem mOptions;
		public System.Windows.Forms.ToolStripMenuItem mHelp;
		public System.Windows.Forms.ToolStripMenuItem mAbout;
		public System.Windows.Forms.ToolStrip tMain;
		public System.Windows.Forms.ToolStripButton tNewArchive;
		public System.Windows.Forms.ToolStrip tAddr;
		public System.Windows.Forms.ToolStripComboBox tAddress;
		public System.Windows.Forms.TreeView tvFolders;
		public System.Windows.Forms.ListView lvFiles;
		public System.Windows.Forms.ColumnHeader chName;
		public System.Windows.Forms.ColumnHeader chSize;
		public System.Windows.Forms.ColumnHeader chType;
		public System.Windows.Forms.ColumnHeader chCreated;
		public System.Windows.Forms.ColumnHeader chModified;
		public System.Windows.Forms.ColumnHeader chAccessed;
		public System.Windows.Forms.ColumnHeader chAttributes;
		public System.Windows.Forms.ListViewGroup gFolders;
		public System.Windows.Forms.ListViewGroup gFiles;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.tContainer = new System.Windows.Forms.ToolStripContainer();
			this.mMain = new System.Windows.Forms.MenuStrip();
			this.mFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mNewArchive = new System.Windows.Forms.ToolStripMenuItem();
			this.mExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mView = new System.Windows.Forms.ToolStripMenuItem();
			this.mColumns = new System.Windows.Forms.ToolStripMenuItem();
			this.mTools = new System.Windows.Forms.ToolStripMenuItem();
			this.mOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.mHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.tMain = new System.Windows.Forms.ToolStrip();
			this.tNewArchive = new System.Windows.Forms.ToolStripButton();
			this.tAddr = new System.Windows.Forms.ToolStrip();
			this.tAddress = new System.Windows.Forms.ToolStripComboBox();
			this.tvFolders = new System.Windows.Forms.TreeView();
			this.lvFiles = new System.Windows.Forms.ListView();
			this.chName = new System.Windows.Forms.ColumnHeader();
			this.chSize = new System.Windows.Forms.ColumnHeader();
			this.chType = new System.Windows.Forms.ColumnHeader();
			this.chCreated = new System.Windows.Forms.ColumnHeader();
			this.chModified = new System.Windows.Forms.ColumnHeader();
			this.chAccessed = new System.Windows.Forms.ColumnHeader();
			this.chAttributes = new System.Windows.Forms.ColumnHeader();
			this.gFolders = new System.Windows.Forms.ListViewGroup();
			this.gFiles = new System.Windows.Forms.ListViewGroup();
			this.tContainer.ContentPanel.SuspendLayout();
			this.tContainer.TopToolStripPanel.SuspendLayout();
			this.tContainer.SuspendLayout();
			this.mMain.SuspendLayout();
			this.tMain.SuspendLayout();
			this.tAddr.SuspendLayout();
			this.SuspendLayout();
			// 
			// tContainer
			// 
			this.tContainer.ContentPanel.Controls.Add(this.lvFiles);
			this.tContainer.ContentPanel.Controls.Add(this.tvFolders);
			this.tContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tContainer.Name = "tContainer";
			this.tContainer.TopToolStripPanel.Controls.Add(this.mMain);
			this.tContainer.TopToolStripPanel.Controls.Add(this.tMain);
			this.tContainer.TopToolStripPanel.Controls.Add(this.tAddr);
			// 
			// mMain
			// 
			resources.ApplyResources(this.mMain, "mMain");
			this.mMain.Dock = System.Windows.Forms.DockStyle.None;
			this.mMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mFile,
				this.mView,
				this.mTools,
				this.mHelp});
			this.mMain.Name = "mMain";
			this.mMain.Stretch = false;
			// 
			// mFile
			// 
			this.mFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mNewArchive,
				this.mExit});
			this.mFile.Name = "mFile";
			resources.ApplyResources(this.mFile, "mFile");
			// 
			// mNewArchive
			// 
			this.mNewArchive.Name = "mNewArchive";
			resources.ApplyResources(this.mNewArchive, "mNewArchive");
			this.mNewArchive.Click += new System.EventHandler(this.mNewArchive_Click);
			// 
			// mExit
			// 
			this.mExit.Name = "mExit";
			resources.ApplyResources(this.mExit, "mExit");
			this.mExit.Click += new System.EventHandler(this.mExit_Click);
			// 
			// mView
			// 
			this.mView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mColumns});
			this.mView.Name = "mView";
			resources.ApplyResources(this.mView, "mView");
			// 
			// mColumns
			// 
			this.mColumns.Name = "mColumns";
			resources.ApplyResources(this.mColumns, "mColumns");
			this.mColumns.Click += new System.EventHandler(this.mColumns_Click);
			// 
			// mTools
			// 
			this.mTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mOptions});
			this.mTools.Name = "mTools";
			resources.ApplyResources(this.mTools, "mTools");
			// 
			// mOptions
			// 
			this.mOptions.Name = "mOptions";
			resources.ApplyResources(this.mOptions, "mOptions");
			this.mOptions.Click += new System.EventHandler(this.mOptions_Click);
			// 
			// mHelp
			// 
			this.mHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mAbout});
			this.mHelp.Name = "mHelp";
			resources.ApplyResources(this.mHelp, "mHelp");
			// 
			// mAbout
			// 
			this.mAbout.Name = "mAbout";
			resources.ApplyResources(this.mAbout, "mAbout");
			this.mAbout.Click += new System.EventHandler(this.mAbout_Click);
			// 
			// tMain
			// 
			resources.ApplyResources(this.tMain, "tMain");
			this.tMain.Dock = System.Windows.Forms.DockStyle.None;
			this.tMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tNewArchive});
			this.tMain.Name = "tMain";
			// 
			// tNewArchive
			// 
			this.tNewArchive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tNewArchive.Name = "tNewArchive";
			resources.ApplyResources(this.tNewArchive, "tNewArchive");
			this.tNewArchive.Click += new System.EventHandler(this.mNewArchive_Click);
			// 
			// tAddr
			// 
			resources.ApplyResources(this.tAddr, "tAddr");
			this.tAddr.Dock = System.Windows.Forms.DockStyle.None;
			this.tAddr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tAddress});
			this.tAddr.Name = "tAddr";
			// 
			// tAddress
			// 
			this.tAddress.Name = "tAddress";
			resources.ApplyResources(this.tAddress, "tAddress");
			this.tAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tAddress_KeyDown);
			// 
			// tvFolders
			// 
			resources.ApplyResources(this.tvFolders, "tvFolders");
			this.tvFolders.Dock = System.Windows.Forms.DockStyle.Left;
			this.tvFolders.HideSelection = false;
			this.tvFolders.Name = "tvFolders";
			this.tvFolders.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvFolders_AfterSelect);
			// 
			// lvFiles
			// 
			this.lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.chName,
				this.chSize,
				this.chType,
				this.chCreated,
				this.chModified,
				this.chAccessed,
				this.chAttributes});
			this.lvFiles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvFiles.FullRowSelect = true;
			this.lvFiles.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
				this.gFolders,
				this.gFiles});
			this.lvFiles.HideSelection = false;
			this.lvFiles.Name = "lvFiles";
			this.lvFiles.UseCompatibleStateImageBehavior = false;
			this.lvFiles.View = System.Windows.Forms.View.Details;
			this.lvFiles.DoubleClick += new System.EventHandler(this.lvFiles_DoubleClick);
			resources.ApplyResources(this.chName, "chName");
			resources.ApplyResources(this.chSize, "chSize");
			resources.ApplyResources(this.chType, "chType");
			resources.ApplyResources(this.chCreated, "chCreated");
			resources.ApplyResources(this.chModified, "chModified");
			resources.ApplyResources(this.chAccessed, "chAccessed");
			resources.ApplyResources(this.chAttributes, "chAttributes");
			resources.ApplyResources(this.gFolders, "gFolders");
			resources.ApplyResources(this.gFiles, "gFiles");
			// 
			// Form1
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tContainer);
			this.MainMenuStrip = this.mMain;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Shown += new System.EventHandler(this.Form1_Shown);
			this.tContainer.ContentPanel.ResumeLayout(false);
			this.tContainer.TopToolStripPanel.ResumeLayout(false);
			this.tContainer.TopToolStripPanel.PerformLayout();
			this.tContainer.ResumeLayout(false);
			this.tContainer.PerformLayout();
			this.mMain.ResumeLayout(false);
			this.mMain.PerformLayout();
			this.tMain.ResumeLayout(false);
			this.tMain.PerformLayout();
			this.tAddr.ResumeLayout(false);
			this.tAddr.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
