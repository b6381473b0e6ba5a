/*
 * A dialog for choosing how a cycle's coverline is found and, in Manual mode, for typing its
 * temperature. The constructor fills the text box with the given temperature and checks the radio
 * button for the given mode. Checking a button fires radioButton_CheckedChanged, which records the
 * mode, enables the text box only for Manual and shows that mode's tip. OK reads the text only in
 * Manual mode and closes the dialog itself, so text that does not parse keeps it open. The caller
 * reads CoverLineCalculation and Temperature once the dialog has closed.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion


namespace Ovulation.Predict
{
	/// <summary>
	/// Chooses how the coverline of a cycle is found. The temperature is in the unit shown, as
	/// Cycle.CoverlineTemperature gives it, and is used in Manual mode only.
	/// </summary>
	public class CoverlineForm : Form
	{
		#region Class members

		private System.ComponentModel.IContainer components = null;
		private RadioButton radioButtonAutomatic;
		private RadioButton radioButtonManual;
		private RadioButton radioButtonDisabled;
		private Label labelTemperature;
		private TextBox textBoxTemperature;
		private Label labelTip;
		private Button buttonOk;
		private Button buttonCancel;

		/// <summary>
		/// Starts as the mode passed in, then follows the radio buttons as they change, so Cancel
		/// does not restore the earlier mode.
		/// </summary>
		private enCalculationMode m_CoverLineCalculation;
		/// <summary>
		/// Holds the temperature passed in and changes only when OK is pressed in Manual mode with
		/// text that parses.
		/// </summary>
		private double m_dTemperature;
		#endregion

		#region Properties

		public enCalculationMode CoverLineCalculation
		{
			get { return m_CoverLineCalculation; }
		}

		public double Temperature
		{
			get { return m_dTemperature; }
		}
		#endregion

		#region Construct/destruct

		public CoverlineForm(enCalculationMode mode, double temperature)
		{
			// This must run first: it creates the controls and attaches the handlers that the
			// Checked assignments below rely on.
			InitializeComponent();

			m_CoverLineCalculation = mode;
			m_dTemperature = temperature;

			this.Text = MainForm.ResManager.GetString("String_Coverline");
			this.radioButtonAutomatic.Text = NameAttribute.GetName(enCalculationMode.Automatic);
			this.radioButtonManual.Text = NameAttribute.GetName(enCalculationMode.Manual);
			this.radioButtonDisabled.Text = NameAttribute.GetName(enCalculationMode.Disabled);
			this.labelTemperature.Text = MainForm.ResManager.GetString("String_Temperature")
				+ (Config.Instance.UnitsSystem == enUnits.Metric ? ", °C" : ", °F");
			// F2 gives two decimals, so 36.7 shows as "36.70". The format and double.TryParse both
			// use the current culture, so the shown text parses back with the same decimal
			// separator.
			this.textBoxTemperature.Text = string.Format("{0:F2}", temperature);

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
		/// All three buttons share this handler, and it fires both for the button that clears and
		/// for the button that checks. It reads every button rather than the sender, so the last
		/// call sees the final state whichever event comes first.
		/// </summary>
		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			string tip;
			if (radioButtonManual.Checked)
			{
				m_CoverLineCalculation = enCalculationMode.Manual;
				tip = "String_Tip_CoverlineManual";
			}
			else if (radioButtonDisabled.Checked)
			{
				m_CoverLineCalculation = enCalculationMode.Disabled;
				tip = "String_Tip_CoverlineDisable";
			}
			else
			{
				m_CoverLineCalculation = enCalculationMode.Automatic;
				tip = "String_Tip_CoverlineAuto";
			}
			// Only Manual uses the typed temperature; the other modes keep the value passed to the
			// constructor.
			textBoxTemperature.Enabled = radioButtonManual.Checked;
			labelTip.Text = MainForm.ResManager.GetString(tip);
		}

		private void textBoxTemperature_TextChanged(object sender, EventArgs e)
		{
			double temp;
			// Red text marks input that does not parse, such as "36.7x", and the colour only
			// warns. The constructor's Text assignment also runs this handler, so the first colour
			// is set at start.
			textBoxTemperature.ForeColor = double.TryParse(textBoxTemperature.Text, out temp) ? Control.DefaultForeColor : Color.Red;
		}

		/// <summary>
		/// A manual temperature that does not parse is refused and the dialog stays open.
		/// </summary>
		private void buttonOk_Click(object sender, EventArgs e)
		{
			if (m_CoverLineCalculation == enCalculationMode.Manual)
			{
				double temp;
				if (!double.TryParse(textBoxTemperature.Text, out temp))
				{
					MessageBox.Show(this, MainForm.ResManager.GetString("String_IncorrectValue"), Application.ProductName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				m_dTemperature = temp;
			}
			// buttonOk has no DialogResult in the designer, so the dialog closes only here, after
			// the check above.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.radioButtonAutomatic = new System.Windows.Forms.RadioButton();
			this.radioButtonManual = new System.Windows.Forms.RadioButton();
			this.radioButtonDisabled = new System.Windows.Forms.RadioButton();
			this.labelTemperature = new System.Windows.Forms.Label();
			this.textBoxTemperature = new System.Windows.Forms.TextBox();
			this.labelTip = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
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
			// labelTemperature
			// 
			this.labelTemperature.Location = new System.Drawing.Point(172, 16);
			this.labelTemperature.Name = "labelTemperature";
			this.labelTemperature.Size = new System.Drawing.Size(110, 18);
			this.labelTemperature.TabIndex = 3;
			// 
			// textBoxTemperature
			// 
			this.textBoxTemperature.Location = new System.Drawing.Point(172, 40);
			this.textBoxTemperature.Name = "textBoxTemperature";
			this.textBoxTemperature.Size = new System.Drawing.Size(110, 20);
			this.textBoxTemperature.TabIndex = 4;
			this.textBoxTemperature.TextChanged += new System.EventHandler(this.textBoxTemperature_TextChanged);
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
			this.buttonOk.Location = new System.Drawing.Point(126, 164);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 6;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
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
			// CoverlineForm
			// 
			this.AcceptButton = this.buttonOk;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(294, 199);
			this.Controls.Add(this.radioButtonAutomatic);
			this.Controls.Add(this.radioButtonManual);
			this.Controls.Add(this.radioButtonDisabled);
			this.Controls.Add(this.labelTemperature);
			this.Controls.Add(this.textBoxTemperature);
			this.Controls.Add(this.labelTip);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CoverlineForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
