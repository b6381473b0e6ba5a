#region Using directives

using Ovulation.Predict.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;

#endregion


namespace Ovulation.Predict
{
	/// <summary>
	/// The class implements the form for displaying the chart.
	/// </summary>
	public class ChartForm : Form
    {
        #region Class members

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Panel on which the chart bitmap is painted.
        /// </summary>
        private Panel panelChart;

        /// <summary>
        /// Main menu strip of the form.
        /// </summary>
        private MenuStrip menuStrip1;

        /// <summary>
        /// Printing menu.
        /// </summary>
        private ToolStripMenuItem printingToolStripMenuItem;

        /// <summary>
        /// Page setup menu item.
        /// </summary>
        private ToolStripMenuItem pageSetupToolStripMenuItem;

        /// <summary>
        /// Print menu item.
        /// </summary>
        private ToolStripMenuItem printToolStripMenuItem;

        /// <summary>
        /// Print preview menu item.
        /// </summary>
        private ToolStripMenuItem printPreviewToolStripMenuItem;

        /// <summary>
        /// Page setup dialog.
        /// </summary>
        private PageSetupDialog pageSetupDialog1;

        /// <summary>
        /// Print dialog.
        /// </summary>
        private PrintDialog printDialog1;

        /// <summary>
        /// Document used for printing the chart.
        /// </summary>
        private PrintDocument printDocument1;

        /// <summary>
        /// Print preview dialog.
        /// </summary>
        private PrintPreviewDialog printPreviewDialog1;

        /// <summary>
        /// Combo box for selecting the cycle.
        /// </summary>
        private ToolStripComboBox toolStripComboBoxCycle;

        /// <summary>
        /// Fertility phases menu item.
        /// </summary>
        private ToolStripMenuItem FertilitytoolStripMenuItem;

        /// <summary>
        /// Save as menu item.
        /// </summary>
        private ToolStripMenuItem saveAsToolStripMenuItem;

        /// <summary>
        /// Coverline menu item.
        /// </summary>
        private ToolStripMenuItem CoverlineToolStripMenuItem;

        /// <summary>
        /// Luteal phase tip menu item.
        /// </summary>
        private ToolStripMenuItem lutealPhaseToolStripMenuItem;

        /// <summary>
        /// Ovulation day menu item.
        /// </summary>
        private ToolStripMenuItem ovulationDayToolStripMenuItem;
        #endregion

        #region Drawing variables

        /// <summary>
        /// Currently selected cycle.
        /// </summary>
        private Cycle m_SelectedCycle = null;

        /// <summary>
        /// Offline bitmap holding the drawn chart.
        /// </summary>
        private Bitmap m_Bitmap;

        /// <summary>
        /// Chart of the selected cycle.
        /// </summary>
        private Chart m_Chart;
        #endregion

        #region Construct/destruct
        /// <summary>
        /// Constructor for the form.
        /// </summary>
        public ChartForm(UserData userdata)
        {
            // InitializeComponent must run before anything else here, because the form's controls
            // are created there and the event handlers later rely on them.
            InitializeComponent();

            m_vCycles = userdata.Cycles;
            // The newest cycle, the last one in the user's list, is selected when the form opens.
            // The list must hold at least one cycle, or indexing at Count - 1 throws.
            m_SelectedCycle = m_vCycles[m_vCycles.Count - 1];
            // The cycle's own stored coverline and ovulation settings are passed back in, so both
            // are reset from them before any chart is built.
            m_SelectedCycle.ResetCoverline(m_SelectedCycle.CoverlineCalculation, m_SelectedCycle.CoverlineTemperature);
            m_SelectedCycle.ResetOvu(m_SelectedCycle.OvuCalculation, m_SelectedCycle.OvuCycleDay);
        }

        /// <summary>
        /// Disposes the resources used by the form.
        /// </summary>
        /// <param name="disposing">If true, disposes all resources</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Form implementation

