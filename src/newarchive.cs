/*
 * A Windows Forms dialog that gathers settings for a new archive: a destination path, a KGB or ZIP
 * format, an algorithm and level, a password, self-extractor options and a list of files and
 * folders. On load it restores the algorithm and level from the current user's registry. It writes
 * them back, and updates the recent-archives list, only when the dialog closes with OK. Changes to
 * the format, the SFX box, the algorithm or the level all go through
 * cAlgorithm_SelectedIndexChanged, which enables or disables the level box and refreshes the
 * memory estimate. Added paths are shortened to be relative when they start with curDir, so curDir
 * must be set before either add button is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace KGBArchiver2net
{
	public partial class newArchive : Form {
	  //------------- MS .Net ----------------
	  public string curDir;
	  /// <summary>
	  /// The file chosen here only fills the destination text box; the caller reads the path from
	  /// tDestination.
	  /// </summary>
	  public SaveFileDialog dSave;
	  //----------- Actual form ---------------
	  public System.Windows.Forms.Button bCancel;
	  public System.Windows.Forms.Button bNext;
	  public System.Windows.Forms.Label lMemInfo;
	  /// <summary>
	  /// Holds the memory estimate text written by countMem; it keeps its old text when no case in
	  /// countMem matches.
	  /// </summary>
	  public System.Windows.Forms.Label lMem;
	  private System.Windows.Forms.TabControl tabs;
	  private System.Windows.Forms.TabPage tGeneral;
	  public System.Windows.Forms.GroupBox gOther;
	  public System.Windows.Forms.CheckBox cFullpath;
	  public System.Windows.Forms.GroupBox gSFX;
	  public System.Windows.Forms.CheckBox cSFX;
	  public System.Windows.Forms.GroupBox gPassword;
	  public System.Windows.Forms.CheckBox cShow;
	  public System.Windows.Forms.TextBox tPassword;
	  public System.Windows.Forms.GroupBox gLevel;
	  public System.Windows.Forms.ComboBox cLevel;
	  public System.Windows.Forms.GroupBox gMethod;
	  public System.Windows.Forms.ComboBox cAlgorithm;
	  public System.Windows.Forms.GroupBox gFormat;
	  public System.Windows.Forms.RadioButton rFormatZIP;
	  public System.Windows.Forms.RadioButton rFormatKGB;
	  public System.Windows.Forms.GroupBox gDestination;
	  public System.Windows.Forms.Button bRecent;
	  public System.Windows.Forms.Button bBrowse;
	  public System.Windows.Forms.TextBox tDestination;
	  private System.Windows.Forms.TabPage tFileList;
	  /// <summary>
	  /// Its item texts are the archive entries: files as plain names, folders ending in "/". Paths
	  /// are relative when they lay under curDir.
	  /// </summary>
	  public System.Windows.Forms.ListView lFiles;
	  private System.Windows.Forms.ColumnHeader cFilename;
	  private System.Windows.Forms.Button bDelete;
	  private System.Windows.Forms.Button bAddFile;
	  private System.Windows.Forms.Button bAddDir;
	  public FolderBrowserDialog dAddDir;
	  private System.Windows.Forms.OpenFileDialog dAddFile;
	  private System.Windows.Forms.TabPage tSFX;
	  private System.Windows.Forms.GroupBox gSFXMsg;
	  private System.Windows.Forms.Label lSFXMsgType;
	  private System.Windows.Forms.TextBox tSFXMsg;
	  private System.Windows.Forms.RadioButton rSFXMsgTypeYesNo;
	  private System.Windows.Forms.RadioButton rMsgTypeOK;
	  private System.Windows.Forms.GroupBox gSFXDestination;
	  private System.Windows.Forms.TextBox tSFXDestination;
	  private System.Windows.Forms.GroupBox gSFXCommand;
	  private System.Windows.Forms.TextBox tSFXRunFileName;
	  private System.Windows.Forms.Label lSFXRunFileName;
	  private System.Windows.Forms.TextBox tSFXRunArg;
	  private System.Windows.Forms.Label lSFXRunArguments;
	  /// <summary>
	  /// Despite its name, this tooltip carries the resource tooltip of every control on the form,
	  /// and its title is set once for all of them.
	  /// </summary>
	  private System.Windows.Forms.ToolTip tSFXCommandLineHelp;
	  /// <summary>
	  /// Rebuilt from the registry on each click of bRecent, so it never keeps items between
	  /// openings.
	  /// </summary>
	  private System.Windows.Forms.ContextMenuStrip mRecent;
	  //Form overrides dispose to clean up the component list.
	  private IContainer components = null;

	  public newArchive() {
	    InitializeComponent();
	  }

	  /// <summary>
	  /// The components container owns the tooltip and the recent menu, so disposing it releases
	  /// both before the form itself.
	  /// </summary>
	  protected override void Dispose(bool disposing) {
	    if (disposing && components != null) {
	      components.Dispose();
	    }
	    base.Dispose(disposing);
	  }

	  //Required method for Designer support - do not modify
	  //the contents of this method with the code editor.
	  private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(newArchive));
			this.dSave = new System.Windows.Forms.SaveFileDialog();
			this.bCancel = new System.Windows.Forms.Button();
			this.bNext = new System.Windows.Forms.Button();
			this.lMemInfo = new System.Windows.Forms.Label();
			this.lMem = new System.Windows.Forms.Label();
			this.tabs = new System.Windows.Forms.TabControl();
			this.tGeneral = new System.Windows.Forms.TabPage();
			this.gOther = new System.Windows.Forms.GroupBox();
			this.cFullpath = new System.Windows.Forms.CheckBox();
			this.gSFX = new System.Windows.Forms.GroupBox();
			this.cSFX = new System.Windows.Forms.CheckBox();
			this.gPassword = new System.Windows.Forms.GroupBox();
			this.cShow = new System.Windows.Forms.CheckBox();
			this.tPassword = new System.Windows.Forms.TextBox();
			this.gLevel = new System.Windows.Forms.GroupBox();
			this.cLevel = new System.Windows.Forms.ComboBox();
			this.gMethod = new System.Windows.Forms.GroupBox();
			this.cAlgorithm = new System.Windows.Forms.ComboBox();
			this.gFormat = new System.Windows.Forms.GroupBox();
			this.rFormatZIP = new System.Windows.Forms.RadioButton();
			this.rFormatKGB = new System.Windows.Forms.RadioButton();
			this.gDestination = new System.Windows.Forms.GroupBox();
			this.bRecent = new System.Windows.Forms.Button();
			this.bBrowse = new System.Windows.Forms.Button();
			this.tDestination = new System.Windows.Forms.TextBox();
			this.tFileList = new System.Windows.Forms.TabPage();
			this.bDelete = new System.Windows.Forms.Button();
			this.bAddFile = new System.Windows.Forms.Button();
			this.bAddDir = new System.Windows.Forms.Button();
			this.lFiles = new System.Windows.Forms.ListView();
			this.cFilename = new System.Windows.Forms.ColumnHeader();
			this.tSFX = new System.Windows.Forms.TabPage();
			this.gSFXCommand = new System.Windows.Forms.GroupBox();
			this.tSFXRunArg = new System.Windows.Forms.TextBox();
			this.lSFXRunArguments = new System.Windows.Forms.Label();
			this.tSFXRunFileName = new System.Windows.Forms.TextBox();
			this.lSFXRunFileName = new System.Windows.Forms.Label();
			this.gSFXDestination = new System.Windows.Forms.GroupBox();
			this.tSFXDestination = new System.Windows.Forms.TextBox();
			this.gSFXMsg = new System.Windows.Forms.GroupBox();
			this.rSFXMsgTypeYesNo = new System.Windows.Forms.RadioButton();
			this.rMsgTypeOK = new System.Windows.Forms.RadioButton();
			this.lSFXMsgType = new System.Windows.Forms.Label();
			this.tSFXMsg = new System.Windows.Forms.TextBox();
			this.dAddDir = new System.Windows.Forms.FolderBrowserDialog();
			this.dAddFile = new System.Windows.Forms.OpenFileDialog();
			this.tSFXCommandLineHelp = new System.Windows.Forms.ToolTip(this.components);
			this.mRecent = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tabs.SuspendLayout();
			this.tGeneral.SuspendLayout();
			this.gOther.SuspendLayout();
			this.gSFX.SuspendLayout();
			this.gPassword.SuspendLayout();
			this.gLevel.SuspendLayout();
			this.gMethod.SuspendLayout();
			this.gFormat.SuspendLayout();
			this.gDestination.SuspendLayout();
			this.tFileList.SuspendLayout();
			this.tSFX.SuspendLayout();
			this.gSFXCommand.SuspendLayout();
			this.gSFXDestination.SuspendLayout();
			this.gSFXMsg.SuspendLayout();
			this.SuspendLayout();
			// 
			// dSave
			// 
			resources.ApplyResources(this.dSave, "dSave");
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
			this.tSFXCommandLineHelp.SetToolTip(this.bCancel, resources.GetString("bCancel.ToolTip"));
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// bNext
			// 
			this.bNext.AccessibleDescription = null;
			this.bNext.AccessibleName = null;
			resources.ApplyResources(this.bNext, "bNext");
			this.bNext.BackgroundImage = null;
			this.bNext.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bNext.Font = null;
			this.bNext.Name = "bNext";
			this.tSFXCommandLineHelp.SetToolTip(this.bNext, resources.GetString("bNext.ToolTip"));
			this.bNext.UseVisualStyleBackColor = true;
			this.bNext.Click += new System.EventHandler(this.bNext_Click);
			// 
			// lMemInfo
			// 
			this.lMemInfo.AccessibleDescription = null;
			this.lMemInfo.AccessibleName = null;
			resources.ApplyResources(this.lMemInfo, "lMemInfo");
			this.lMemInfo.Font = null;
			this.lMemInfo.Name = "lMemInfo";
			this.tSFXCommandLineHelp.SetToolTip(this.lMemInfo, resources.GetString("lMemInfo.ToolTip"));
			// 
			// lMem
			// 
			this.lMem.AccessibleDescription = null;
			this.lMem.AccessibleName = null;
			resources.ApplyResources(this.lMem, "lMem");
			this.lMem.Font = null;
			this.lMem.Name = "lMem";
			this.tSFXCommandLineHelp.SetToolTip(this.lMem, resources.GetString("lMem.ToolTip"));
			// 
			// tabs
			// 
			this.tabs.AccessibleDescription = null;
			this.tabs.AccessibleName = null;
			resources.ApplyResources(this.tabs, "tabs");
			this.tabs.BackgroundImage = null;
			this.tabs.Controls.Add(this.tGeneral);
			this.tabs.Controls.Add(this.tFileList);
			this.tabs.Controls.Add(this.tSFX);
			this.tabs.Font = null;
			this.tabs.Name = "tabs";
			this.tabs.SelectedIndex = 0;
			this.tSFXCommandLineHelp.SetToolTip(this.tabs, resources.GetString("tabs.ToolTip"));
			// 
			// tGeneral
			// 
			this.tGeneral.AccessibleDescription = null;
			this.tGeneral.AccessibleName = null;
			resources.ApplyResources(this.tGeneral, "tGeneral");
			this.tGeneral.BackgroundImage = null;
			this.tGeneral.Controls.Add(this.gOther);
			this.tGeneral.Controls.Add(this.gSFX);
			this.tGeneral.Controls.Add(this.gPassword);
			this.tGeneral.Controls.Add(this.gLevel);
			this.tGeneral.Controls.Add(this.gMethod);
			this.tGeneral.Controls.Add(this.gFormat);
			this.tGeneral.Controls.Add(this.gDestination);
			this.tGeneral.Font = null;
			this.tGeneral.Name = "tGeneral";
			this.tSFXCommandLineHelp.SetToolTip(this.tGeneral, resources.GetString("tGeneral.ToolTip"));
			this.tGeneral.UseVisualStyleBackColor = true;
			// 
			// gOther
			// 
			this.gOther.AccessibleDescription = null;
			this.gOther.AccessibleName = null;
			resources.ApplyResources(this.gOther, "gOther");
			this.gOther.BackgroundImage = null;
			this.gOther.Controls.Add(this.cFullpath);
			this.gOther.Font = null;
			this.gOther.Name = "gOther";
			this.gOther.TabStop = false;
			this.tSFXCommandLineHelp.SetToolTip(this.gOther, resources.GetString("gOther.ToolTip"));
			// 
			// cFullpath
			// 
			this.cFullpath.AccessibleDescription = null;
			this.cFullpath.AccessibleName = null;
			resources.ApplyResources(this.cFullpath, "cFullpath");
			this.cFullpath.BackgroundImage = null;
			this.cFullpath.Font = null;
			this.cFullpath.Name = "cFullpath";
			this.tSFXCommandLineHelp.SetToolTip(this.cFullpath, resources.GetString("cFullpath.ToolTip"));
			this.cFullpath.UseVisualStyleBackColor = true;
			// 
			// gSFX
			// 
			this.gSFX.AccessibleDescription = null;
			this.gSFX.AccessibleName = null;
			resources.ApplyResources(this.gSFX, "gSFX");
			this.gSFX.BackgroundImage = null;
			this.gSFX.Controls.Add(this.cSFX);
			this.gSFX.Font = null;
			this.gSFX.Name = "gSFX";
			this.gSFX.TabStop = false;
			this.tSFXCommandLineHelp.SetToolTip(this.gSFX, resources.GetString("gSFX.ToolTip"));
			// 
			// cSFX
			// 
			this.cSFX.AccessibleDescription = null;
			this.cSFX.AccessibleName = null;
			resources.ApplyResources(this.cSFX, "cSFX");
			this.cSFX.BackgroundImage = null;
			this.cSFX.Font = null;
			this.cSFX.Name = "cSFX";
			this.tSFXCommandLineHelp.SetToolTip(this.cSFX, resources.GetString("cSFX.ToolTip"));
			this.cSFX.UseVisualStyleBackColor = true;
			this.cSFX.CheckedChanged += new System.EventHandler(this.rFormatKGB_CheckedChanged);
			// 
			// gPassword
			// 
			this.gPassword.AccessibleDescription = null;
			this.gPassword.AccessibleName = null;
			resources.ApplyResources(this.gPassword, "gPassword");
			this.gPassword.BackgroundImage = null;
			this.gPassword.Controls.Add(this.cShow);
			this.gPassword.Controls.Add(this.tPassword);
			this.gPassword.Font = null;
			this.gPassword.Name = "gPassword";
			this.gPassword.TabStop = false;
			this.tSFXCommandLineHelp.SetToolTip(this.gPassword, resources.GetString("gPassword.ToolTip"));
			// 
			// cShow
			// 
			this.cShow.AccessibleDescription = null;
			this.cShow.AccessibleName = null;
			resources.ApplyResources(this.cShow, "cShow");
			this.cShow.BackgroundImage = null;
			this.cShow.Font = null;
			this.cShow.Name = "cShow";
			this.tSFXCommandLineHelp.SetToolTip(this.cShow, resources.GetString("cShow.ToolTip"));
			this.cShow.UseVisualStyleBackColor = true;
			this.cShow.CheckedChanged += new System.EventHandler(this.cShow_CheckedChanged);
			// 
			// tPassword
			// 
			this.tPassword.AccessibleDescription = null;
			this.tPassword.AccessibleName = null;
			resources.ApplyResources(this.tPassword, "tPassword");
			this.tPassword.BackgroundImage = null;
			this.tPassword.Font = null;
			this.tPassword.Name = "tPassword";
			this.tSFXCommandLineHelp.SetToolTip(this.tPassword, resources.GetString("tPassword.ToolTip"));
			this.tPassword.UseSystemPasswordChar = true;
			// 
			// gLevel
			// 
			this.gLevel.AccessibleDescription = null;
			this.gLevel.AccessibleName = null;
			resources.ApplyResources(this.gLevel, "gLevel");
			this.gLevel.BackgroundImage = null;
			this.gLevel.Controls.Add(this.cLevel);
			this.gLevel.Font = null;
			this.gLevel.Name = "gLevel";
			this.gLevel.TabStop = false;
			this.tSFXCommandLineHelp.SetToolTip(this.gLevel, resources.GetString("gLevel.ToolTip"));
			// 
			// cLevel
			// 
			this.cLevel.AccessibleDescription = null;
			this.cLevel.AccessibleName = null;
			resources.ApplyResources(this.cLevel, "cLevel");
			this.cLevel.BackgroundImage = null;
			this.cLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cLevel.Font = null;
			this.cLevel.FormattingEnabled = true;
			this.cLevel.Items.AddRange(new object[] {
            resources.GetString("cLevel.Items"),
            resources.GetString("cLevel.Items1"),
            resources.GetString("cLevel.Items2"),
            resources.GetString("cLevel.Items3"),
            resources.GetString("cLevel.Items4"),
            resources.GetString("cLevel.Items5"),
            resources.GetString("cLevel.Items6"),
            resources.GetString("cLevel.Items7"),
            resources.GetString("cLevel.Items8"),
            resources.GetString("cLevel.Items9")});
			this.cLevel.Name = "cLevel";
			this.tSFXCommandLineHelp.SetToolTip(this.cLevel, resources.GetString("cLevel.ToolTip"));
			this.cLevel.SelectedIndexChanged += new System.EventHandler(this.cLevel_SelectedIndexChanged);
			// 
			// gMethod
			// 
			this.gMethod.AccessibleDescription = null;
			this.gMethod.AccessibleName = null;
			resources.ApplyResources(this.gMethod, "gMethod");
			this.gMethod.BackgroundImage = null;
			this.gMethod.Controls.Add(this.cAlgorithm);
			this.gMethod.Font = null;
			this.gMethod.Name = "gMethod";
			this.gMethod.TabStop = false;
			this.tSFXCommandLineHelp.SetToolTip(this.gMethod, resources.GetString("gMethod.ToolTip"));
			// 
			// cAlgorithm
			// 
			this.cAlgorithm.AccessibleDescription = null;
			this.cAlgorithm.AccessibleName = null;
			resources.ApplyResources(this.cAlgorithm, "cAlgorithm");
			this.cAlgorithm.BackgroundImage = null;
			this.cAlgorithm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cAlgorithm.Font = null;
			this.cAlgorithm.FormattingEnabled = true;
			this.cAlgorithm.Items.AddRange(new object[] {
            resources.GetString("cAlgorithm.Items"),
            resources.GetString("cAlgorithm.Items1"),
            resources.GetString("cAlgorithm.Items2"),
            resources.GetString("cAlgorithm.Items3"),
            resources.GetString("cAlgorithm.Items4"),
            resources.GetString("cAlgorithm.Items5"),
            resources.GetString("cAlgorithm.Items6"),
            resources.GetString("cAlgorithm.Items7")});
			this.cAlgorithm.Name = "cAlgorithm";
			this.tSFXCommandLineHelp.SetToolTip(this.cAlgorithm, resources.GetString("cAlgorithm.ToolTip"));
			this.cAlgorithm.SelectedIndexChanged += new System.EventHandler(this.cAlgorithm_SelectedIndexChanged);
			// 
			// gFormat
			// 
			this.gFormat.AccessibleDescription = null;
			this.gFormat.AccessibleName = null;
			resources.ApplyResources(this.gFormat, "gFormat");
			this.gFormat.BackgroundImage = null;
			this.gFormat.Controls.Add(this.rFormatZIP);
			this.gFormat.Controls.Add(this.rFormatKGB);
			this.gFormat.Font = null;
			this.gFormat.Name = "gFormat";
			this.gFormat.TabStop = false;
			this.tSFXCommandLineHelp.SetToolTip(this.gFormat, resources.GetString("gFormat.ToolTip"));
			// 
			// rFormatZIP
			// 
			this.rFormatZIP.AccessibleDescription = null;
			this.rFormatZIP.AccessibleName = null;
			resources.ApplyResources(this.rFormatZIP, "rFormatZIP");
			this.rFormatZIP.BackgroundImage = null;
			this.rFormatZIP.Font = null;
			this.rFormatZIP.Name = "rFormatZIP";
			this.tSFXCommandLineHelp.SetToolTip(this.rFormatZIP, resources.GetString("rFormatZIP.ToolTip"));
			this.rFormatZIP.UseVisualStyleBackColor = true;
			this.rFormatZIP.CheckedChanged += new System.EventHandler(this.rFormatKGB_CheckedChanged);
			// 
			// rFormatKGB
			// 
			this.rFormatKGB.AccessibleDescription = null;
			this.rFormatKGB.AccessibleName = null;
			resources.ApplyResources(this.rFormatKGB, "rFormatKGB");
			this.rFormatKGB.BackgroundImage = null;
			this.rFormatKGB.Checked = true;
			this.rFormatKGB.Font = null;
			this.rFormatKGB.Name = "rFormatKGB";
			this.rFormatKGB.TabStop = true;
			this.tSFXCommandLineHelp.SetToolTip(this.rFormatKGB, resources.GetString("rFormatKGB.ToolTip"));
			this.rFormatKGB.UseVisualStyleBackColor = true;
			this.rFormatKGB.CheckedChanged += new System.EventHandler(this.rFormatKGB_CheckedChanged);
			// 
			// gDestination
			// 
			this.gDestination.AccessibleDescription = null;
			this.gDestination.AccessibleName = null;
			resources.ApplyResources(this.gDestination, "gDestination");
			this.gDestination.BackgroundImage = null;
			this.gDestination.Controls.Add(this.bRecent);
			this.gDestination.Controls.Add(this.bBrowse);
			this.gDestination.Controls.Add(this.tDestination);
			this.gDestination.Font = null;
			this.gDestination.Name = "gDestination";
			this.gDestination.TabStop = false;
			this.tSFXCommandLineHelp.SetToolTip(this.gDestination, resources.GetString("gDestination.ToolTip"));
			// 
			// bRecent
			// 
			this.bRecent.AccessibleDescription = null;
			this.bRecent.AccessibleName = null;
			resources.ApplyResources(this.bRecent, "bRecent");
			this.bRecent.BackgroundImage = null;
			this.bRecent.Font = null;
			this.bRecent.Name = "bRecent";
			this.tSFXCommandLineHelp.SetToolTip(this.bRecent, resources.GetString("bRecent.ToolTip"));
			this.bRecent.UseVisualStyleBackColor = true;
			this.bRecent.Click += new System.EventHandler(this.bRecent_Click);
			// 
			// bBrowse
			// 
			this.bBrowse.AccessibleDescription = null;
			this.bBrowse.AccessibleName = null;
			resources.ApplyResources(this.bBrowse, "bBrowse");
			this.bBrowse.BackgroundImage = null;
			this.bBrowse.Font = null;
			this.bBrowse.Name = "bBrowse";
			this.tSFXCommandLineHelp.SetToolTip(this.bBrowse, resources.GetString("bBrowse.ToolTip"));
			this.bBrowse.UseVisualStyleBackColor = true;
			this.bBrowse.Click += new System.EventHandler(this.bBrowse_Click);
			// 
			// tDestination
			// 
			this.tDestination.AccessibleDescription = null;
			this.tDestination.AccessibleName = null;
			resources.ApplyResources(this.tDestination, "tDestination");
			this.tDestination.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.tDestination.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
			this.tDestination.BackgroundImage = null;
			this.tDestination.Font = null;
			this.tDestination.Name = "tDestination";
			this.tSFXCommandLineHelp.SetToolTip(this.tDestination, resources.GetString("tDestination.ToolTip"));
			this.tDestination.TextChanged += new System.EventHandler(this.tDestination_TextChanged);
			// 
			// tFileList
			// 
			this.tFileList.AccessibleDescription = null;
			this.tFileList.AccessibleName = null;
			resources.ApplyResources(this.tFileList, "tFileList");
			this.tFileList.BackgroundImage = null;
			this.tFileList.Controls.Add(this.bDelete);
			this.tFileList.Controls.Add(this.bAddFile);
			this.tFileList.Controls.Add(this.bAddDir);
			this.tFileList.Controls.Add(this.lFiles);
			this.tFileList.Font = null;
			this.tFileList.Name = "tFileList";
			this.tSFXCommandLineHelp.SetToolTip(this.tFileList, resources.GetString("tFileList.ToolTip"));
			this.tFileList.UseVisualStyleBackColor = true;
			// 
			// bDelete
			// 
			this.bDelete.AccessibleDescription = null;
			this.bDelete.AccessibleName = null;
			resources.ApplyResources(this.bDelete, "bDelete");
			this.bDelete.BackgroundImage = null;
			this.bDelete.Font = null;
			this.bDelete.Name = "bDelete";
			this.tSFXCommandLineHelp.SetToolTip(this.bDelete, resources.GetString("bDelete.ToolTip"));
			this.bDelete.UseVisualStyleBackColor = true;
			this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
			// 
			// bAddFile
			// 
			this.bAddFile.AccessibleDescription = null;
			this.bAddFile.AccessibleName = null;
			resources.ApplyResources(this.bAddFile, "bAddFile");
			this.bAddFile.BackgroundImage = null;
			this.bAddFile.Font = null;
			this.bAddFile.Name = "bAddFile";
			this.tSFXCommandLineHelp.SetToolTip(this.bAddFile, resources.GetString("bAddFile.ToolTip"));
			this.bAddFile.UseVisualStyleBackColor = true;
			this.bAddFile.Click += new System.EventHandler(this.bAddFile_Click);
			// 
			// bAddDir
			// 
			this.bAddDir.AccessibleDescription = null;
			this.bAddDir.AccessibleName = null;
			resources.ApplyResources(this.bAddDir, "bAddDir");
			this.bAddDir.BackgroundImage = null;
			this.bAddDir.Font = null;
			this.bAddDir.Name = "bAddDir";
			this.tSFXCommandLineHelp.SetToolTip(this.bAddDir, resources.GetString("bAddDir.ToolTip"));
			this.bAddDir.UseVisualStyleBackColor = true;
			this.bAddDir.Click += new System.EventHandler(this.bAddDir_Click);
			// 
			// lFiles
			// 
			this.lFiles.AccessibleDescription = null;
			this.lFiles.AccessibleName = null;
			resources.ApplyResources(this.lFiles, "lFiles");
			this.lFiles.BackgroundImage = null;
			this.lFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.cFilename});
			this.lFiles.Font = null;
			this.lFiles.LabelEdit = true;
			this.lFiles.Name = "lFiles";
			this.tSFXCommandLineHelp.SetToolTip(this.lFiles, resources.GetString("lFiles.ToolTip"));
			this.lFiles.UseCompatibleStateImageBehavior = false;
			this.lFiles.View = System.Windows.Forms.View.Details;
			this.lFiles.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lFiles_ItemSelectionChanged);
			// 
			// cFilename
			// 
			resources.ApplyResources(this.cFilename, "cFilename");
			// 
			// tSFX
			// 
			this.tSFX.AccessibleDescription = null;
			this.tSFX.AccessibleName = null;
			resources.ApplyResources(this.tSFX, "tSFX");
			this.tSFX.BackgroundImage = null;
			this.tSFX.Controls.Add(this.gSFXCommand);
			this.tSFX.Controls.Add(this.gSFXDestination);
			this.tSFX.Controls.Add(this.gSFXMsg);
			this.tSFX.Font = null;
			this.tSFX.Name = "tSFX";
			this.tSFXCommandLineHelp.SetToolTip(this.tSFX, resources.GetString("tSFX.ToolTip"));
			this.tSFX.UseVisualStyleBackColor = true;
			// 
			// gSFXCommand
			// 
			this.gSFXCommand.AccessibleDescription = null;
			this.gSFXCommand.AccessibleName = null;
			resources.ApplyResources(this.gSFXCommand, "gSFXCommand");
			this.gSFXCommand.BackgroundImage = null;
			this.gSFXCommand.Controls.Add(this.tSFXRunArg);
			this.gSFXCommand.Controls.Add(this.lSFXRunArguments);
			this.gSFXCommand.Controls.Add(this.tSFXRunFileName);
			this.gSFXCommand.Controls.Add(this.lSFXRunFileName);
			this.gSFXCommand.Font = null;
			this.gSFXCommand.Name = "gSFXCommand";
			this.gSFXCommand.TabStop = false;
			this.tSFXCommandLineHelp.SetToolTip(this.gSFXCommand, resources.GetString("gSFXCommand.ToolTip"));
			// 
			// tSFXRunArg
			// 
			this.tSFXRunArg.AccessibleDescription = null;
			this.tSFXRunArg.AccessibleName = null;
			resources.ApplyResources(this.tSFXRunArg, "tSFXRunArg");
			this.tSFXRunArg.BackgroundImage = null;
			this.tSFXRunArg.Font = null;
			this.tSFXRunArg.Name = "tSFXRunArg";
			this.tSFXCommandLineHelp.SetToolTip(this.tSFXRunArg, resources.GetString("tSFXRunArg.ToolTip"));
			// 
			// lSFXRunArguments
			// 
			this.lSFXRunArguments.AccessibleDescription = null;
			this.lSFXRunArguments.AccessibleName = null;
			resources.ApplyResources(this.lSFXRunArguments, "lSFXRunArguments");
			this.lSFXRunArguments.Font = null;
			this.lSFXRunArguments.Name = "lSFXRunArguments";
			this.tSFXCommandLineHelp.SetToolTip(this.lSFXRunArguments, resources.GetString("lSFXRunArguments.ToolTip"));
			// 
			// tSFXRunFileName
			// 
			this.tSFXRunFileName.AccessibleDescription = null;
			this.tSFXRunFileName.AccessibleName = null;
			resources.ApplyResources(this.tSFXRunFileName, "tSFXRunFileName");
			this.tSFXRunFileName.BackgroundImage = null;
			this.tSFXRunFileName.Font = null;
			this.tSFXRunFileName.Name = "tSFXRunFileName";
			this.tSFXCommandLineHelp.SetToolTip(this.tSFXRunFileName, resources.GetString("tSFXRunFileName.ToolTip"));
			// 
			// lSFXRunFileName
			// 
			this.lSFXRunFileName.AccessibleDescription = null;
			this.lSFXRunFileName.AccessibleName = null;
			resources.ApplyResources(this.lSFXRunFileName, "lSFXRunFileName");
			this.lSFXRunFileName.Font = null;
			this.lSFXRunFileName.Name = "lSFXRunFileName";
			this.tSFXCommandLineHelp.SetToolTip(this.lSFXRunFileName, resources.GetString("lSFXRunFileName.ToolTip"));
			// 
			// gSFXDestination
			// 
			this.gSFXDestination.AccessibleDescription = null;
			this.gSFXDestination.AccessibleName = null;
			resources.ApplyResources(this.gSFXDestination, "gSFXDestination");
			this.gSFXDestination.BackgroundImage = null;
			this.gSFXDestination.Controls.Add(this.tSFXDestination);
			this.gSFXDestination.Font = null;
			this.gSFXDestination.Name = "gSFXDestination";
			this.gSFXDestination.TabStop = false;
			this.tSFXCommandLineHelp.SetToolTip(this.gSFXDestination, resources.GetString("gSFXDestination.ToolTip"));
			// 
			// tSFXDestination
			// 
			this.tSFXDestination.AccessibleDescription = null;
			this.tSFXDestination.AccessibleName = null;
			resources.ApplyResources(this.tSFXDestination, "tSFXDestination");
			this.tSFXDestination.BackgroundImage = null;
			this.tSFXDestination.Font = null;
			this.tSFXDestination.Name = "tSFXDestination";
			this.tSFXCommandLineHelp.SetToolTip(this.tSFXDestination, resources.GetString("tSFXDestination.ToolTip"));
			// 
			// gSFXMsg
			// 
			this.gSFXMsg.AccessibleDescription = null;
			this.gSFXMsg.AccessibleName = null;
			resources.ApplyResources(this.gSFXMsg, "gSFXMsg");
			this.gSFXMsg.BackgroundImage = null;
			this.gSFXMsg.Controls.Add(this.rSFXMsgTypeYesNo);
			this.gSFXMsg.Controls.Add(this.rMsgTypeOK);
			this.gSFXMsg.Controls.Add(this.lSFXMsgType);
			this.gSFXMsg.Controls.Add(this.tSFXMsg);
			this.gSFXMsg.Font = null;
			this.gSFXMsg.Name = "gSFXMsg";
			this.gSFXMsg.TabStop = false;
			this.tSFXCommandLineHelp.SetToolTip(this.gSFXMsg, resources.GetString("gSFXMsg.ToolTip"));
			// 
			// rSFXMsgTypeYesNo
			// 
			this.rSFXMsgTypeYesNo.AccessibleDescription = null;
			this.rSFXMsgTypeYesNo.AccessibleName = null;
			resources.ApplyResources(this.rSFXMsgTypeYesNo, "rSFXMsgTypeYesNo");
			this.rSFXMsgTypeYesNo.BackgroundImage = null;
			this.rSFXMsgTypeYesNo.Font = null;
			this.rSFXMsgTypeYesNo.Name = "rSFXMsgTypeYesNo";
			this.tSFXCommandLineHelp.SetToolTip(this.rSFXMsgTypeYesNo, resources.GetString("rSFXMsgTypeYesNo.ToolTip"));
			this.rSFXMsgTypeYesNo.UseVisualStyleBackColor = true;
			// 
			// rMsgTypeOK
			// 
			this.rMsgTypeOK.AccessibleDescription = null;
			this.rMsgTypeOK.AccessibleName = null;
			resources.ApplyResources(this.rMsgTypeOK, "rMsgTypeOK");
			this.rMsgTypeOK.BackgroundImage = null;
			this.rMsgTypeOK.Checked = true;
			this.rMsgTypeOK.Font = null;
			this.rMsgTypeOK.Name = "rMsgTypeOK";
			this.rMsgTypeOK.TabStop = true;
			this.tSFXCommandLineHelp.SetToolTip(this.rMsgTypeOK, resources.GetString("rMsgTypeOK.ToolTip"));
			this.rMsgTypeOK.UseVisualStyleBackColor = true;
			// 
			// lSFXMsgType
			// 
			this.lSFXMsgType.AccessibleDescription = null;
			this.lSFXMsgType.AccessibleName = null;
			resources.ApplyResources(this.lSFXMsgType, "lSFXMsgType");
			this.lSFXMsgType.Font = null;
			this.lSFXMsgType.Name = "lSFXMsgType";
			this.tSFXCommandLineHelp.SetToolTip(this.lSFXMsgType, resources.GetString("lSFXMsgType.ToolTip"));
			// 
			// tSFXMsg
			// 
			this.tSFXMsg.AccessibleDescription = null;
			this.tSFXMsg.AccessibleName = null;
			resources.ApplyResources(this.tSFXMsg, "tSFXMsg");
			this.tSFXMsg.BackgroundImage = null;
			this.tSFXMsg.Font = null;
			this.tSFXMsg.Name = "tSFXMsg";
			this.tSFXCommandLineHelp.SetToolTip(this.tSFXMsg, resources.GetString("tSFXMsg.ToolTip"));
			// 
			// dAddDir
			// 
			resources.ApplyResources(this.dAddDir, "dAddDir");
			this.dAddDir.ShowNewFolderButton = false;
			// 
			// dAddFile
			// 
			resources.ApplyResources(this.dAddFile, "dAddFile");
			this.dAddFile.Multiselect = true;
			// 
			// tSFXCommandLineHelp
			// 
			this.tSFXCommandLineHelp.AutoPopDelay = 5000;
			this.tSFXCommandLineHelp.InitialDelay = 0;
			this.tSFXCommandLineHelp.IsBalloon = true;
			this.tSFXCommandLineHelp.ReshowDelay = 100;
			this.tSFXCommandLineHelp.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.tSFXCommandLineHelp.ToolTipTitle = "Specjalne katalogi";
			// 
			// mRecent
			// 
			this.mRecent.AccessibleDescription = null;
			this.mRecent.AccessibleName = null;
			resources.ApplyResources(this.mRecent, "mRecent");
			this.mRecent.BackgroundImage = null;
			this.mRecent.Font = null;
			this.mRecent.Name = "mRecent";
			this.tSFXCommandLineHelp.SetToolTip(this.mRecent, resources.GetString("mRecent.ToolTip"));
			this.mRecent.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mRecent_ItemClicked);
			// 
			// newArchive
			// 
			this.AcceptButton = this.bNext;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.bCancel;
			this.Controls.Add(this.lMem);
			this.Controls.Add(this.lMemInfo);
			this.Controls.Add(this.tabs);
			this.Controls.Add(this.bNext);
			this.Controls.Add(this.bCancel);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "newArchive";
			this.tSFXCommandLineHelp.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.newArchive_FormClosing);
			this.Load += new System.EventHandler(this.newArchive_Load);
			this.tabs.ResumeLayout(false);
			this.tGeneral.ResumeLayout(false);
			this.gOther.ResumeLayout(false);
			this.gOther.PerformLayout();
			this.gSFX.ResumeLayout(false);
			this.gSFX.PerformLayout();
			this.gPassword.ResumeLayout(false);
			this.gPassword.PerformLayout();
			this.gLevel.ResumeLayout(false);
			this.gMethod.ResumeLayout(false);
			this.gFormat.ResumeLayout(false);
			this.gFormat.PerformLayout();
			this.gDestination.ResumeLayout(false);
			this.gDestination.PerformLayout();
			this.tFileList.ResumeLayout(false);
			this.tSFX.ResumeLayout(false);
			this.gSFXCommand.ResumeLayout(false);
			this.gSFXCommand.PerformLayout();
			this.gSFXDestination.ResumeLayout(false);
			this.gSFXDestination.PerformLayout();
			this.gSFXMsg.ResumeLayout(false);
			this.gSFXMsg.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
	  }

	  /// <summary>
	  /// Shared handler for the algorithm box and, through rFormatKGB_CheckedChanged, for both
	  /// format buttons and the SFX box.
	  /// </summary>
	  private void cAlgorithm_SelectedIndexChanged(object sender, EventArgs e) {
	    // With KGB, algorithms 0 to 5 have a memory figure that ignores the level, so the level
	    // box is turned off; only 6 and 7, or any ZIP archive, let the level be picked.
	    if (cAlgorithm.SelectedIndex <= 5 && rFormatKGB.Checked) {
	      cLevel.Enabled = false;
	    } else {
	      cLevel.Enabled = true;
	    }
	    countMem();
	  }

	  private void newArchive_Load(object sender, EventArgs e) {
      // The SFX tab starts disabled, and nothing shown in this form enables it.
      tSFX.Enabled = false;
      try {
        // A missing key makes GetValue return null, and the int cast then throws. A stored index
        // past the list end also throws. Either way the catch falls back to 7. Setting the index
        // raises SelectedIndexChanged, so countMem runs here.
        cAlgorithm.SelectedIndex = (int)Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\KGB Archiver 2\\NewArchive", "algorithm", 7);
      } catch (Exception) {
        cAlgorithm.SelectedIndex = 7;
      }

      try {
        // Set after the algorithm, so the countMem call it triggers sees both boxes filled; with
        // the defaults, algorithm 7 at level 3 shows "44MB".
        cLevel.SelectedIndex = (int)Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\Software\\KGB Archiver 2\\NewArchive", "level", 3);
      } catch (Exception) {
        cLevel.SelectedIndex = 3;
      }
	  }

	  private void bBrowse_Click(object sender, EventArgs e) {
	    if (dSave.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
	      tDestination.Text = dSave.FileName;
	    }
	  }

	  private void cShow_CheckedChanged(object sender, EventArgs e) {
	    tPassword.UseSystemPasswordChar = !cShow.Checked;
	  }

	  /// <summary>
	  /// Every ZIP archive shows one fixed figure. For KGB, algorithms 0 to 5 each map to one
	  /// figure, while 6 and 7 look up the level. For example, algorithm 6 at level 9 gives
	  /// "1604MB". Index -1 matches no case and leaves the label as it was.
	  /// </summary>
	  private void countMem() {
	    if (rFormatZIP.Checked == true) {
	      lMem.Text = "17MB";
	    } else {
	      switch (cAlgorithm.SelectedIndex) {
	        case 0: lMem.Text = "12MB";
	          break;
	        case 1: lMem.Text = "58MB";
	          break;
	        case 2: lMem.Text = "60MB";
	          break;
	        case 3: lMem.Text = "201MB";
	          break;
	        case 4: lMem.Text = "344MB";
	          break;
	        case 5: lMem.Text = "367MB";
	          break;
	        case 6:
	          switch (cLevel.SelectedIndex) {
	            case 0: lMem.Text = "13MB";
	              break;
	            case 1: lMem.Text = "15MB";
	              break;
	            case 2: lMem.Text = "19MB";
	              break;
	            case 3: lMem.Text = "31MB";
	              break;
	            case 4: lMem.Text = "70MB";
	              break;
	            case 5: lMem.Text = "158MB";
	              break;
              case 6: lMem.Text = "206MB";
                break;
              case 7: lMem.Text = "406MB";
                break;
	            case 8: lMem.Text = "794MB";
	              break;
	            case 9: lMem.Text = "1604MB";
	              break;
	          }
	          break;
	        case 7:
	          switch (cLevel.SelectedIndex) {
	            case 0: lMem.Text = "31MB";
	              break;
	            case 1: lMem.Text = "33MB";
	              break;
	            case 2: lMem.Text = "37MB";
	              break;
	            case 3: lMem.Text = "44MB";
	              break;
	            case 4: lMem.Text = "59MB";
	              break;
	            case 5: lMem.Text = "89MB";
	              break;
	            case 6: lMem.Text = "145MB";
	              break;
	            case 7: lMem.Text = "261MB";
	              break;
	            case 8: lMem.Text = "492MB";
	              break;
	            case 9: lMem.Text = "949MB";
	              break;
	          }
	          break;
	      }
	    }
	  }
	  

	  private void cLevel_SelectedIndexChanged(object sender, EventArgs e) {
	    countMem();
	  }

	  private void bNext_Click(object sender, EventArgs e) {
	    DialogResult = System.Windows.Forms.DialogResult.OK;
	  }

	  private void bCancel_Click(object sender, EventArgs e) {
	    DialogResult = System.Windows.Forms.DialogResult.Cancel;
	  }

	  private void bAddDir_Click(object sender, EventArgs e) {
	    if (dAddDir.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
	      string dir;
	      // The trailing "/" makes the prefix tests below match whole directories. The curDir
	      // comparison takes either separator as its last character, so its separator need not
	      // match. With curDir "C:\data\" and "C:\data\sub" picked, the entry becomes "sub/", and
	      // "C:\database" stays whole. curDir must be non-null and at least one character long.
	      dir = dAddDir.SelectedPath + "/";
	      // Only a path longer than curDir can lie inside it; a shorter or equal one is kept
	      // whole.
	      if (dir.Length > curDir.Length) {
	        if (dir.Substring(0, curDir.Length - 1) == curDir.Substring(0, curDir.Length - 1)
	          && (dir[curDir.Length - 1] == '/' || dir[curDir.Length - 1] == '\\')) {
	          dir = dir.Substring(curDir.Length);
	        }
	      }
	      bool listed = false;
	      // A directory is skipped when an existing folder entry is a prefix of it (a parent is
	      // already listed). It is also skipped when it is a prefix of an existing entry, meaning
	      // something inside it is already listed.
	      for (int i = 0; i < lFiles.Items.Count && !listed; i++) {
	        // An entry no longer than dir can only be a parent of it, and only folder entries
	        // count; a file whose name is a prefix of dir does not block it.
	        if (lFiles.Items[i].Text.Length <= dir.Length) {
	          if (lFiles.Items[i].Text.EndsWith("/") && lFiles.Items[i].Text == dir.Substring(0, lFiles.Items[i].Text.Length)) {
	            listed = true;
	          }
	        } else {
	          if (lFiles.Items[i].Text.Substring(0, dir.Length) == dir) {
	            listed = true;
	          }
	        }
	      }
	      if (!listed) {
	        lFiles.Items.Add(dir);
	      }
	    }
	  }

	  /// <summary>
	  /// Only exact text matches count as duplicates, checked against both the full picked path and
	  /// its shortened form. A file inside an already listed folder is still added.
	  /// </summary>
	  private void bAddFile_Click(object sender, EventArgs e) {
	    if (dAddFile.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
	      string fileName;
	      // BeginUpdate and EndUpdate bracket the loop so the list redraws once for a multi-file
	      // pick.
	      lFiles.BeginUpdate();
	      for (Int32 i = 0; i < dAddFile.FileNames.Length; i++) {
	        fileName = dAddFile.FileNames[i];
	        // Unlike bAddDir, this test demands the full curDir, separator included, at the start
	        // of the path.
	        if (fileName.Length >= curDir.Length) {
	          if (fileName.Substring(0, curDir.Length) == curDir) {
	            fileName = fileName.Substring(curDir.Length);
	          }
	        }

	        // Kontrola zda soubor už není v seznamu važen
	        bool listed = false;
	        for (Int32 i1 = 0; i1 < lFiles.Items.Count; i1++) {
	          if (dAddFile.FileNames[i] == lFiles.Items[i1].Text || fileName == lFiles.Items[i1].Text) {
	            listed = true;
	            break;
	          }
	        }

	        // Vložení názvů do FileListu
	        if (!listed) {
	          lFiles.Items.Add(fileName);
	        }
	      }
	      lFiles.EndUpdate();
	    }
	  }

	  private void bDelete_Click(object sender, EventArgs e) {
	    lFiles.BeginUpdate();

	    // Removing from the highest selected index down keeps the lower indices still to remove
	    // pointing at the same items.
	    for (int i = lFiles.SelectedIndices.Count - 1; i >= 0; i--) {
	      lFiles.Items.RemoveAt(lFiles.SelectedIndices[i]);
	    }

	    lFiles.EndUpdate();
	  }

	  private void lFiles_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e) {
	    // The delete button follows the selection, so it is enabled only while at least one entry
	    // is picked.
	    bDelete.Enabled = (lFiles.SelectedItems.Count > 0);
	  }

	  private void bRecent_Click(object sender, EventArgs e) {
      Int32 i;
      String value = "";

	    // Vyčištění menu
      mRecent.Items.Clear();

      // Načtení recent souborů
      string key = "HKEY_CURRENT_USER\\Software\\KGB Archiver 2\\recentArchives";
      // Slots 0 to recentItemsCount - 1 are read in order and empty ones are skipped. A missing
      // key gives a null value whose Length throws, and the empty catch then shows whatever was
      // read so far.
      try {
        for (i = 0; i < settings.general.recentItemsCount; i++) {
          value = (String)Microsoft.Win32.Registry.GetValue(key, i.ToString(), "");

          if (value.Length > 0) {
            mRecent.Items.Add(value);
          }
        }
      } catch (Exception) { }

      // Opens the menu at the button's right edge, level with its top.
      mRecent.Show(bRecent, bRecent.Width, 0);
	  }

	  private void mRecent_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
	    // Setting the text raises tDestination_TextChanged, so a recent ".zip" or ".kgb" name also
	    // switches the format.
	    tDestination.Text = e.ClickedItem.Text;
	  }

	  private void rFormatKGB_CheckedChanged(object sender, EventArgs e) {
	    // The format decides the level rule and the memory estimate.
	    cAlgorithm_SelectedIndexChanged(sender, e);
	  }

	  private void tDestination_TextChanged(object sender, EventArgs e) {
	    // Only these two endings change the format; any other text leaves the current choice, and
	    // the case of the ending is ignored.
	    if (tDestination.Text.EndsWith(".kgb", StringComparison.OrdinalIgnoreCase)) {
	      rFormatKGB.Checked = true;
	    } else if (tDestination.Text.EndsWith(".zip", StringComparison.OrdinalIgnoreCase)) {
	      rFormatZIP.Checked = true;
	    }
	  }

	  private void newArchive_FormClosing(object sender, FormClosingEventArgs e) {
	    // Cancel, the close box or any other result saves nothing.
	    if (DialogResult != System.Windows.Forms.DialogResult.OK) {
	      return;
	    }
	    // Stored where newArchive_Load and bRecent_Click read them back.
	    string key = "HKEY_CURRENT_USER\\Software\\KGB Archiver 2\\NewArchive";
	    // DWord keeps the values readable by the int cast in newArchive_Load.
	    Microsoft.Win32.Registry.SetValue(key, "algorithm", cAlgorithm.SelectedIndex, Microsoft.Win32.RegistryValueKind.DWord);
	    Microsoft.Win32.Registry.SetValue(key, "level", cLevel.SelectedIndex, Microsoft.Win32.RegistryValueKind.DWord);

	    // The destination goes to the top; an entry already listed moves there instead of
	    // standing twice.
	    key = "HKEY_CURRENT_USER\\Software\\KGB Archiver 2\\recentArchives";
	    List<String> recent = new List<String>();
	    recent.Add(tDestination.Text);
	    for (int i = 0; i < settings.general.recentItemsCount; i++) {
	      // The "as" cast turns a missing key or a non-string value into null, which IsNullOrEmpty
	      // then drops.
	      String value = Microsoft.Win32.Registry.GetValue(key, i.ToString(), "") as String;
	      if (!String.IsNullOrEmpty(value) && value != tDestination.Text) {
	        recent.Add(value);
	      }
	    }
	    // With 3 slots holding "a", "b", "c" and destination "b", the list becomes "b", "a", "c"
	    // and is written back to slots 0 to 2. Slots past the list length keep their old values.
	    for (int i = 0; i < recent.Count && i < settings.general.recentItemsCount; i++) {
	      Microsoft.Win32.Registry.SetValue(key, i.ToString(), recent[i]);
	    }
	  }
  }
}
