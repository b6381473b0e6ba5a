/*
 * A dialog with two radio buttons for whether the chart shows fertility phases. The constructor
 * checks Show or Don't show from the flag it is given. OK and Cancel close the dialog through the
 * DialogResult values set in the designer. The caller reads ShowPhases after OK.
 */
#region Using directives

using System;
using System.Windows.Forms;

#endregion


namespace Ovulation.Predict
{
	/// <summary>
	/// Chooses whether the chart draws the infertile and fertile phases of a cycle.
	/// </summary>
	public class FertilityPhases : Form
	{
		#region Class members

		private System.ComponentModel.IContainer components = null;
		private RadioButton radioButtonShow;
		private RadioButton radioButtonDontShow;
		private Button buttonOk;
		private Button buttonCancel;
		#endregion

		#region Properties

		public bool ShowPhases
		{
			// No field backs this; it reports whichever button is checked when it is read,
			// including after Cancel.
			get { return radioButtonShow.Checked; }
		}
		#endregion

		#region Construct/destruct

		public FertilityPhases(bool showPhases)
		{
			InitializeComponent();

			this.Text = MainForm.ResManager.GetString("String_FertilityPhases");
			this.radioButtonShow.Text = MainForm.ResManager.GetString("String_Show");
			this.radioButtonDontShow.Text = MainForm.ResManager.GetString("String_DontShow");
			// Setting both buttons from the flag leaves exactly one checked whether the flag is
			// true or false.
			this.radioButtonShow.Checked = showPhases;
			this.radioButtonDontShow.Checked = !showPhases;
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.radioButtonShow = new System.Windows.Forms.RadioButton();
			this.radioButtonDontShow = new System.Windows.Forms.RadioButton();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// radioButtonShow
			// 
			this.radioButtonShow.Location = new System.Drawing.Point(12, 12);
			this.radioButtonShow.Name = "radioButtonShow";
			this.radioButtonShow.Size = new System.Drawing.Size(150, 24);
			this.radioButtonShow.TabIndex = 0;
			// 
			// radioButtonDontShow
			// 
			this.radioButtonDontShow.Location = new System.Drawing.Point(12, 38);
			this.radioButtonDontShow.Name = "radioButtonDontShow";
			this.radioButtonDontShow.Size = new System.Drawing.Size(150, 24);
			this.radioButtonDontShow.TabIndex = 1;
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(12, 74);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(93, 74);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// FertilityPhases
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(180, 109);
			this.Controls.Add(this.radioButtonShow);
			this.Controls.Add(this.radioButtonDontShow);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FertilityPhases";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
