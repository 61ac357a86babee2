/*
 * Builds a fixed-size dialog with seven check boxes inside one group box, plus OK and Cancel
 * buttons. Captions, positions and sizes all come from the form's resources. The check boxes are
 * visible outside the class, so code in the assembly can set or read them.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace KGBArchiver2net
{
	public class ColumnSelect : System.Windows.Forms.Form
	{
		/// <summary>
		/// Its DialogResult of OK closes the dialog when it is shown with ShowDialog. As the
		/// AcceptButton, it is also pressed by Enter.
		/// </summary>
		private System.Windows.Forms.Button bOK;
		/// <summary>
		/// Pressing Escape triggers this button, because it is the CancelButton, and the dialog
		/// then returns Cancel.
		/// </summary>
		private System.Windows.Forms.Button bCancel;
		protected internal System.Windows.Forms.CheckBox cFilename;
		protected internal System.Windows.Forms.CheckBox cSize;
		protected internal System.Windows.Forms.CheckBox cCreated;
		protected internal System.Windows.Forms.CheckBox cLastmodified;
		protected internal System.Windows.Forms.CheckBox cLastaccessed;
		protected internal System.Windows.Forms.CheckBox cAttributes;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// This check box alone is public, and it is added to the group box first.
		/// </summary>
		public System.Windows.Forms.CheckBox cType;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ColumnSelect()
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
			// Managed components are released only on explicit disposal; the finalizer path skips
			// them.
			if( disposing )
			{
				if (components != null) 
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
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnSelect));
			this.bOK = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.cFilename = new System.Windows.Forms.CheckBox();
			this.cSize = new System.Windows.Forms.CheckBox();
			this.cCreated = new System.Windows.Forms.CheckBox();
			this.cLastmodified = new System.Windows.Forms.CheckBox();
			this.cLastaccessed = new System.Windows.Forms.CheckBox();
			this.cAttributes = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cType = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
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
			// cFilename
			// 
			this.cFilename.AccessibleDescription = null;
			this.cFilename.AccessibleName = null;
			resources.ApplyResources(this.cFilename, "cFilename");
			this.cFilename.BackgroundImage = null;
			this.cFilename.Font = null;
			this.cFilename.Name = "cFilename";
			this.cFilename.UseVisualStyleBackColor = true;
			// 
			// cSize
			// 
			this.cSize.AccessibleDescription = null;
			this.cSize.AccessibleName = null;
			resources.ApplyResources(this.cSize, "cSize");
			this.cSize.BackgroundImage = null;
			this.cSize.Font = null;
			this.cSize.Name = "cSize";
			this.cSize.UseVisualStyleBackColor = true;
			// 
			// cCreated
			// 
			this.cCreated.AccessibleDescription = null;
			this.cCreated.AccessibleName = null;
			resources.ApplyResources(this.cCreated, "cCreated");
			this.cCreated.BackgroundImage = null;
			this.cCreated.Font = null;
			this.cCreated.Name = "cCreated";
			this.cCreated.UseVisualStyleBackColor = true;
			// 
			// cLastmodified
			// 
			this.cLastmodified.AccessibleDescription = null;
			this.cLastmodified.AccessibleName = null;
			resources.ApplyResources(this.cLastmodified, "cLastmodified");
			this.cLastmodified.BackgroundImage = null;
			this.cLastmodified.Font = null;
			this.cLastmodified.Name = "cLastmodified";
			this.cLastmodified.UseVisualStyleBackColor = true;
			// 
			// cLastaccessed
			// 
			this.cLastaccessed.AccessibleDescription = null;
			this.cLastaccessed.AccessibleName = null;
			resources.ApplyResources(this.cLastaccessed, "cLastaccessed");
			this.cLastaccessed.BackgroundImage = null;
			this.cLastaccessed.Font = null;
			this.cLastaccessed.Name = "cLastaccessed";
			this.cLastaccessed.UseVisualStyleBackColor = true;
			// 
			// cAttributes
			// 
			this.cAttributes.AccessibleDescription = null;
			this.cAttributes.AccessibleName = null;
			resources.ApplyResources(this.cAttributes, "cAttributes");
			this.cAttributes.BackgroundImage = null;
			this.cAttributes.Font = null;
			this.cAttributes.Name = "cAttributes";
			this.cAttributes.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.cType);
			this.groupBox1.Controls.Add(this.cFilename);
			this.groupBox1.Controls.Add(this.cAttributes);
			this.groupBox1.Controls.Add(this.cSize);
			this.groupBox1.Controls.Add(this.cLastaccessed);
			this.groupBox1.Controls.Add(this.cCreated);
			this.groupBox1.Controls.Add(this.cLastmodified);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// cType
			// 
			this.cType.AccessibleDescription = null;
			this.cType.AccessibleName = null;
			resources.ApplyResources(this.cType, "cType");
			this.cType.BackgroundImage = null;
			this.cType.Font = null;
			this.cType.Name = "cType";
			this.cType.UseVisualStyleBackColor = true;
			// 
			// ColumnSelect
			// 
			this.AcceptButton = this.bOK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.bCancel;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bOK);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ColumnSelect";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}

	
}
