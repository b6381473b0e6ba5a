/*
 * A dialog for choosing how a cycle's ovulation day is found and, in Manual mode, which day it is.
 * The constructor converts the 0-based day to the 1-based spinner value, clamps it to the
 * spinner's range and checks the button for the given mode. Each button change records the mode,
 * enables the spinner only for Manual and shows a tip. OK and Cancel close the dialog through the
 * DialogResult values set in the designer. The caller reads CalculationMode and OvuCycleDay
 * afterwards.
 */
#region Using directives

using System;
using System.Windows.Forms;

#endregion


namespace Ovulation.Predict
{
	/// <summary>
	/// Chooses how the ovulation day of a cycle is found. OvuCycleDay is the 0-based index of the
	/// day in the cycle; the spinner shows it as the chart's "Cycle day" row numbers it, from 1.
	/// </summary>
	public class OvuDlg : Form
	{
		#region Class members

		private System.ComponentModel.IContainer components = null;
		private RadioButton radioButtonAutomatic;
		private RadioButton radioButtonManual;
		private RadioButton radioButtonDisabled;
		private Label labelCycleDay;
		private NumericUpDown numericUpDownDay;
		private Label labelTip;
		private Button buttonOk;
		private Button buttonCancel;

		/// <summary>
		/// This follows the radio buttons as they change, so Cancel does not restore the mode
		/// passed in.
		/// </summary>
		private enCalculationMode m_CalculationMode;
		#endregion

		#region Properties

		public enCalculationMode CalculationMode
		{
			get { return m_CalculationMode; }
		}

		public int OvuCycleDay
		{
			// The spinner runs from 1 to 45, so this gives 0 to 44. For example, spinner 14 reads
			// as day 13. After the constructor's clamp, an incoming -1 shows as 1 and reads back
			// as 0, and 50 shows as 45 and reads back as 44. The spinner is read in every mode.
			get { return (int)numericUpDownDay.Value - 1; }
		}
		#endregion

		#region Construct/destruct

		public OvuDlg(enCalculationMode mode, int ovuCycleDay)
		{
			// The clamp below reads the spinner's Minimum and Maximum, and the Checked assignments
			// rely on the handlers. InitializeComponent sets both, so it must run first.
			InitializeComponent();

			m_CalculationMode = mode;

			this.Text = MainForm.ResManager.GetString("String_OvulationDay");
			this.radioButtonAutomatic.Text = NameAttribute.GetName(enCalculationMode.Automatic);
			this.radioButtonManual.Text = NameAttribute.GetName(enCalculationMode.Manual);
			this.radioButtonDisabled.Text = NameAttribute.GetName(enCalculationMode.Disabled);
			this.labelCycleDay.Text = MainForm.ResManager.GetString("String_CycleDay");
			// An automatic search that found no rise leaves -1, which the spinner cannot show.
			this.numericUpDownDay.Value = Math.Max(numericUpDownDay.Minimum, Math.Min(numericUpDownDay.Maximum, ovuCycleDay + 1));

			// Checking a button runs radioButton_CheckedChanged, which shows the mode's tip.
			this.radioButtonAutomatic.Checked = mode == enCalculationMode.Automatic;
			this.radioButtonManual.Checked = mode == enCalculationMode.Manual;
			this.radioButtonDisabled.Checked = mode == enCalculationMode.Disabled;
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
		/// The three buttons share this handler. It reads every button rather than the sender, so
		/// the last of the clear and check events sees the final mode.
		/// </summary>
		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			string tip;
			if (radioButtonManual.Checked)
			{
				m_CalculationMode = enCalculationMode.Manual;
				tip = "String_Tip_ManualOvulation";
			}
			else if (radioButtonDisabled.Checked)
			{
				m_CalculationMode = enCalculationMode.Disabled;
				tip = "String_Tip_DisableOvulation";
			}
			else
			{
				m_CalculationMode = enCalculationMode.Automatic;
				tip = "String_Tip_AutomaticOvulation";
			}
			// Only Manual uses the chosen day; in the other modes the spinner keeps the clamped
			// incoming value.
			numericUpDownDay.Enabled = radioButtonManual.Checked;
			labelTip.Text = MainForm.ResManager.GetString(tip);
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Here buttonOk carries DialogResult.OK, so it closes the dialog without any check. The
		/// spinner's 1 to 45 bounds, set here, are what the constructor clamps against.
		/// </summary>
		private void InitializeComponent()
		{
			this.radioButtonAutomatic = new System.Windows.Forms.RadioButton();
			this.radioButtonManual = new System.Windows.Forms.RadioButton();
			this.radioButtonDisabled = new System.Windows.Forms.RadioButton();
			this.labelCycleDay = new System.Windows.Forms.Label();
			this.numericUpDownDay = new System.Windows.Forms.NumericUpDown();
			this.labelTip = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDay)).BeginInit();
			this.SuspendLayout();
			// 
			// radioButtonAutomatic
			// 
			this.radioButtonAutomatic.Location = new System.Drawing.Point(12, 12);
			this.radioButtonAutomatic.Name = "radioButtonAutomatic";
			this.radioButtonAutomatic.Size = new System.Drawing.Size(150, 24);
			this.radioButtonAutomatic.TabIndex = 0;
			this.radioButtonAutomatic.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButtonManual
			// 
			this.radioButtonManual.Location = new System.Drawing.Point(12, 38);
			this.radioButtonManual.Name = "radioButtonManual";
			this.radioButtonManual.Size = new System.Drawing.Size(150, 24);
			this.radioButtonManual.TabIndex = 1;
			this.radioButtonManual.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButtonDisabled
			// 
			this.radioButtonDisabled.Location = new System.Drawing.Point(12, 64);
			this.radioButtonDisabled.Name = "radioButtonDisabled";
			this.radioButtonDisabled.Size = new System.Drawing.Size(150, 24);
			this.radioButtonDisabled.TabIndex = 2;
			this.radioButtonDisabled.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// labelCycleDay
			// 
			this.labelCycleDay.Location = new System.Drawing.Point(172, 16);
			this.labelCycleDay.Name = "labelCycleDay";
			this.labelCycleDay.Size = new System.Drawing.Size(110, 18);
			this.labelCycleDay.TabIndex = 3;
			// 
			// numericUpDownDay
			// 
			this.numericUpDownDay.Location = new System.Drawing.Point(172, 40);
			this.numericUpDownDay.Maximum = new decimal(new int[] {
			45,
			0,
			0,
			0});
			this.numericUpDownDay.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDownDay.Name = "numericUpDownDay";
			this.numericUpDownDay.Size = new System.Drawing.Size(110, 20);
			this.numericUpDownDay.TabIndex = 4;
			this.numericUpDownDay.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// labelTip
			// 
			this.labelTip.Location = new System.Drawing.Point(12, 96);
			this.labelTip.Name = "labelTip";
			this.labelTip.Size = new System.Drawing.Size(270, 60);
			this.labelTip.TabIndex = 5;
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOk.Location = new System.Drawing.Point(126, 164);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 6;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(207, 164);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// OvuDlg
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(294, 199);
			this.Controls.Add(this.radioButtonAutomatic);
			this.Controls.Add(this.radioButtonManual);
			this.Controls.Add(this.radioButtonDisabled);
			this.Controls.Add(this.labelCycleDay);
			this.Controls.Add(this.numericUpDownDay);
			this.Controls.Add(this.labelTip);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OvuDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownDay)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