        /// <summary>
        /// Form load event handler.
        /// </summary>
        private void ChartForm_Load(object sender, EventArgs e)
        {
            // Fill list of cycles to combo box in the toolstrip
            foreach (Cycle cycle in m_vCycles)
            {
                // The combo box holds the Cycle objects themselves. Each entry's text comes from
                // the cycle's ToString, and the selected item can be cast straight back to Cycle.
                toolStripComboBoxCycle.Items.Add(cycle);
            }
            // Setting SelectedItem raises SelectedIndexChanged, which builds m_Chart and m_Bitmap.
            // Painting, printing and saving all depend on that having happened first.
            toolStripComboBoxCycle.SelectedItem = m_SelectedCycle;

            // Default page
            pageSetupDialog1.PageSettings.Margins = new Margins(0, 0, 0, 0);
        }
        #endregion

        #region Drawing

        /// <summary>
        /// Creates offline bitmap graphics for chart.
        /// </summary>
        void CreateBitmapChart()
        {
            // Create small bitmap first to obtain the chart size
            var bitmap = new Bitmap(1, 1);
            // This first pass draws into a 1x1 bitmap only so the chart can work out its Width and
            // Height. The pixels are thrown away.
            using (var g = Graphics.FromImage(bitmap))
            {
                m_Chart.DrawChart(g);
            }
            bitmap.Dispose();

            // Create bitmapped graphics and do the actual drawing
            if (m_Bitmap != null)
                m_Bitmap.Dispose();
            m_Bitmap = new Bitmap(m_Chart.Width+1, m_Chart.Height+1);

            // The chart is drawn a second time at full size. The extra pixel on each side keeps
            // the right and bottom edge lines inside the bitmap.
            using (var g = Graphics.FromImage(m_Bitmap))
            {
                // Draw the bitmap
                g.Clear(Color.White);
                m_Chart.DrawChart(g);
                // Sync flush makes sure all drawing is finished before the bitmap is painted,
                // printed or saved.
                g.Flush(System.Drawing.Drawing2D.FlushIntention.Sync);
            }

            // Set client area size
            panelChart.Height = m_Chart.Height;
            panelChart.Width = m_Chart.Width;
            // The window is 100 pixels wider than the chart and tall enough for the panel below
            // the menu strip. For example, a 600x400 chart with the panel at top 24 gives a client
            // area of 700x424.
            this.ClientSize = new Size(m_Chart.Width + 100, m_Chart.Height + panelChart.Top);
        }
        #endregion

        #region Menu event handlers



        /// <summary>
        /// Paint event for main panel, redundant but this takes care of the update for panel
        /// even if the image was changed when the main window is not active. Chartform and
        /// main form are in this way separated, and both can be alive at the same time.
        /// </summary>
        private void panelChart_Paint(object sender, PaintEventArgs e)
        {
            // The cached bitmap is copied as it is, so a repaint never redraws the chart.
            e.Graphics.DrawImage(m_Bitmap, 0, 0);
        }

        /// <summary>
        /// Printing event handler function.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Get zoom ratio and print the image
            Rectangle margins = e.MarginBounds;

            // Select zoom ratio
            float horizZoom = (float)margins.Width / m_Bitmap.Size.Width;
            // One zoom is computed per axis. For example, margin bounds of 700x1000 and a bitmap
            // of 800x500 give 0.875 horizontally and 2.0 vertically.
            float vertZoom = (float)margins.Height / m_Bitmap.Size.Height;
            // The smaller zoom is applied to both axes. This keeps the aspect ratio and fits the
            // whole chart inside the margins; in the example above, the chart is drawn at
            // 700x437.5.
            if (horizZoom < vertZoom)
            {
                e.Graphics.DrawImage(m_Bitmap, margins.X, margins.Y,
                    m_Bitmap.Size.Width * horizZoom, m_Bitmap.Size.Height * horizZoom);
            }
            else
            {
                e.Graphics.DrawImage(m_Bitmap, margins.X, margins.Y,
                    m_Bitmap.Size.Width * vertZoom, m_Bitmap.Size.Height * vertZoom);
            }
        }

