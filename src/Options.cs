/*
 * A modal options dialog with General, File Manager and Shell Extension tabs. Its controls are
 * public fields, so the code that opens it presets and reads back their values; the dialog itself
 * stores no settings. OK and Cancel are the Accept and Cancel buttons and set DialogResult, which
 * the caller checks after ShowDialog. On load the file-groups option is enabled only on a new
 * enough system version, and Check Now starts an update check right away.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

using System.Text;
using System.Data;

namespace KGBArchiver2net
{
	/// <summary>
	/// Summary description for Options.
	/// </summary>
	public class Options : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TabControl tMain;
		public System.Windows.Forms.TabPage tGeneral;
		public System.Windows.Forms.TabPage tShellExtension;
		public System.Windows.Forms.Button bOK;
		public System.Windows.Forms.Button bCancel;
		public System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.ComboBox cLang;
		public System.Windows.Forms.Button bCheckNow;
		public System.Windows.Forms.CheckBox cUpdate;
		public System.Windows.Forms.CheckBox cSaveState;
		public System.Windows.Forms.GroupBox groupBox2;
		public System.Windows.Forms.CheckedListBox clAssoc;
		public System.Windows.Forms.CheckBox cCompressTo;
		public System.Windows.Forms.CheckBox cExtractTo;
		public System.Windows.Forms.TabPage tFileManager;
		public System.Windows.Forms.CheckBox cArchiveTree;
		public System.Windows.Forms.CheckBox cHidden;
		public System.Windows.Forms.CheckBox cFileGroups;
		private System.Windows.Forms.Label lRecentItemsCount;
		/// <summary>
		/// Limited to 3 through 20, starting at 10 unless the caller sets another value.
		/// </summary>
		public System.Windows.Forms.NumericUpDown nRecentItemsCount;
		private System.ComponentModel.Container components = null;

		public Options()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				} 
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Options));
			this.tMain = new System.Windows.Forms.TabControl();
			this.tGeneral = new System.Windows.Forms.TabPage();
			this.nRecentItemsCount = new System.Windows.Forms.NumericUpDown();
			this.lRecentItemsCount = new System.Windows.Forms.Label();
			this.cSaveState = new System.Windows.Forms.CheckBox();
			this.bCheckNow = new System.Windows.Forms.Button();
			this.cUpdate = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cLang = new System.Windows.Forms.ComboBox();
			this.tFileManager = new System.Windows.Forms.TabPage();
			this.cFileGroups = new System.Windows.Forms.CheckBox();
			this.cArchiveTree = new System.Windows.Forms.CheckBox();
			this.cHidden = new System.Windows.Forms.CheckBox();
			this.tShellExtension = new System.Windows.Forms.TabPage();
			this.cExtractTo = new System.Windows.Forms.CheckBox();
			this.cCompressTo = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.clAssoc = new System.Windows.Forms.CheckedListBox();
			this.bOK = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.tMain.SuspendLayout();
			this.tGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nRecentItemsCount)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.tFileManager.SuspendLayout();
			this.tShellExtension.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tMain
			// 
			this.tMain.AccessibleDescription = null;
			this.tMain.AccessibleName = null;
			resources.ApplyResources(this.tMain, "tMain");
			this.tMain.BackgroundImage = null;
			this.tMain.Controls.Add(this.tGeneral);
			this.tMain.Controls.Add(this.tFileManager);
			this.tMain.Controls.Add(this.tShellExtension);
			this.tMain.Font = null;
			this.tMain.Name = "tMain";
			this.tMain.SelectedIndex = 0;
			// 
			// tGeneral
			// 
			this.tGeneral.AccessibleDescription = null;
			this.tGeneral.AccessibleName = null;
			resources.ApplyResources(this.tGeneral, "tGeneral");
			this.tGeneral.BackgroundImage = null;
			this.tGeneral.Controls.Add(this.nRecentItemsCount);
			this.tGeneral.Controls.Add(this.lRecentItemsCount);
			this.tGeneral.Controls.Add(this.cSaveState);
			this.tGeneral.Controls.Add(this.bCheckNow);
			this.tGeneral.Controls.Add(this.cUpdate);
			this.tGeneral.Controls.Add(this.groupBox1);
			this.tGeneral.Font = null;
			this.tGeneral.Name = "tGeneral";
			this.tGeneral.UseVisualStyleBackColor = true;
			// 
			// nRecentItemsCount
			// 
			this.nRecentItemsCount.AccessibleDescription = null;
			this.nRecentItemsCount.AccessibleName = null;
			resources.ApplyResources(this.nRecentItemsCount, "nRecentItemsCount");
			this.nRecentItemsCount.Font = null;
			this.nRecentItemsCount.Maximum = new System.Decimal(new int[] {
																			  20,
																			  0,
																			  0,
																			  0});
			this.nRecentItemsCount.Minimum = new System.Decimal(new int[] {
																			  3,
																			  0,
																			  0,
																			  0});
			this.nRecentItemsCount.Name = "nRecentItemsCount";
			this.nRecentItemsCount.Value = new System.Decimal(new int[] {
																			10,
																			0,
																			0,
																			0});
			// 
			// lRecentItemsCount
			// 
			this.lRecentItemsCount.AccessibleDescription = null;
			this.lRecentItemsCount.AccessibleName = null;
			resources.ApplyResources(this.lRecentItemsCount, "lRecentItemsCount");
			this.lRecentItemsCount.Font = null;
			this.lRecentItemsCount.Name = "lRecentItemsCount";
			// 
			// cSaveState
			// 
			this.cSaveState.AccessibleDescription = null;
			this.cSaveState.AccessibleName = null;
			resources.ApplyResources(this.cSaveState, "cSaveState");
			this.cSaveState.BackgroundImage = null;
			this.cSaveState.Font = null;
			this.cSaveState.Name = "cSaveState";
			this.cSaveState.UseVisualStyleBackColor = true;
			// 
			// bCheckNow
			// 
			this.bCheckNow.AccessibleDescription = null;
			this.bCheckNow.AccessibleName = null;
			resources.ApplyResources(this.bCheckNow, "bCheckNow");
			this.bCheckNow.BackgroundImage = null;
			this.bCheckNow.Font = null;
			this.bCheckNow.Name = "bCheckNow";
			this.bCheckNow.UseVisualStyleBackColor = true;
			this.bCheckNow.Click += new System.EventHandler(this.bCheckNow_Click);
			// 
			// cUpdate
			// 
			this.cUpdate.AccessibleDescription = null;
			this.cUpdate.AccessibleName = null;
			resources.ApplyResources(this.cUpdate, "cUpdate");
			this.cUpdate.BackgroundImage = null;
			this.cUpdate.Font = null;
			this.cUpdate.Name = "cUpdate";
			this.cUpdate.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.cLang);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// cLang
			// 
			this.cLang.AccessibleDescription = null;
			this.cLang.AccessibleName = null;
			resources.ApplyResources(this.cLang, "cLang");
			this.cLang.BackgroundImage = null;
			this.cLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cLang.Font = null;
			this.cLang.FormattingEnabled = true;
			this.cLang.Name = "cLang";
			// 
			// tFileManager
			// 
			this.tFileManager.AccessibleDescription = null;
			this.tFileManager.AccessibleName = null;
			resources.ApplyResources(this.tFileManager, "tFileManager");
			this.tFileManager.BackgroundImage = null;
			this.tFileManager.Controls.Add(this.cFileGroups);
			this.tFileManager.Controls.Add(this.cArchiveTree);
			this.tFileManager.Controls.Add(this.cHidden);
			this.tFileManager.Font = null;
			this.tFileManager.Name = "tFileManager";
			this.tFileManager.UseVisualStyleBackColor = true;
			// 
			// cFileGroups
			// 
			this.cFileGroups.AccessibleDescription = null;
			this.cFileGroups.AccessibleName = null;
			resources.ApplyResources(this.cFileGroups, "cFileGroups");
			this.cFileGroups.BackgroundImage = null;
			this.cFileGroups.Font = null;
			this.cFileGroups.Name = "cFileGroups";
			this.cFileGroups.UseVisualStyleBackColor = true;
			// 
			// cArchiveTree
			// 
			this.cArchiveTree.AccessibleDescription = null;
			this.cArchiveTree.AccessibleName = null;
			resources.ApplyResources(this.cArchiveTree, "cArchiveTree");
			this.cArchiveTree.BackgroundImage = null;
			this.cArchiveTree.Font = null;
			this.cArchiveTree.Name = "cArchiveTree";
			this.cArchiveTree.UseVisualStyleBackColor = true;
			// 
			// cHidden
			// 
			this.cHidden.AccessibleDescription = null;
			this.cHidden.AccessibleName = null;
			resources.ApplyResources(this.cHidden, "cHidden");
			this.cHidden.BackgroundImage = null;
			this.cHidden.Font = null;
			this.cHidden.Name = "cHidden";
			this.cHidden.UseVisualStyleBackColor = true;
			// 
			// tShellExtension
			// 
			this.tShellExtension.AccessibleDescription = null;
			this.tShellExtension.AccessibleName = null;
			resources.ApplyResources(this.tShellExtension, "tShellExtension");
			this.tShellExtension.BackgroundImage = null;
			this.tShellExtension.Controls.Add(this.cExtractTo);
			this.tShellExtension.Controls.Add(this.cCompressTo);
			this.tShellExtension.Controls.Add(this.groupBox2);
			this.tShellExtension.Font = null;
			this.tShellExtension.Name = "tShellExtension";
			this.tShellExtension.UseVisualStyleBackColor = true;
			// 
			// cExtractTo
			// 
			this.cExtractTo.AccessibleDescription = null;
			this.cExtractTo.AccessibleName = null;
			resources.ApplyResources(this.cExtractTo, "cExtractTo");
			this.cExtractTo.BackgroundImage = null;
			this.cExtractTo.Font = null;
			this.cExtractTo.Name = "cExtractTo";
			this.cExtractTo.UseVisualStyleBackColor = true;
			// 
			// cCompressTo
			// 
			this.cCompressTo.AccessibleDescription = null;
			this.cCompressTo.AccessibleName = null;
			resources.ApplyResources(this.cCompressTo, "cCompressTo");
			this.cCompressTo.BackgroundImage = null;
			this.cCompressTo.Font = null;
			this.cCompressTo.Name = "cCompressTo";
			this.cCompressTo.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add(this.clAssoc);
			this.groupBox2.Font = null;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// clAssoc
			// 
			this.clAssoc.AccessibleDescription = null;
			this.clAssoc.AccessibleName = null;
			resources.ApplyResources(this.clAssoc, "clAssoc");
			this.clAssoc.BackgroundImage = null;
			this.clAssoc.CheckOnClick = true;
			this.clAssoc.Font = null;
			this.clAssoc.FormattingEnabled = true;
			this.clAssoc.Items.AddRange(new object[] {
														 resources.GetString("clAssoc.Items"),
														 resources.GetString("clAssoc.Items1")});
			this.clAssoc.Name = "clAssoc";
			// 
			// bOK
			// 
			this.bOK.AccessibleDescription = null;
			this.bOK.AccessibleName = null;
			resources.ApplyResources(this.bOK, "bOK");
			this.bOK.BackgroundImage = null;
			this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bOK.Font = null;
			this.bOK.Name = "bOK";
			this.bOK.UseVisualStyleBackColor = true;
			// 
			// bCancel
			// 
			this.bCancel.AccessibleDescription = null;
			this.bCancel.AccessibleName = null;
			resources.ApplyResources(this.bCancel, "bCancel");
			this.bCancel.BackgroundImage = null;
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Font = null;
			this.bCancel.Name = "bCancel";
			this.bCancel.UseVisualStyleBackColor = true;
			// 
			// Options
			// 
			this.AcceptButton = this.bOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.bCancel;
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bOK);
			this.Controls.Add(this.tMain);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Options";
			this.Load += new System.EventHandler(this.Options_Load);
			this.tMain.ResumeLayout(false);
			this.tGeneral.ResumeLayout(false);
			this.tGeneral.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nRecentItemsCount)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.tFileManager.ResumeLayout(false);
			this.tFileManager.PerformLayout();
			this.tShellExtension.ResumeLayout(false);
			this.tShellExtension.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void bCheckNow_Click(object sender, System.EventArgs e)
		{
			// Runs the check directly from the dialog, passing false.
			Program.CheckForUpdates(false);
		}

		private void Options_Load(object sender, System.EventArgs e)
		{
			int major = (byte)Module1.GetVersion();
			// The low byte of the version value is read as the major number and the next byte as
			// the minor number.
			int minor = (byte)(Module1.GetVersion() >> 8);
			// The check is major*10+minor ≥ 51: version 5.1 gives 51 and enables the box, while
			// 5.0 gives 50 and disables it.
			cFileGroups.Enabled = major * 10 + minor >= 51; // Windows 5.1 or higher
		}
	}
}
