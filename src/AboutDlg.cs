#region Using directives

using Ovulation.Predict.Properties;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

#endregion


namespace Ovulation.Predict
{
	/// <summary>
	/// This class implements the about dialog.
	/// </summary>
	public class AboutDlg : Form
	{
		#region Class members

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Button buttonOk;
		private PictureBox pictureBox1;
		private LinkLabel linkLabelEMail;
		private LinkLabel linkLabelWeb;
		private Label label6;
		private Label label5;
		private Label labelCopyright;
		private Label labelVersion;
		private Label labelName;
		#endregion

		#region Construct/destruct

		/// <summary>
		/// Constructor for the class.
		/// </summary>
		public AboutDlg()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the resources used by the object instance.
		/// </summary>
		/// <param name="disposing">If true, disposes all resources</param>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose, but the base class is
			// always called.
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Dialog functions
		ResourceManager ResManager = new ResourceManager("Ovulation.Predict.ManualRes", Assembly.GetExecutingAssembly());

		/// <summary>
		/// Dialog load event handler.
		/// </summary>
		private void AboutDlg_Load(object sender, EventArgs e)
		{
			Text = Text + " " + Application.ProductName;
			linkLabelWeb.Text = ResManager.GetString("String_WebSite");
			linkLabelEMail.Text = ResManager.GetString("String_EMail");

			// Set version info
			FileVersionInfo ver = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
			labelName.Text = ver.ProductName;
			// += keeps the resource-supplied label text as a prefix in front of the file version.
			labelVersion.Text += " " + ver.FileVersion;
			labelCopyright.Text = ver.LegalCopyright + " " + ver.CompanyName;
		}

		/// <summary>
		/// Opens the web site link.
		/// </summary>
		private void linkLabelWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start( linkLabelWeb.Text );
		}

		/// <summary>
		/// Opens e-mail client.
		/// </summary>
		private void linkLabelEMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The mailto: prefix turns the bare address into a URI the shell hands to the mail
			// client.
			Process.Start( "mailto:" + linkLabelEMail.Text );
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDlg));
            this.buttonOk = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.linkLabelEMail = new System.Windows.Forms.LinkLabel();
            this.linkLabelWeb = new System.Windows.Forms.LinkLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = global::Ovulation.Predict.Properties.Resources.logo;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // linkLabelEMail
            // 
            resources.ApplyResources(this.linkLabelEMail, "linkLabelEMail");
            this.linkLabelEMail.Name = "linkLabelEMail";
            this.linkLabelEMail.TabStop = true;
            this.linkLabelEMail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelEMail_LinkClicked);
            // 
            // linkLabelWeb
            // 
            resources.ApplyResources(this.linkLabelWeb, "linkLabelWeb");
            this.linkLabelWeb.Name = "linkLabelWeb";
            this.linkLabelWeb.TabStop = true;
            this.linkLabelWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWeb_LinkClicked);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // labelCopyright
            // 
            this.labelCopyright.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.labelCopyright, "labelCopyright");
            this.labelCopyright.Name = "labelCopyright";
            // 
            // labelVersion
            // 
            this.labelVersion.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.labelVersion, "labelVersion");
            this.labelVersion.Name = "labelVersion";
            // 
            // labelName
            // 
            this.labelName.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // AboutDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.linkLabelEMail);
            this.Controls.Add(this.linkLabelWeb);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDlg";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AboutDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