        /// <summary>
        /// The function creates print preview using the print preview dialog. Chart is resized
        /// on the report so that whole chart area fits on the page.
        /// </summary>
        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing the preview with OK also sends the document to the printer. Mono's
                // preview leaves its own print controller on the document, so the one before it
                // is put back, or later prints would go to the preview. After a Print the document
                // holds the print dialog's status controller, which Mono's preview keeps instead of
                // its own, so it would print rather than show the pages: a plain one is set first.
                PrintController controller = printDocument1.PrintController;
                printDocument1.PrintController = new StandardPrintController();
                DialogResult result = printPreviewDialog1.ShowDialog(this);
                printDocument1.PrintController = controller;
                if (result == DialogResult.OK)
                {
                    printDocument1.Print();
                }
            }
            catch (Exception x)
            {
                // Any exception from the dialogs or from printing is shown as a warning rather
                // than propagating out of the handler.
                MessageBox.Show(x.Message, Application.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The function prints the results to selected printer.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = printDialog1.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    // printDialog1 shares printDocument1, so the printer chosen in the dialog is
                    // the one used here.
                    printDocument1.Print();
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, Application.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The function provides dialog for the print options.
        /// </summary>
        private void pageSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // This dialog edits printDocument1's page settings. The margins chosen here become
                // the MarginBounds used in PrintPage, and they start at zero from the load
                // handler.
                pageSetupDialog1.ShowDialog(this);
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message, Application.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Cycle has changed from toolstrip combo box.
        /// </summary>
        private void toolStripComboBoxCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Set current cycle and draw chart
            m_SelectedCycle = (Cycle)toolStripComboBoxCycle.SelectedItem;
            // The settings are reset before the new Chart is created, so the chart reflects this
            // cycle's current coverline and ovulation day.
            m_SelectedCycle.ResetCoverline(m_SelectedCycle.CoverlineCalculation, m_SelectedCycle.CoverlineTemperature);
            m_SelectedCycle.ResetOvu(m_SelectedCycle.OvuCalculation, m_SelectedCycle.OvuCycleDay);
            // Menu captions show the current calculation modes and the phase setting, so they must
            // be refreshed whenever the selected cycle changes.
            CoverlineToolStripMenuItem.Text = MainForm.ResManager.GetString("String_Coverline") + " (" + NameAttribute.GetName(m_SelectedCycle.CoverlineCalculation) + ")";
            ovulationDayToolStripMenuItem.Text = MainForm.ResManager.GetString("String_OvulationDay") + " (" + NameAttribute.GetName(m_SelectedCycle.OvuCalculation) + ")";
            FertilitytoolStripMenuItem.Text = MainForm.ResManager.GetString("String_FertilityPhases") + " ("
                + (m_SelectedCycle.ShowPhases ? MainForm.ResManager.GetString("String_Show") : MainForm.ResManager.GetString("String_DontShow")) + ")";

            // create bitmap and draw chart into it
            m_Chart = new Chart(m_SelectedCycle);
            // The bitmap can only be sized after m_Chart exists, and the panel can only be
            // repainted once the bitmap is ready.
            CreateBitmapChart();
            // Refresh repaints the panel immediately instead of waiting for the next paint
            // message.
            panelChart.Refresh();
            menuStrip1.Focus();
        }

        /// <summary>
        /// Save the chart.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "BMP files (*.bmp)|*.bmp|JPEG files (*.jpg)|*.jpg|PNG files (*.png)|*.png";
            // FilterIndex is 1-based, so 2 preselects JPEG.
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.RestoreDirectory = true;
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The image format follows the chosen filter, not the extension typed in the file
                // name.
                switch (saveFileDialog.FilterIndex)
                {
                    case 1:
                        m_Bitmap.Save(saveFileDialog.FileName, ImageFormat.Bmp);
                        break;
                    case 2:
                        m_Bitmap.Save(saveFileDialog.FileName, ImageFormat.Jpeg);
                        break;
                    case 3:
                        m_Bitmap.Save(saveFileDialog.FileName, ImageFormat.Png);
                        break;
                }
            }
            saveFileDialog.Dispose();
        }

        /// <summary>
        /// Handles the coverline setup.
        /// </summary>
        private void coverlineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var cform = new CoverlineForm(m_SelectedCycle.CoverlineCalculation, m_SelectedCycle.CoverlineTemperature);
            if (cform.ShowDialog(this) == DialogResult.OK)
            {
                // Only OK changes the cycle. Cancel leaves the coverline, caption and bitmap as
                // they were.
                m_SelectedCycle.ResetCoverline(cform.CoverLineCalculation, cform.Temperature);
                CoverlineToolStripMenuItem.Text = MainForm.ResManager.GetString("String_Coverline") + " (" + NameAttribute.GetName(m_SelectedCycle.CoverlineCalculation) + ")";
                CreateBitmapChart();
                panelChart.Refresh();
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            cform.Dispose();
        }

        /// <summary>
        /// Show or hide the phases.
        /// </summary>
        private void FertilitytoolStripMenuItem_Click(object sender, EventArgs e)
        {
            var fform = new FertilityPhases(m_SelectedCycle.ShowPhases);
            if (fform.ShowDialog(this) == DialogResult.OK)
            {
                // The change is made on the shared Cycle object from the user's data, so it stays
                // with that cycle after switching to another.
                m_SelectedCycle.ShowPhases = fform.ShowPhases;
                FertilitytoolStripMenuItem.Text = MainForm.ResManager.GetString("String_FertilityPhases") + " ("
                    + (m_SelectedCycle.ShowPhases ? MainForm.ResManager.GetString("String_Show") : MainForm.ResManager.GetString("String_DontShow")) + ")";
                CreateBitmapChart();
                panelChart.Refresh();
            }
            fform.Dispose();
        }


        /// <summary>
        /// Show tip.
        /// </summary>
        private void lutealPhaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = new TipForm(MainForm.ResManager.GetString("String_Tip_LutealPhase"));
            frm.ShowDialog(this);
            frm.Dispose();
        }


        /// <summary>
        /// Setup for ovulation cycle day.
        /// </summary>
        private void ovulationDayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var ovuform = new OvuDlg(m_SelectedCycle.OvuCalculation, m_SelectedCycle.OvuCycleDay);
            if (ovuform.ShowDialog(this) == DialogResult.OK)
            {
                m_SelectedCycle.ResetOvu(ovuform.CalculationMode, ovuform.OvuCycleDay);
                ovulationDayToolStripMenuItem.Text = MainForm.ResManager.GetString("String_OvulationDay") + " (" + NameAttribute.GetName(m_SelectedCycle.OvuCalculation) + ")";
                CreateBitmapChart();
                panelChart.Refresh();
            }
            ovuform.Dispose();
        }
        #endregion
        /// <summary>
        /// List of the user's cycles.
        /// </summary>
        private List<Cycle> m_vCycles = new List<Cycle>();
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChartForm));
            panelChart = new Panel();
            menuStrip1 = new MenuStrip();
            toolStripComboBoxCycle = new ToolStripComboBox();
            printingToolStripMenuItem = new ToolStripMenuItem();
            pageSetupToolStripMenuItem = new ToolStripMenuItem();
            printToolStripMenuItem = new ToolStripMenuItem();
            printPreviewToolStripMenuItem = new ToolStripMenuItem();
            saveAsToolStripMenuItem = new ToolStripMenuItem();
            CoverlineToolStripMenuItem = new ToolStripMenuItem();
            FertilitytoolStripMenuItem = new ToolStripMenuItem();
            ovulationDayToolStripMenuItem = new ToolStripMenuItem();
            lutealPhaseToolStripMenuItem = new ToolStripMenuItem();
            pageSetupDialog1 = new PageSetupDialog();
            printDocument1 = new PrintDocument();
            printDialog1 = new PrintDialog();
            printPreviewDialog1 = new PrintPreviewDialog();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // panelChart
            // 
            resources.ApplyResources(panelChart, "panelChart");
            panelChart.BackColor = Color.White;
            panelChart.Name = "panelChart";
            panelChart.Paint += panelChart_Paint;
            // 
            // menuStrip1
            // 
            resources.ApplyResources(menuStrip1, "menuStrip1");
            menuStrip1.Items.AddRange(new ToolStripItem[] {
            toolStripComboBoxCycle,
            printingToolStripMenuItem,
            saveAsToolStripMenuItem,
            CoverlineToolStripMenuItem,
            FertilitytoolStripMenuItem,
            ovulationDayToolStripMenuItem,
            lutealPhaseToolStripMenuItem});
            menuStrip1.Name = "menuStrip1";
            // 
            // toolStripComboBoxCycle
            // 
            resources.ApplyResources(toolStripComboBoxCycle, "toolStripComboBoxCycle");
            toolStripComboBoxCycle.DropDownStyle = ComboBoxStyle.DropDownList;
            toolStripComboBoxCycle.Name = "toolStripComboBoxCycle";
            toolStripComboBoxCycle.SelectedIndexChanged += toolStripComboBoxCycle_SelectedIndexChanged;
            // 
            // printingToolStripMenuItem
            // 
            resources.ApplyResources(printingToolStripMenuItem, "printingToolStripMenuItem");
            printingToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            pageSetupToolStripMenuItem,
            printToolStripMenuItem,
            printPreviewToolStripMenuItem});
            printingToolStripMenuItem.Image = Resources.printer;
            printingToolStripMenuItem.Name = "printingToolStripMenuItem";
            // 
            // pageSetupToolStripMenuItem
            // 
            resources.ApplyResources(pageSetupToolStripMenuItem, "pageSetupToolStripMenuItem");
            pageSetupToolStripMenuItem.Name = "pageSetupToolStripMenuItem";
            pageSetupToolStripMenuItem.Click += pageSetupToolStripMenuItem_Click;
            // 
            // printToolStripMenuItem
            // 
            resources.ApplyResources(printToolStripMenuItem, "printToolStripMenuItem");
            printToolStripMenuItem.Image = Resources.printer;
            printToolStripMenuItem.Name = "printToolStripMenuItem";
            printToolStripMenuItem.Click += printToolStripMenuItem_Click;
            // 
            // printPreviewToolStripMenuItem
            // 
            resources.ApplyResources(printPreviewToolStripMenuItem, "printPreviewToolStripMenuItem");
            printPreviewToolStripMenuItem.Image = Resources.printPreview;
            printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
            printPreviewToolStripMenuItem.Click += printPreviewToolStripMenuItem_Click;
            // 
            // saveAsToolStripMenuItem
            // 
            resources.ApplyResources(saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            saveAsToolStripMenuItem.Image = Resources.save;
            saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            saveAsToolStripMenuItem.Click += saveAsToolStripMenuItem_Click;
            // 
            // CoverlineToolStripMenuItem
            // 
            resources.ApplyResources(CoverlineToolStripMenuItem, "CoverlineToolStripMenuItem");
            CoverlineToolStripMenuItem.Image = Resources.coverline;
            CoverlineToolStripMenuItem.Name = "CoverlineToolStripMenuItem";
            CoverlineToolStripMenuItem.Click += coverlineToolStripMenuItem_Click;
            // 
            // FertilitytoolStripMenuItem
            // 
            resources.ApplyResources(FertilitytoolStripMenuItem, "FertilitytoolStripMenuItem");
            FertilitytoolStripMenuItem.Image = Resources.fertility_lines;
            FertilitytoolStripMenuItem.Name = "FertilitytoolStripMenuItem";
            FertilitytoolStripMenuItem.Click += FertilitytoolStripMenuItem_Click;
            // 
            // ovulationDayToolStripMenuItem
            // 
            resources.ApplyResources(ovulationDayToolStripMenuItem, "ovulationDayToolStripMenuItem");
            ovulationDayToolStripMenuItem.Name = "ovulationDayToolStripMenuItem";
            ovulationDayToolStripMenuItem.Click += ovulationDayToolStripMenuItem_Click;
            // 
            // lutealPhaseToolStripMenuItem
            // 
            resources.ApplyResources(lutealPhaseToolStripMenuItem, "lutealPhaseToolStripMenuItem");
            lutealPhaseToolStripMenuItem.Name = "lutealPhaseToolStripMenuItem";
            lutealPhaseToolStripMenuItem.Click += lutealPhaseToolStripMenuItem_Click;
            // 
            // pageSetupDialog1
            // 
            pageSetupDialog1.Document = printDocument1;
            // 
            // printDocument1
            // 
            printDocument1.PrintPage += printDocument1_PrintPage;
            // 
            // printDialog1
            // 
            printDialog1.Document = printDocument1;
            printDialog1.UseEXDialog = true;
            // 
            // printPreviewDialog1
            // 
            resources.ApplyResources(printPreviewDialog1, "printPreviewDialog1");
            printPreviewDialog1.Document = printDocument1;
            printPreviewDialog1.Name = "printPreviewDialog1";
            // 
            // ChartForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(panelChart);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "ChartForm";
            ShowInTaskbar = false;
            Load += ChartForm_Load;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
