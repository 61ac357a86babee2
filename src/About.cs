/*
 * The About dialog shows the program's version, a donations page and a read-only license text in
 * two tabs, plus a homepage link. The Load handler fills in the version label and the page; the OK
 * button closes the dialog by returning DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace KGBArchiver2net
{
	/// <summary>
	/// Summary description for About.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lVer;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tDonations;
		private System.Windows.Forms.WebBrowser bDonations;
		private System.Windows.Forms.TabPage tLicense;
		private System.Windows.Forms.LinkLabel lHomepage;
		private System.Windows.Forms.Button bOk;
		private System.Windows.Forms.TextBox textBox1;
		/// <summary>
		/// Holds designer-created components; stays null when there are none, which Dispose checks
		/// for.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public About()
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
			// Managed children are released only on an explicit Dispose, not during finalization.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
			this.lVer = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tDonations = new System.Windows.Forms.TabPage();
			this.bDonations = new System.Windows.Forms.WebBrowser();
			this.tLicense = new System.Windows.Forms.TabPage();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.lHomepage = new System.Windows.Forms.LinkLabel();
			this.bOk = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tDonations.SuspendLayout();
			this.tLicense.SuspendLayout();
			this.SuspendLayout();
			// 
			// lVer
			// 
			this.lVer.AccessibleDescription = null;
			this.lVer.AccessibleName = null;
			resources.ApplyResources(this.lVer, "lVer");
			this.lVer.Font = null;
			this.lVer.Name = "lVer";
			// 
			// tabControl1
			// 
			this.tabControl1.AccessibleDescription = null;
			this.tabControl1.AccessibleName = null;
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.BackgroundImage = null;
			this.tabControl1.Controls.Add(this.tDonations);
			this.tabControl1.Controls.Add(this.tLicense);
			this.tabControl1.Font = null;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tDonations
			// 
			this.tDonations.AccessibleDescription = null;
			this.tDonations.AccessibleName = null;
			resources.ApplyResources(this.tDonations, "tDonations");
			this.tDonations.BackgroundImage = null;
			this.tDonations.Controls.Add(this.bDonations);
			this.tDonations.Font = null;
			this.tDonations.Name = "tDonations";
			this.tDonations.UseVisualStyleBackColor = true;
			// 
			// bDonations
			// 
			this.bDonations.AccessibleDescription = null;
			this.bDonations.AccessibleName = null;
			resources.ApplyResources(this.bDonations, "bDonations");
			this.bDonations.IsWebBrowserContextMenuEnabled = false;
			this.bDonations.MinimumSize = new System.Drawing.Size(20, 20);
			this.bDonations.Name = "bDonations";
			this.bDonations.Url = new System.Uri("", System.UriKind.Relative);
			this.bDonations.WebBrowserShortcutsEnabled = false;
			// 
			// tLicense
			// 
			this.tLicense.AccessibleDescription = null;
			this.tLicense.AccessibleName = null;
			resources.ApplyResources(this.tLicense, "tLicense");
			this.tLicense.BackgroundImage = null;
			this.tLicense.Controls.Add(this.textBox1);
			this.tLicense.Font = null;
			this.tLicense.Name = "tLicense";
			this.tLicense.UseVisualStyleBackColor = true;
			// 
			// textBox1
			// 
			this.textBox1.AccessibleDescription = null;
			this.textBox1.AccessibleName = null;
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.BackColor = System.Drawing.SystemColors.Window;
			this.textBox1.BackgroundImage = null;
			this.textBox1.Font = null;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			// 
			// lHomepage
			// 
			this.lHomepage.AccessibleDescription = null;
			this.lHomepage.AccessibleName = null;
			resources.ApplyResources(this.lHomepage, "lHomepage");
			this.lHomepage.Font = null;
			this.lHomepage.Name = "lHomepage";
			this.lHomepage.TabStop = true;
			this.lHomepage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lHomepage_LinkClicked);
			// 
			// bOk
			// 
			this.bOk.AccessibleDescription = null;
			this.bOk.AccessibleName = null;
			resources.ApplyResources(this.bOk, "bOk");
			this.bOk.BackgroundImage = null;
			this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bOk.Font = null;
			this.bOk.Name = "bOk";
			this.bOk.UseVisualStyleBackColor = true;
			// 
			// About
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.bOk);
			this.Controls.Add(this.lHomepage);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.lVer);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.Load += new System.EventHandler(this.About_Load);
			this.tabControl1.ResumeLayout(false);
			this.tDonations.ResumeLayout(false);
			this.tLicense.ResumeLayout(false);
			this.tLicense.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void About_Load(object sender, System.EventArgs e)
		{
			lVer.Text = "KGB Archiver 2 v" + Application.ProductVersion;
			// Loads donations.htm from the folder containing the executable, so the page must ship
			// beside the program.
			bDonations.Navigate(Path.GetDirectoryName(Application.ExecutablePath) + "\\donations.htm");
		}

		private void lHomepage_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Process.Start hands the address to the shell, which opens it in the user's default
			// browser.
			Process.Start("http://www.homepage.example/");
		}
	}
}
