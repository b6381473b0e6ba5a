/*
 * A fixed-size dialog shows one tip in a label, an optional link below it and an OK button that
 * closes it with DialogResult.OK. The constructor runs InitializeComponent first, so the controls
 * exist before the title, tip and link text are set. The link address is kept in m_link and is
 * passed to Process.Start when the link is clicked.
 */
#region Using directives

using System;
using System.Diagnostics;
using System.Windows.Forms;

#endregion


namespace Ovulation.Predict
{
	/// <summary>
	/// Shows a tip and, where one is given, a link that opens in the system's handler.
	/// </summary>
	public class TipForm : Form
	{
		#region Class members

		private System.ComponentModel.IContainer components = null;
		private Label labelTip;
		private LinkLabel linkLabel;
		private Button buttonOk;

		/// <summary>
		/// The address the link opens; null when the tip has no link.
		/// </summary>
		private string m_link;
		#endregion

		#region Construct/destruct

		/// <summary>
		/// Chains to the full constructor with no address, so the link label is hidden.
		/// </summary>
		public TipForm(string tip) : this(tip, null, null)
		{
		}

		public TipForm(string tip, string link, string linkText)
		{
			InitializeComponent();

			m_link = link;
			this.Text = Application.ProductName;
			this.labelTip.Text = tip;
			this.linkLabel.Text = linkText;
			// A null or empty address hides the link, so it cannot be clicked and the handler is
			// not reached with no address.
			this.linkLabel.Visible = !string.IsNullOrEmpty(link);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Dialog functions

		/// <summary>
		/// Opens the link the way the About box opens its web site.
		/// </summary>
		private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(m_link);
		}
		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.labelTip = new System.Windows.Forms.Label();
			this.linkLabel = new System.Windows.Forms.LinkLabel();
			this.buttonOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelTip
			// 
			this.labelTip.Location = new System.Drawing.Point(12, 12);
			this.labelTip.Name = "labelTip";
			this.labelTip.Size = new System.Drawing.Size(360, 110);
			this.labelTip.TabIndex = 0;
			// 
			// linkLabel
			// 
			this.linkLabel.Location = new System.Drawing.Point(12, 128);
			this.linkLabel.Name = "linkLabel";
			this.linkLabel.Size = new System.Drawing.Size(270, 20);
			this.linkLabel.TabIndex = 1;
			this.linkLabel.TabStop = true;
			this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(297, 126);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			// 
			// TipForm
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 161);
			this.Controls.Add(this.labelTip);
			this.Controls.Add(this.linkLabel);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TipForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
