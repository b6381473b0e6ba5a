/*
 * The main window. It loads the user data from userdata.dat in the application base directory, or
 * starts new data under the Windows user name when the file is missing. Picking a day on the
 * calendar opens DailyInfoDlg for that date; OK stores the result and writes the file at once, and
 * the file is written again when the window closes. The Chart menu opens a modeless ChartForm on
 * the same user data once at least one cycle exists. The Units menu saves the choice to Config and
 * updates the check marks.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Windows.Forms;

#endregion


namespace Ovulation.Predict
{
	/// <summary>
	/// The main window: a calendar of the user's days and the menus that open the chart, the
	/// units and the About box. It keeps the user's data and writes it to userdata.dat.
	/// </summary>
	public class MainForm : Form
	{
		#region Class members

		/// <summary>
		/// ManualRes's own manager, under the name the chart window and its dialogs use.
		/// </summary>
		public static ResourceManager ResManager = ManualRes.ResourceManager;

		/// <summary>
		/// The data file lies beside config.xml in the application base directory.
		/// </summary>
		private static readonly string m_DataFile = AppDomain.CurrentDomain.BaseDirectory + @"userdata.dat";

		/// <summary>
		/// This is the data that every ChartForm opened from the Chart menu receives.
		/// </summary>
		private UserData m_UserData;

		private System.ComponentModel.IContainer components = null;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem chartToolStripMenuItem;
		private ToolStripMenuItem unitsToolStripMenuItem;
		private ToolStripMenuItem metricToolStripMenuItem;
		private ToolStripMenuItem englishToolStripMenuItem;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private MonthCalendar monthCalendar1;
		#endregion

		#region Construct/destruct

		public MainForm()
		{
			InitializeComponent();

			// New data takes the current Windows user name. After that, this data lives for the
			// life of the form.
			m_UserData = File.Exists(m_DataFile) ? UserData.DeserializeFromBinary(m_DataFile) : new UserData(Environment.UserName);

			this.Text = Application.ProductName;
			this.chartToolStripMenuItem.Text = ResManager.GetString("String_Chart");
			this.unitsToolStripMenuItem.Text = ResManager.GetString("String_Units");
			this.metricToolStripMenuItem.Text = NameAttribute.GetName(enUnits.Metric);
			this.englishToolStripMenuItem.Text = NameAttribute.GetName(enUnits.English);
			this.aboutToolStripMenuItem.Text = ResManager.GetString("String_About");
			// This runs after the labels are set, so the menu check marks match the saved units
			// from the start.
			CheckUnits();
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

		#region Form implementation

		private void CheckUnits()
		{
			// Both items come from the same Config value, so checking one clears the other.
			metricToolStripMenuItem.Checked = Config.Instance.UnitsSystem == enUnits.Metric;
			englishToolStripMenuItem.Checked = Config.Instance.UnitsSystem == enUnits.English;
		}

		/// <summary>
		/// Opens the chosen day; OK stores the day under its date and writes the data file.
		/// </summary>
		private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
		{
			// Date drops any time of day, so a selection at 14:30 and one at midnight both use the
			// same key in Data.
			DateTime day = e.Start.Date;
			UserDailyData data;
			if (!m_UserData.Data.TryGetValue(day, out data))
			{
				// A day with no stored entry gets a fresh object. It is added to Data only if the
				// dialog returns OK, so Cancel leaves Data unchanged for that date.
				data = new UserDailyData(day);
			}
			using (DailyInfoDlg dlg = new DailyInfoDlg(data))
			{
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					// The indexer adds a new date or replaces the old entry. The whole file is
					// then rewritten, so each confirmed change reaches the disk at once.
					m_UserData.Data[day] = dlg.Data;
					m_UserData.SerializeToBinary(m_DataFile);
				}
			}
		}

		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// This writes the file on every close, even when nothing changed since the last save.
			m_UserData.SerializeToBinary(m_DataFile);
		}
		#endregion

		#region Menu event handlers

		/// <summary>
		/// The chart window is modeless, so it and the calendar can be used at the same time.
		/// </summary>
		private void chartToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<Cycle> cycles = m_UserData.Cycles;
			// With no cycles there is nothing to chart, so the user gets a message and no window
			// opens.
			if (cycles.Count == 0)
			{
				MessageBox.Show(this, ResManager.GetString("String_Error_NoPeriodDay"), Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// Each click creates a new window, and Show(this) makes this form its owner.
			new ChartForm(m_UserData).Show(this);
		}

		private void unitsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Both unit items share this handler. Any sender other than the metric item selects
			// English.
			Config.Instance.UnitsSystem = (sender == metricToolStripMenuItem) ? enUnits.Metric : enUnits.English;
			// The choice is saved at once, so the next start reads it back through Config.
			Config.Instance.Save();
			CheckUnits();
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The using block disposes the modal dialog once it closes.
			using (AboutDlg dlg = new AboutDlg())
			{
				dlg.ShowDialog(this);
			}
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// MaxSelectionCount = 1 limits the calendar to one day, which is all
		/// monthCalendar1_DateSelected handles. This method also attaches the FormClosed handler
		/// that saves the data.
		/// </summary>
		private void InitializeComponent()
		{
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.chartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.unitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.metricToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.chartToolStripMenuItem,
			this.unitsToolStripMenuItem,
			this.aboutToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(194, 24);
			this.menuStrip1.TabIndex = 0;
			// 
			// chartToolStripMenuItem
			// 
			this.chartToolStripMenuItem.Name = "chartToolStripMenuItem";
			this.chartToolStripMenuItem.Click += new System.EventHandler(this.chartToolStripMenuItem_Click);
			// 
			// unitsToolStripMenuItem
			// 
			this.unitsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.metricToolStripMenuItem,
			this.englishToolStripMenuItem});
			this.unitsToolStripMenuItem.Name = "unitsToolStripMenuItem";
			// 
			// metricToolStripMenuItem
			// 
			this.metricToolStripMenuItem.Name = "metricToolStripMenuItem";
			this.metricToolStripMenuItem.Click += new System.EventHandler(this.unitsToolStripMenuItem_Click);
			// 
			// englishToolStripMenuItem
			// 
			this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
			this.englishToolStripMenuItem.Click += new System.EventHandler(this.unitsToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// monthCalendar1
			// 
			this.monthCalendar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.monthCalendar1.Location = new System.Drawing.Point(12, 36);
			this.monthCalendar1.MaxSelectionCount = 1;
			this.monthCalendar1.Name = "monthCalendar1";
			this.monthCalendar1.TabIndex = 1;
			this.monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateSelected);
			// 
			// MainForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(194, 182);
			this.Controls.Add(this.monthCalendar1);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
