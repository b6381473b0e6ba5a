/*
 * Edits one day's record of fertility observations in a modal dialog. The constructor copies the
 * UserDailyData fields into the controls and into working fields for temperature and time. As the
 * user types, the text and spinner handlers update those working fields, and they mark input that
 * does not parse in red and roll it back when focus leaves. Only the OK handler writes the working
 * values and control states back into the record, which Data exposes, and it sets DialogResult;
 * Cancel leaves the record as it was. Help buttons open TipForm popups with text taken from the
 * ManualRes resources.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Ovulation.Predict
{
    public class DailyInfoDlg : Form
    {
        /// <summary>
        /// Record being edited; it is read when the dialog opens and written only by
        /// buttonOk_Click.
        /// </summary>
        private UserDailyData m_data;
        /// <summary>
        /// Last temperature text that parsed, so a half-typed invalid entry never replaces it.
        /// </summary>
        private double m_dTemp;
        /// <summary>
        /// Working time of the reading, kept on the record's date by textBoxTime_TextChanged and
        /// stored into the record on OK.
        /// </summary>
        private DateTime m_Time;
        /// <summary>
        /// Previous spinner value, compared by numericUpDownTime_ValueChanged to tell an up step
        /// from a down step; it starts at zero.
        /// </summary>
        private decimal m_numValue;
        private IContainer components;

        /// <summary>
        /// After OK this holds the edited values; Cancel returns without any write to m_data from
        /// this form.
        /// </summary>
        public UserDailyData Data
        {
            get { return m_data; }
        }

        /// <summary>
        /// Adds every value of enumType as a raw enum item, then selects the value of the first
        /// UserDailyData property whose type is exactly enumType, read from m_data. If no property
        /// has that type, no item is selected.
        /// </summary>
        private void FillComboBox(Type enumType, ComboBox combobox)
        {
            foreach (Enum val in Enum.GetValues(enumType))
            {
                combobox.Items.Add(val);
            }

            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(UserDailyData));
            foreach (PropertyDescriptor prop in properties)
            {
                if (prop.PropertyType.Equals(enumType))
                {
                    combobox.SelectedItem = prop.GetValue(m_data);
                    break;
                }
            }
        }

        /// <summary>
        /// Supplies the localized label texts and the tip and link strings, looked up by name in
        /// the executing assembly.
        /// </summary>
        ResourceManager ResManager = new System.Resources.ResourceManager("Ovulation.Predict.ManualRes", Assembly.GetExecutingAssembly());


        public DailyInfoDlg(UserDailyData data)
        {
            // Must run first: it creates the controls and hooks their TextChanged and ValueChanged
            // handlers, which the assignments below then trigger.
            this.InitializeComponent();

            m_data = data;
            m_Time = m_data.Time;

            this.Text = this.Text + " - " + m_Time.ToLongDateString();
            // Handlers are attached by this point, so this runs textBoxTime_TextChanged, which
            // takes the time of day from the short time text and keeps the record's date.
            textBoxTime.Text = m_data.Time.ToShortTimeString();

            // Shown with two decimals, e.g. 36.5 becomes "36.50"; setting the text runs
            // textBoxTemp_TextChanged, which parses it back into m_dTemp.
            m_dTemp = m_data.Temperature;
            textBoxTemp.Text = string.Format("{0:F2}", m_dTemp);
            textBoxComments.Text = m_data.Comments;

            checkBoxOvulatoryPain.Checked = m_data.OvulatoryPain;
            checkBoxIllness.Checked = m_data.Illness;
            checkBoxStress.Checked = m_data.Stress;
            checkBoxTravel.Checked = m_data.Travel;

            // Each enum combo is filled with ComboItem wrappers and the record's value is selected
            // through ComboItem.FindItem; buttonOk_Click reads the selection back through the same
            // wrapper, so both sides must keep using ComboItem.
            foreach (enCervicalFluid val in Enum.GetValues(typeof(enCervicalFluid)))
            {
                comboBoxCervicalFluid.Items.Add(new ComboItem(val));
            }
            comboBoxCervicalFluid.SelectedItem = ComboItem.FindItem(m_data.CervicalFluid, comboBoxCervicalFluid);

            foreach (enCervixState val in Enum.GetValues(typeof(enCervixState)))
            {
                comboBoxCervixState.Items.Add(new ComboItem(val));
            }
            comboBoxCervixState.SelectedItem = ComboItem.FindItem(m_data.Cervix, comboBoxCervixState);

            foreach (enVaginalSensation val in Enum.GetValues(typeof(enVaginalSensation)))
            {
                comboBoxVaginalSensation.Items.Add(new ComboItem(val));
            }
            comboBoxVaginalSensation.SelectedItem = ComboItem.FindItem(m_data.VaginalSensation, comboBoxVaginalSensation);

            foreach (enPregnancyTest val in Enum.GetValues(typeof(enPregnancyTest)))
            {
                comboBoxPregnancyTest.Items.Add(new ComboItem(val));
            }
            comboBoxPregnancyTest.SelectedItem = ComboItem.FindItem(m_data.PregnancyTest, comboBoxPregnancyTest);


            foreach (enOPK val in Enum.GetValues(typeof(enOPK)))
            {
                comboBoxOPK.Items.Add(new ComboItem(val));
            }
            comboBoxOPK.SelectedItem = ComboItem.FindItem(m_data.OPK, comboBoxOPK);


            foreach (enFertilityMonitor val in Enum.GetValues(typeof(enFertilityMonitor)))
            {
                comboBoxFertilityMonitor.Items.Add(new ComboItem(val));
            }
            comboBoxFertilityMonitor.SelectedItem = ComboItem.FindItem(m_data.FertilityMonitor, comboBoxFertilityMonitor);


            foreach (enPeriod val in Enum.GetValues(typeof(enPeriod)))
            {
                comboBoxPeriod.Items.Add(new ComboItem(val));
            }
            comboBoxPeriod.SelectedItem = ComboItem.FindItem(m_data.Period, comboBoxPeriod);


            foreach (enIntercourse val in Enum.GetValues(typeof(enIntercourse)))
            {
                comboBoxIntercourse.Items.Add(new ComboItem(val));
            }
            comboBoxIntercourse.SelectedItem = ComboItem.FindItem(m_data.Intercourse, comboBoxIntercourse);

            // Puts the spinner at m_numValue so the first click is compared against the value the
            // spinner actually shows.
            numericUpDownTime.Value = m_numValue;


            textBoxTemp.BackColor = Color.LavenderBlush;


            //
            //Resources
            //

            this.labelCervicalFluid.Text = ResManager.GetString("String_CervicalFluid");
            this.labelCervixState.Text = ResManager.GetString("String_CervixState");
            this.labelComments.Text = ResManager.GetString("String_Comments");
            this.labelIntercourse.Text = ResManager.GetString("String_Intercourse");
            this.labelOPK.Text = ResManager.GetString("String_OPK");
            this.labelFertilityMonitor.Text = ResManager.GetString("String_FertilityMonitor");
            this.labelPeriod.Text = ResManager.GetString("String_Period");
            this.labelPregnancyTest.Text = ResManager.GetString("String_PregnancyTest");
            this.labelTemperature.Text = ResManager.GetString("String_Temperature");
            this.labelTime.Text = ResManager.GetString("String_Time");
            this.labelVaginalSensation.Text = ResManager.GetString("String_VaginalSensation");
            this.checkBoxIllness.Text = ResManager.GetString("String_Illness");
            this.checkBoxOvulatoryPain.Text = ResManager.GetString("String_OvulatoryPain");
            this.checkBoxStress.Text = ResManager.GetString("String_Stress");
            this.checkBoxTravel.Text = ResManager.GetString("String_Travel");

            // The unit suffix follows the configured unit system and is appended to the resource
            // text, so it must stay after that assignment.
            this.labelTemperature.Text += Config.Instance.UnitsSystem == enUnits.Metric ? ", °C" : ", °F";
        }

        void buttonOk_Click(object sender, EventArgs e)
        {
            // The entered value passes through DataUtils.ConvertTemperatureToC before it is
            // stored.
            m_data.Temperature = DataUtils.ConvertTemperatureToC(m_dTemp);
            // Stores m_Time, the last parsed or spun time, not the raw text of the box.
            m_data.Time = m_Time;
            m_data.OvulatoryPain = checkBoxOvulatoryPain.Checked;
            m_data.Illness = checkBoxIllness.Checked;
            m_data.Stress = checkBoxStress.Checked;
            m_data.Travel = checkBoxTravel.Checked;

            // Relies on each combo having the selection the constructor set; the selected
            // ComboItem's m_enumValue is cast back to the field's enum type.
            m_data.CervicalFluid = (enCervicalFluid)(comboBoxCervicalFluid.SelectedItem as ComboItem).m_enumValue;
            m_data.Cervix = (enCervixState)(comboBoxCervixState.SelectedItem as ComboItem).m_enumValue;
            m_data.VaginalSensation = (enVaginalSensation)(comboBoxVaginalSensation.SelectedItem as ComboItem).m_enumValue;
            m_data.PregnancyTest = (enPregnancyTest)(comboBoxPregnancyTest.SelectedItem as ComboItem).m_enumValue;

            m_data.OPK = (enOPK)(comboBoxOPK.SelectedItem as ComboItem).m_enumValue;
            m_data.FertilityMonitor = (enFertilityMonitor)(comboBoxFertilityMonitor.SelectedItem as ComboItem).m_enumValue;
            m_data.Period = (enPeriod)(comboBoxPeriod.SelectedItem as ComboItem).m_enumValue;
            m_data.Intercourse = (enIntercourse)(comboBoxIntercourse.SelectedItem as ComboItem).m_enumValue;
            m_data.Comments = textBoxComments.Text;


            // DialogResult lets the ShowDialog caller tell OK from Cancel; Close then ends the
            // modal loop.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The red foreground marks an invalid entry, and textBoxTemp_Leave treats that color as
        /// its signal to roll back.
        /// </summary>
        void textBoxTemp_TextChanged(object sender, EventArgs e)
        {
            double temp;

            // Parsing uses the current culture, so the decimal separator must match it; on failure
            // m_dTemp keeps its last valid value.
            if (double.TryParse(textBoxTemp.Text, out temp))
            {
                textBoxTemp.ForeColor = Control.DefaultForeColor;
                m_dTemp = temp;
            }
            else
            {
                textBoxTemp.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Red text marks an unparsable time for textBoxTime_Leave, and m_Time keeps its last valid
        /// value.
        /// </summary>
        void textBoxTime_TextChanged(object sender, EventArgs e)
        {
            DateTime time;

            // A string that holds only a time parses onto the current date, so only its time of
            // day is used, on the record's own date.
            if (DateTime.TryParse(textBoxTime.Text, out time))
            {
                textBoxTime.ForeColor = Control.DefaultForeColor;
                // For example, a record at 08:00 and the text "9:15" give 09:15 on the record's
                // date.
                m_Time = m_data.Time.Date + time.TimeOfDay;
            }
            else
            {
                textBoxTime.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// On leaving with red text, both m_Time and the text go back to the record's stored time.
        /// Rewriting the text runs textBoxTime_TextChanged again, which parses it and clears the
        /// red.
        /// </summary>
        void textBoxTime_Leave(object sender, EventArgs e)
        {
            if (textBoxTime.ForeColor == Color.Red)
            {
                m_Time = m_data.Time;
                textBoxTime.Text = m_Time.ToShortTimeString();
            }
        }

        /// <summary>
        /// Same rollback as for the time: the stored temperature is restored and reformatted, and
        /// the resulting TextChanged clears the red.
        /// </summary>
        void textBoxTemp_Leave(object sender, EventArgs e)
        {
            if (textBoxTemp.ForeColor == Color.Red)
            {
                m_dTemp = m_data.Temperature;
                textBoxTemp.Text = string.Format("{0:F2}", m_dTemp);
            }
        }

        /// <summary>
        /// The spinner's number matters only as a direction: any rise adds one minute to m_Time,
        /// any fall takes one away.
        /// </summary>
        void numericUpDownTime_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDownTime.Value > m_numValue)
            {
                m_Time = m_Time.Add(TimeSpan.FromMinutes(1));
            }
            else
            {
                m_Time = m_Time.Add(TimeSpan.FromMinutes(-1));
            }
            m_numValue = numericUpDownTime.Value;
            // Writing the text reruns textBoxTime_TextChanged, which puts the time of day back on
            // the record's date. So stepping past midnight wraps: 23:59 stepped up gives 00:00 on
            // the same date, not the next day.
            textBoxTime.Text = m_Time.ToShortTimeString();
        }

        void DailyInfoDlg_Load(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Shows the tip with a link and its caption modally, then disposes it, since a form shown
        /// with ShowDialog is not disposed when it closes.
        /// </summary>
        void buttonHelpTemperature_Click(object sender, EventArgs e)
        {
            TipForm formTip = new TipForm(ResManager.GetString("String_Tip_Temperature"), ResManager.GetString("String_Link_BasalThermometers"), ResManager.GetString("String_LinkText_BasalThermometers"));
            formTip.ShowDialog(this);
            formTip.Dispose();
        }

        void buttonShopTemperature_Click(object sender, EventArgs e)
        {
            // Hands the thermometer link from the resources to Process.Start, which opens it with
            // the system's default handler.
            System.Diagnostics.Process.Start(ResManager.GetString("String_Link_BasalThermometers"));
        }

        void buttonHelpPregnancy_Click(object sender, EventArgs e)
        {
            TipForm formTip = new TipForm(ResManager.GetString("String_Tip_PregnancyTest"), ResManager.GetString("String_Link_PregnancyTests"), ResManager.GetString("String_LinkText_PregnancyTests"));
            formTip.ShowDialog(this);
            formTip.Dispose();
        }

        void buttonHelpFertilityMonitor_Click(object sender, EventArgs e)
        {
            TipForm formTip = new TipForm(ResManager.GetString("String_Tip_FertilityMonitors"), ResManager.GetString("String_Link_FertilityMonitors"), ResManager.GetString("String_LinkText_FertilityMonitors"));
            formTip.ShowDialog(this);
            formTip.Dispose();
        }

        /// <summary>
        /// The one-argument TipForm is used for tips that carry no link.
        /// </summary>
        void buttonHelpTime_Click(object sender, EventArgs e)
        {
            TipForm formTip = new TipForm(ResManager.GetString("String_Tip_Time"));
            formTip.ShowDialog(this);
            formTip.Dispose();
        }

        /// <summary>
        /// Shows the String_Tip_OvuPain tip.
        /// </summary>
        void button1_Click(object sender, EventArgs e)
        {
            TipForm formTip = new TipForm(ResManager.GetString("String_Tip_OvuPain") );
            formTip.ShowDialog(this);
            formTip.Dispose();
        }

        /// <summary>
        /// Shows the String_Tip_PeriodSpotting tip.
        /// </summary>
        void button2_Click(object sender, EventArgs e)
        {
            TipForm formTip = new TipForm(ResManager.GetString("String_Tip_PeriodSpotting"));
            formTip.ShowDialog(this);
            formTip.Dispose();
        }

        void buttonHelpCervicalFluid_Click(object sender, EventArgs e)
        {
            TipForm formTip = new TipForm(ResManager.GetString("String_Tip_CervicalFluid"), ResManager.GetString("String_Link_CervicalFluid"), ResManager.GetString("String_LinkText_CervicalFluid"));
            formTip.ShowDialog(this);
            formTip.Dispose();
        }

        void buttonVaginalSensation_Click(object sender, EventArgs e)
        {
            TipForm formTip = new TipForm(ResManager.GetString("String_Tip_VaginalSensation"));
            formTip.ShowDialog(this);
            formTip.Dispose();
        }

        /// <summary>
        /// Shows the String_Tip_CervixState tip.
        /// </summary>
        void button3_Click(object sender, EventArgs e)
        {
            TipForm formTip = new TipForm(ResManager.GetString("String_Tip_CervixState"));
            formTip.ShowDialog(this);
            formTip.Dispose();
        }

        /// <summary>
        /// Shows the String_Tip_OPK tip.
        /// </summary>
        void button4_Click(object sender, EventArgs e)
        {
            TipForm formTip = new TipForm(ResManager.GetString("String_Tip_OPK"));
            formTip.ShowDialog(this);
            formTip.Dispose();
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, while base.Dispose
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control, applies layout and text from the form's own resources through
        /// ComponentResourceManager, and wires the event handlers. The constructor later replaces
        /// several label and check box texts with strings from ManualRes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DailyInfoDlg));
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.comboBoxCervicalFluid = new System.Windows.Forms.ComboBox();
            this.textBoxTemp = new System.Windows.Forms.TextBox();
            this.comboBoxCervixState = new System.Windows.Forms.ComboBox();
            this.labelTime = new System.Windows.Forms.Label();
            this.labelTemperature = new System.Windows.Forms.Label();
            this.labelCervicalFluid = new System.Windows.Forms.Label();
            this.labelCervixState = new System.Windows.Forms.Label();
            this.checkBoxOvulatoryPain = new System.Windows.Forms.CheckBox();
            this.comboBoxVaginalSensation = new System.Windows.Forms.ComboBox();
            this.labelVaginalSensation = new System.Windows.Forms.Label();
            this.labelPregnancyTest = new System.Windows.Forms.Label();
            this.comboBoxPregnancyTest = new System.Windows.Forms.ComboBox();
            this.labelOPK = new System.Windows.Forms.Label();
            this.comboBoxOPK = new System.Windows.Forms.ComboBox();
            this.numericUpDownTime = new System.Windows.Forms.NumericUpDown();
            this.textBoxTime = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxTravel = new System.Windows.Forms.CheckBox();
            this.checkBoxStress = new System.Windows.Forms.CheckBox();
            this.checkBoxIllness = new System.Windows.Forms.CheckBox();
            this.labelComments = new System.Windows.Forms.Label();
            this.textBoxComments = new System.Windows.Forms.TextBox();
            this.labelPeriod = new System.Windows.Forms.Label();
            this.comboBoxPeriod = new System.Windows.Forms.ComboBox();
            this.labelIntercourse = new System.Windows.Forms.Label();
            this.comboBoxIntercourse = new System.Windows.Forms.ComboBox();
            this.buttonHelpTemperature = new System.Windows.Forms.Button();
            this.labelFertilityMonitor = new System.Windows.Forms.Label();
            this.comboBoxFertilityMonitor = new System.Windows.Forms.ComboBox();
            this.buttonHelpPregnancy = new System.Windows.Forms.Button();
            this.buttonHelpFertilityMonitor = new System.Windows.Forms.Button();
            this.buttonHelpTime = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.buttonHelpCervicalFluid = new System.Windows.Forms.Button();
            this.buttonVaginalSensation = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTime)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.AccessibleDescription = null;
            this.buttonOk.AccessibleName = null;
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.BackgroundImage = null;
            this.buttonOk.Font = null;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleDescription = null;
            this.buttonCancel.AccessibleName = null;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackgroundImage = null;
            this.buttonCancel.Font = null;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // comboBoxCervicalFluid
            // 
            this.comboBoxCervicalFluid.AccessibleDescription = null;
            this.comboBoxCervicalFluid.AccessibleName = null;
            resources.ApplyResources(this.comboBoxCervicalFluid, "comboBoxCervicalFluid");
            this.comboBoxCervicalFluid.BackgroundImage = null;
            this.comboBoxCervicalFluid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCervicalFluid.FormattingEnabled = true;
            this.comboBoxCervicalFluid.Name = "comboBoxCervicalFluid";
            // 
            // textBoxTemp
            // 
            this.textBoxTemp.AccessibleDescription = null;
            this.textBoxTemp.AccessibleName = null;
            resources.ApplyResources(this.textBoxTemp, "textBoxTemp");
            this.textBoxTemp.BackgroundImage = null;
            this.textBoxTemp.Name = "textBoxTemp";
            this.textBoxTemp.TextChanged += new System.EventHandler(this.textBoxTemp_TextChanged);
            this.textBoxTemp.Leave += new System.EventHandler(this.textBoxTemp_Leave);
            // 
            // comboBoxCervixState
            // 
            this.comboBoxCervixState.AccessibleDescription = null;
            this.comboBoxCervixState.AccessibleName = null;
            resources.ApplyResources(this.comboBoxCervixState, "comboBoxCervixState");
            this.comboBoxCervixState.BackgroundImage = null;
            this.comboBoxCervixState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCervixState.FormattingEnabled = true;
            this.comboBoxCervixState.Name = "comboBoxCervixState";
            // 
            // labelTime
            // 
            this.labelTime.AccessibleDescription = null;
            this.labelTime.AccessibleName = null;
            resources.ApplyResources(this.labelTime, "labelTime");
            this.labelTime.Name = "labelTime";
            // 
            // labelTemperature
            // 
            this.labelTemperature.AccessibleDescription = null;
            this.labelTemperature.AccessibleName = null;
            resources.ApplyResources(this.labelTemperature, "labelTemperature");
            this.labelTemperature.Name = "labelTemperature";
            // 
            // labelCervicalFluid
            // 
            this.labelCervicalFluid.AccessibleDescription = null;
            this.labelCervicalFluid.AccessibleName = null;
            resources.ApplyResources(this.labelCervicalFluid, "labelCervicalFluid");
            this.labelCervicalFluid.Name = "labelCervicalFluid";
            // 
            // labelCervixState
            // 
            this.labelCervixState.AccessibleDescription = null;
            this.labelCervixState.AccessibleName = null;
            resources.ApplyResources(this.labelCervixState, "labelCervixState");
            this.labelCervixState.Name = "labelCervixState";
            // 
            // checkBoxOvulatoryPain
            // 
            this.checkBoxOvulatoryPain.AccessibleDescription = null;
            this.checkBoxOvulatoryPain.AccessibleName = null;
            resources.ApplyResources(this.checkBoxOvulatoryPain, "checkBoxOvulatoryPain");
            this.checkBoxOvulatoryPain.BackgroundImage = null;
            this.checkBoxOvulatoryPain.Name = "checkBoxOvulatoryPain";
            this.checkBoxOvulatoryPain.UseVisualStyleBackColor = true;
            // 
            // comboBoxVaginalSensation
            // 
            this.comboBoxVaginalSensation.AccessibleDescription = null;
            this.comboBoxVaginalSensation.AccessibleName = null;
            resources.ApplyResources(this.comboBoxVaginalSensation, "comboBoxVaginalSensation");
            this.comboBoxVaginalSensation.BackgroundImage = null;
            this.comboBoxVaginalSensation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVaginalSensation.FormattingEnabled = true;
            this.comboBoxVaginalSensation.Name = "comboBoxVaginalSensation";
            // 
            // labelVaginalSensation
            // 
            this.labelVaginalSensation.AccessibleDescription = null;
            this.labelVaginalSensation.AccessibleName = null;
            resources.ApplyResources(this.labelVaginalSensation, "labelVaginalSensation");
            this.labelVaginalSensation.Name = "labelVaginalSensation";
            // 
            // labelPregnancyTest
            // 
            this.labelPregnancyTest.AccessibleDescription = null;
            this.labelPregnancyTest.AccessibleName = null;
            resources.ApplyResources(this.labelPregnancyTest, "labelPregnancyTest");
            this.labelPregnancyTest.Name = "labelPregnancyTest";
            // 
            // comboBoxPregnancyTest
            // 
            this.comboBoxPregnancyTest.AccessibleDescription = null;
            this.comboBoxPregnancyTest.AccessibleName = null;
            resources.ApplyResources(this.comboBoxPregnancyTest, "comboBoxPregnancyTest");
            this.comboBoxPregnancyTest.BackgroundImage = null;
            this.comboBoxPregnancyTest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPregnancyTest.FormattingEnabled = true;
            this.comboBoxPregnancyTest.Name = "comboBoxPregnancyTest";
            // 
            // labelOPK
            // 
            this.labelOPK.AccessibleDescription = null;
            this.labelOPK.AccessibleName = null;
            resources.ApplyResources(this.labelOPK, "labelOPK");
            this.labelOPK.Name = "labelOPK";
            // 
            // comboBoxOPK
            // 
            this.comboBoxOPK.AccessibleDescription = null;
            this.comboBoxOPK.AccessibleName = null;
            resources.ApplyResources(this.comboBoxOPK, "comboBoxOPK");
            this.comboBoxOPK.BackgroundImage = null;
            this.comboBoxOPK.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOPK.FormattingEnabled = true;
            this.comboBoxOPK.Name = "comboBoxOPK";
            // 
            // numericUpDownTime
            // 
            this.numericUpDownTime.AccessibleDescription = null;
            this.numericUpDownTime.AccessibleName = null;
            resources.ApplyResources(this.numericUpDownTime, "numericUpDownTime");
            this.numericUpDownTime.Font = null;
            this.numericUpDownTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            393216});
            this.numericUpDownTime.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericUpDownTime.Minimum = new decimal(new int[] {
            10000000,
            0,
            0,
            -2147483648});
            this.numericUpDownTime.Name = "numericUpDownTime";
            this.numericUpDownTime.ValueChanged += new System.EventHandler(this.numericUpDownTime_ValueChanged);
            // 
            // textBoxTime
            // 
            this.textBoxTime.AccessibleDescription = null;
            this.textBoxTime.AccessibleName = null;
            resources.ApplyResources(this.textBoxTime, "textBoxTime");
            this.textBoxTime.BackgroundImage = null;
            this.textBoxTime.Name = "textBoxTime";
            this.textBoxTime.TextChanged += new System.EventHandler(this.textBoxTime_TextChanged);
            this.textBoxTime.Leave += new System.EventHandler(this.textBoxTime_Leave);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.checkBoxTravel);
            this.groupBox1.Controls.Add(this.checkBoxStress);
            this.groupBox1.Controls.Add(this.checkBoxIllness);
            this.groupBox1.Controls.Add(this.labelComments);
            this.groupBox1.Controls.Add(this.textBoxComments);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkBoxTravel
            // 
            this.checkBoxTravel.AccessibleDescription = null;
            this.checkBoxTravel.AccessibleName = null;
            resources.ApplyResources(this.checkBoxTravel, "checkBoxTravel");
            this.checkBoxTravel.BackgroundImage = null;
            this.checkBoxTravel.Font = null;
            this.checkBoxTravel.Name = "checkBoxTravel";
            this.checkBoxTravel.UseVisualStyleBackColor = true;
            // 
            // checkBoxStress
            // 
            this.checkBoxStress.AccessibleDescription = null;
            this.checkBoxStress.AccessibleName = null;
            resources.ApplyResources(this.checkBoxStress, "checkBoxStress");
            this.checkBoxStress.BackgroundImage = null;
            this.checkBoxStress.Font = null;
            this.checkBoxStress.Name = "checkBoxStress";
            this.checkBoxStress.UseVisualStyleBackColor = true;
            // 
            // checkBoxIllness
            // 
            this.checkBoxIllness.AccessibleDescription = null;
            this.checkBoxIllness.AccessibleName = null;
            resources.ApplyResources(this.checkBoxIllness, "checkBoxIllness");
            this.checkBoxIllness.BackgroundImage = null;
            this.checkBoxIllness.Font = null;
            this.checkBoxIllness.Name = "checkBoxIllness";
            this.checkBoxIllness.UseVisualStyleBackColor = true;
            // 
            // labelComments
            // 
            this.labelComments.AccessibleDescription = null;
            this.labelComments.AccessibleName = null;
            resources.ApplyResources(this.labelComments, "labelComments");
            this.labelComments.Name = "labelComments";
            // 
            // textBoxComments
            // 
            this.textBoxComments.AccessibleDescription = null;
            this.textBoxComments.AccessibleName = null;
            resources.ApplyResources(this.textBoxComments, "textBoxComments");
            this.textBoxComments.BackgroundImage = null;
            this.textBoxComments.Name = "textBoxComments";
            // 
            // labelPeriod
            // 
            this.labelPeriod.AccessibleDescription = null;
            this.labelPeriod.AccessibleName = null;
            resources.ApplyResources(this.labelPeriod, "labelPeriod");
            this.labelPeriod.Name = "labelPeriod";
            // 
            // comboBoxPeriod
            // 
            this.comboBoxPeriod.AccessibleDescription = null;
            this.comboBoxPeriod.AccessibleName = null;
            resources.ApplyResources(this.comboBoxPeriod, "comboBoxPeriod");
            this.comboBoxPeriod.BackgroundImage = null;
            this.comboBoxPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPeriod.FormattingEnabled = true;
            this.comboBoxPeriod.Name = "comboBoxPeriod";
            // 
            // labelIntercourse
            // 
            this.labelIntercourse.AccessibleDescription = null;
            this.labelIntercourse.AccessibleName = null;
            resources.ApplyResources(this.labelIntercourse, "labelIntercourse");
            this.labelIntercourse.Name = "labelIntercourse";
            // 
            // comboBoxIntercourse
            // 
            this.comboBoxIntercourse.AccessibleDescription = null;
            this.comboBoxIntercourse.AccessibleName = null;
            resources.ApplyResources(this.comboBoxIntercourse, "comboBoxIntercourse");
            this.comboBoxIntercourse.BackgroundImage = null;
            this.comboBoxIntercourse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIntercourse.FormattingEnabled = true;
            this.comboBoxIntercourse.Name = "comboBoxIntercourse";
            // 
            // buttonHelpTemperature
            // 
            this.buttonHelpTemperature.AccessibleDescription = null;
            this.buttonHelpTemperature.AccessibleName = null;
            resources.ApplyResources(this.buttonHelpTemperature, "buttonHelpTemperature");
            this.buttonHelpTemperature.Font = null;
            this.buttonHelpTemperature.Name = "buttonHelpTemperature";
            this.buttonHelpTemperature.UseVisualStyleBackColor = true;
            this.buttonHelpTemperature.Click += new System.EventHandler(this.buttonHelpTemperature_Click);
            // 
            // labelFertilityMonitor
            // 
            this.labelFertilityMonitor.AccessibleDescription = null;
            this.labelFertilityMonitor.AccessibleName = null;
            resources.ApplyResources(this.labelFertilityMonitor, "labelFertilityMonitor");
            this.labelFertilityMonitor.Name = "labelFertilityMonitor";
            // 
            // comboBoxFertilityMonitor
            // 
            this.comboBoxFertilityMonitor.AccessibleDescription = null;
            this.comboBoxFertilityMonitor.AccessibleName = null;
            resources.ApplyResources(this.comboBoxFertilityMonitor, "comboBoxFertilityMonitor");
            this.comboBoxFertilityMonitor.BackgroundImage = null;
            this.comboBoxFertilityMonitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFertilityMonitor.FormattingEnabled = true;
            this.comboBoxFertilityMonitor.Name = "comboBoxFertilityMonitor";
            // 
            // buttonHelpPregnancy
            // 
            this.buttonHelpPregnancy.AccessibleDescription = null;
            this.buttonHelpPregnancy.AccessibleName = null;
            resources.ApplyResources(this.buttonHelpPregnancy, "buttonHelpPregnancy");
            this.buttonHelpPregnancy.Font = null;
            this.buttonHelpPregnancy.Name = "buttonHelpPregnancy";
            this.buttonHelpPregnancy.UseVisualStyleBackColor = true;
            this.buttonHelpPregnancy.Click += new System.EventHandler(this.buttonHelpPregnancy_Click);
            // 
            // buttonHelpFertilityMonitor
            // 
            this.buttonHelpFertilityMonitor.AccessibleDescription = null;
            this.buttonHelpFertilityMonitor.AccessibleName = null;
            resources.ApplyResources(this.buttonHelpFertilityMonitor, "buttonHelpFertilityMonitor");
            this.buttonHelpFertilityMonitor.Font = null;
            this.buttonHelpFertilityMonitor.Name = "buttonHelpFertilityMonitor";
            this.buttonHelpFertilityMonitor.UseVisualStyleBackColor = true;
            this.buttonHelpFertilityMonitor.Click += new System.EventHandler(this.buttonHelpFertilityMonitor_Click);
            // 
            // buttonHelpTime
            // 
            this.buttonHelpTime.AccessibleDescription = null;
            this.buttonHelpTime.AccessibleName = null;
            resources.ApplyResources(this.buttonHelpTime, "buttonHelpTime");
            this.buttonHelpTime.Font = null;
            this.buttonHelpTime.Name = "buttonHelpTime";
            this.buttonHelpTime.UseVisualStyleBackColor = true;
            this.buttonHelpTime.Click += new System.EventHandler(this.buttonHelpTime_Click);
            // 
            // button1
            // 
            this.button1.AccessibleDescription = null;
            this.button1.AccessibleName = null;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Font = null;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.AccessibleDescription = null;
            this.button2.AccessibleName = null;
            resources.ApplyResources(this.button2, "button2");
            this.button2.Font = null;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // buttonHelpCervicalFluid
            // 
            this.buttonHelpCervicalFluid.AccessibleDescription = null;
            this.buttonHelpCervicalFluid.AccessibleName = null;
            resources.ApplyResources(this.buttonHelpCervicalFluid, "buttonHelpCervicalFluid");
            this.buttonHelpCervicalFluid.Font = null;
            this.buttonHelpCervicalFluid.Name = "buttonHelpCervicalFluid";
            this.buttonHelpCervicalFluid.UseVisualStyleBackColor = true;
            this.buttonHelpCervicalFluid.Click += new System.EventHandler(this.buttonHelpCervicalFluid_Click);
            // 
            // buttonVaginalSensation
            // 
            this.buttonVaginalSensation.AccessibleDescription = null;
            this.buttonVaginalSensation.AccessibleName = null;
            resources.ApplyResources(this.buttonVaginalSensation, "buttonVaginalSensation");
            this.buttonVaginalSensation.Font = null;
            this.buttonVaginalSensation.Name = "buttonVaginalSensation";
            this.buttonVaginalSensation.UseVisualStyleBackColor = true;
            this.buttonVaginalSensation.Click += new System.EventHandler(this.buttonVaginalSensation_Click);
            // 
            // button3
            // 
            this.button3.AccessibleDescription = null;
            this.button3.AccessibleName = null;
            resources.ApplyResources(this.button3, "button3");
            this.button3.Font = null;
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.AccessibleDescription = null;
            this.button4.AccessibleName = null;
            resources.ApplyResources(this.button4, "button4");
            this.button4.Font = null;
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // DailyInfoDlg
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.buttonVaginalSensation);
            this.Controls.Add(this.buttonHelpCervicalFluid);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.buttonHelpTime);
            this.Controls.Add(this.buttonHelpFertilityMonitor);
            this.Controls.Add(this.buttonHelpPregnancy);
            this.Controls.Add(this.labelFertilityMonitor);
            this.Controls.Add(this.comboBoxFertilityMonitor);
            this.Controls.Add(this.buttonHelpTemperature);
            this.Controls.Add(this.labelIntercourse);
            this.Controls.Add(this.comboBoxIntercourse);
            this.Controls.Add(this.labelPeriod);
            this.Controls.Add(this.comboBoxPeriod);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBoxTime);
            this.Controls.Add(this.numericUpDownTime);
            this.Controls.Add(this.labelOPK);
            this.Controls.Add(this.comboBoxOPK);
            this.Controls.Add(this.labelPregnancyTest);
            this.Controls.Add(this.comboBoxPregnancyTest);
            this.Controls.Add(this.labelVaginalSensation);
            this.Controls.Add(this.comboBoxVaginalSensation);
            this.Controls.Add(this.checkBoxOvulatoryPain);
            this.Controls.Add(this.labelCervixState);
            this.Controls.Add(this.labelCervicalFluid);
            this.Controls.Add(this.labelTemperature);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.comboBoxCervixState);
            this.Controls.Add(this.textBoxTemp);
            this.Controls.Add(this.comboBoxCervicalFluid);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DailyInfoDlg";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DailyInfoDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTime)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        // Code For User Control
        private Button buttonOk;
        private Button buttonCancel;
        private ComboBox comboBoxCervicalFluid;
        private TextBox textBoxTemp;
        private ComboBox comboBoxCervixState;
        private Label labelTime;
        private Label labelTemperature;
        private Label labelCervicalFluid;
        private Label labelCervixState;
        private CheckBox checkBoxOvulatoryPain;
        private ComboBox comboBoxVaginalSensation;
        private Label labelVaginalSensation;
        private Label labelPregnancyTest;
        private ComboBox comboBoxPregnancyTest;
        private Label labelOPK;
        private ComboBox comboBoxOPK;
        /// <summary>
        /// Its value carries no meaning beyond the direction of a change, which
        /// numericUpDownTime_ValueChanged turns into one-minute steps.
        /// </summary>
        private NumericUpDown numericUpDownTime;
        private TextBox textBoxTime;
        private GroupBox groupBox1;
        private CheckBox checkBoxIllness;
        private Label labelComments;
        private TextBox textBoxComments;
        private CheckBox checkBoxTravel;
        private CheckBox checkBoxStress;
        private Label labelPeriod;
        private ComboBox comboBoxPeriod;
        private Label labelIntercourse;
        private ComboBox comboBoxIntercourse;
        private Button buttonHelpTemperature;
        private Label labelFertilityMonitor;
        private ComboBox comboBoxFertilityMonitor;
        private Button buttonHelpPregnancy;
        private Button buttonHelpFertilityMonitor;
        private Button buttonHelpTime;
        private Button button1;
        private Button button2;
        private Button buttonHelpCervicalFluid;
        private Button buttonVaginalSensation;
        private Button button3;
        private Button button4;
    }
}
