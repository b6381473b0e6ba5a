/*
 * Tests chart drawing, how days are split into cycles, the coverline and ovulation calculations,
 * and the chart's small dialogs. Days builds metric user data from daily temperatures counted from
 * Start, and RiseCycle builds a typical cycle from it. The calculation tests call ResetCoverline
 * before ResetOvu and then read the results. Private fields, the chart bitmap and the interpolated
 * list, are read by reflection, so renaming them breaks these tests. Config.Instance.UnitsSystem
 * is global state shared with other test classes, and the assembly attribute in TestUtil runs
 * tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Ovulation.Predict.Tests
{
    public class ChartTests
    {
        /// <summary>
        /// A fixed first day, so every expected date is an offset from it: index i of a temperature
        /// array is Start plus i days.
        /// </summary>
        static readonly DateTime Start = new DateTime(2026, 3, 1);

        /// <summary>
        /// One day a temperature from Start on; NaN leaves the day out, and the days in
        /// periods are marked Period.
        /// </summary>
        static UserData Days(double[] temps, params int[] periods)
        {
            // The unit setting is global and other tests change it, so it is set here before the
            // Celsius values are stored.
            Config.Instance.UnitsSystem = enUnits.Metric;
            UserData ud = new UserData("test");
            for (int i = 0; i < temps.Length; i++)
            {
                // A NaN leaves no record for that day, and the gap is left for Cycles to fill.
                if (double.IsNaN(temps[i]))
                    continue;
                UserDailyData day = new UserDailyData(Start.AddDays(i));
                day.Temperature = temps[i];
                // Array.IndexOf returns -1 for an index not listed, so only listed days are
                // Period.
                day.Period = Array.IndexOf(periods, i) >= 0 ? enPeriod.Period : enPeriod.Undefined;
                ud.Data.Add(day.Time, day);
            }
            return ud;
        }

        /// <summary>
        /// Six low readings after the period day, then a rise of three and more on day 7,
        /// the fluid turning creamy on day 5 and eggwhite on day 6, and the next period on day 11.
        /// </summary>
        static Cycle RiseCycle()
        {
            // Periods at 0 and 11 give a first cycle over days 0 to 10: readings of 36.2 to 36.4
            // on days 0 to 6, then 36.7 to 36.9 on days 7 to 10.
            UserData ud = Days(new[] { 36.3, 36.2, 36.3, 36.4, 36.3, 36.2, 36.3, 36.7, 36.8, 36.8, 36.9, 36.3 }, 0, 11);
            ud.Data[Start.AddDays(5)].CervicalFluid = enCervicalFluid.Creamy;
            ud.Data[Start.AddDays(6)].CervicalFluid = enCervicalFluid.Eggwhite;
            // Only the first cycle is used; the one starting on day 11 holds a single day.
            return ud.Cycles[0];
        }

        static Bitmap ChartBitmap(ChartForm form)
        {
            // The field name and cast must match ChartForm; a renamed field makes GetField return
            // null and this call throw.
            return (Bitmap)typeof(ChartForm).GetField("m_Bitmap", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void ChartFormDrawsTheNewestCycleAndRedrawsForTheChosenOne()
        {
            // Thirty generated days, which the test expects to form two cycles.
            UserData ud = DataUtils.GenerateFakeData("test", 30);
            using (ChartForm form = new ChartForm(ud))
            {
                form.Show();
                // ToolStripComboBox is not a Control, so it is reached through the menu strip's
                // Items rather than through Find.
                ToolStripComboBox combo = (ToolStripComboBox)TestUtil.Find<MenuStrip>(form, "menuStrip1").Items["toolStripComboBoxCycle"];
                Assert.Equal(2, combo.Items.Count);
                // The newest cycle, the last item, is selected when the form opens.
                Assert.Equal(1, combo.SelectedIndex);
                Bitmap newest = ChartBitmap(form);
                Assert.NotNull(newest);

                combo.SelectedIndex = 0;
                Bitmap older = ChartBitmap(form);
                // Choosing another cycle must produce a new bitmap object, not draw into the old
                // one.
                Assert.NotSame(newest, older);
                Assert.True(older.Width > 45 * 16 && older.Height > 300);
                // The bitmap is one pixel wider and one pixel taller than the chart panel.
                Assert.Equal(older.Size, TestUtil.Find<Panel>(form, "panelChart").Size + new Size(1, 1));
            }

            // Day names of one letter, as in Japanese, are drawn whole.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Culture is per-thread state: it is saved first and restored in finally, so a failing
            // assert does not leave later tests running under ja-JP.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
            try
            {
                using (ChartForm form = new ChartForm(ud))
                {
                    form.Show();
                    Assert.NotNull(ChartBitmap(form));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void CyclesSplitAtPeriodStartsFillMissingDaysAndInterpolate()
        {
            // Periods at 1, 6 and 7; days 3 and 4 are NaN and left out, and day 0 comes before the
            // first period.
            UserData ud = Days(new[] { 36.2, 36.2, 36.4, double.NaN, double.NaN, 36.7, 36.3, 36.3, 36.5 }, 1, 6, 7);
            List<Cycle> cycles = ud.Cycles;

            // Day 0 belongs to no cycle, and the consecutive period days 6 and 7 start just one
            // cycle.
            Assert.Equal(2, cycles.Count);
            // The first cycle runs to the next period start, with the missing days filled in.
            Assert.Equal(Start.AddDays(1), cycles[0].FirstDay);
            // Six entries cover days 1 to 6, including the next period's first day, with the
            // unrecorded days 3 and 4 filled in.
            Assert.Equal(6, cycles[0].Data.Count);
            Assert.True(cycles[0].Complete);
            // A filled-in day holds no reading, so its Temperature is outside the valid range.
            Assert.False(DataUtils.InRange(cycles[0][Start.AddDays(3)].Temperature));
            // Two period days in a row start one cycle.
            Assert.Equal(3, cycles[1].Data.Count);
            // No later period start closes the second cycle.
            Assert.False(cycles[1].Complete);

            // Interpolated values are kept in a private list, which is read here by reflection.
            var interpolated = (SortedList<DateTime, UserDailyData>)typeof(Cycle)
                .GetField("m_vInterpolatedData", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cycles[0]);
            // From 36.4 on day 2 to 36.7 on day 5 is 0.3 over three steps, so days 3 and 4 get
            // 36.5 and 36.6, compared to six decimals.
            Assert.Equal(36.5, interpolated[Start.AddDays(3)].Temperature, 6);
            Assert.Equal(36.6, interpolated[Start.AddDays(4)].Temperature, 6);
            // A recorded day comes back through the cycle's indexer exactly as it was entered.
            Assert.Equal(36.4, cycles[0][Start.AddDays(2)].Temperature, 6);
        }

        [Fact]
        public void CoverlineFertileDayAndLutealPhase()
        {
            Cycle cycle = RiseCycle();
            cycle.ResetCoverline(enCalculationMode.Automatic, 0);
            // Just above the highest of the six readings before the three higher ones.
            Assert.Equal(36.45, cycle.CoverlineTemperature, 6);
            // Day 8 is expected, although day 7 (36.7) is already above 36.45.
            Assert.Equal(Start.AddDays(8), cycle.FertileDay);
            // One, and the non-period days from the fertile day on: days 8, 9 and 10.
            Assert.Equal(4, cycle.LutealPhaseLength);

            // A manual coverline: the first of two days above it after the first eight.
            cycle.ResetCoverline(enCalculationMode.Manual, 36.75);
            Assert.Equal(enCalculationMode.Manual, cycle.CoverlineCalculation);
            // Above 36.75 are day 8 (36.8), day 9 (36.8) and day 10 (36.9); day 9 is expected.
            Assert.Equal(Start.AddDays(9), cycle.FertileDay);

            // Too few days for the automatic coverline.
            // Two missing days before the rise count as the reading after them, which makes six
            // lower days before the three higher ones.
            Cycle gapCycle = Days(new[] { 36.3, 36.2, 36.3, double.NaN, double.NaN, 36.2, 36.3, 36.7, 36.8, 36.8, 36.9 }, 0).Cycles[0];
            gapCycle.ResetCoverline(enCalculationMode.Automatic, 0);
            // Days 3 and 4 take 36.2 from day 5, so days 1 to 6 read 36.2, 36.3, 36.2, 36.2, 36.2
            // and 36.3; the highest is 36.3, giving 36.35.
            Assert.Equal(36.35, gapCycle.CoverlineTemperature, 6);
            // The gaps do not move the fertile day: it is day 8, the same as in the cycle without
            // gaps.
            Assert.Equal(Start.AddDays(8), gapCycle.FertileDay);

            Cycle shortCycle = Days(new[] { 36.3, 36.2, 36.3, 36.8 }, 0).Cycles[0];
            shortCycle.ResetCoverline(enCalculationMode.Automatic, 0);
            // Four days cannot give six lower readings followed by three higher ones, so the
            // coverline stays 0.
            Assert.Equal(0, shortCycle.CoverlineTemperature);
        }

        [Fact]
        public void OvulationDayAndApproachingOvulationInEachMode()
        {
            Cycle cycle = RiseCycle();
            // The same order as the previous test: first the coverline, then the ovulation day.
            cycle.ResetCoverline(enCalculationMode.Automatic, 0);

            cycle.ResetOvu(enCalculationMode.Automatic, 0);
            // The largest rise, from day 6 to day 7.
            Assert.Equal(7, cycle.OvuCycleDay);
            var approach = new List<enOvulationApproach>();
            // Thirteen days run past the cycle's eleven, so days outside the cycle are checked
            // too.
            for (int day = 0; day < 13; day++)
                approach.Add(cycle.ApproachingOvulation(day));
            var I = enOvulationApproach.Infertile;
            // Only day 5 (Approaching) and day 6 (Peak) differ from Infertile.
            Assert.Equal(new[] { I, I, I, I, I, enOvulationApproach.Approaching, enOvulationApproach.Peak, I, I, I, I, I, I }, approach.ToArray());

            cycle.ResetOvu(enCalculationMode.Manual, 3);
            Assert.Equal(3, cycle.OvuCycleDay);
            // The cycle begins on Start, so cycle day 3 is Start plus three days.
            Assert.Equal(Start.AddDays(3), cycle.m_OvuDay);
            Assert.Equal(enOvulationApproach.Peak, cycle.ApproachingOvulation(3));
            // Two days after the manual day, the day is Infertile.
            Assert.Equal(I, cycle.ApproachingOvulation(5));

            cycle.ResetOvu(enCalculationMode.Disabled, 0);
            Assert.Equal(enCalculationMode.Disabled, cycle.OvuCalculation);
            // With the calculation disabled, every day, inside or outside the cycle, is Infertile.
            for (int day = 0; day < 13; day++)
                Assert.Equal(I, cycle.ApproachingOvulation(day));
        }

        [Fact]
        public void ChartDialogsGiveBackTheChosenValues()
        {
            // Metric units, so the 36.6 typed below is taken as Celsius.
            Config.Instance.UnitsSystem = enUnits.Metric;
            using (CoverlineForm form = new CoverlineForm(enCalculationMode.Automatic, 36.45))
            {
                form.Show();
                // In Automatic mode the temperature box starts disabled.
                Assert.False(TestUtil.Find<TextBox>(form, "textBoxTemperature").Enabled);
                TestUtil.Find<RadioButton>(form, "radioButtonManual").Checked = true;
                // ToString uses the thread's culture, so the decimal separator matches the one the
                // form reads.
                TestUtil.Find<TextBox>(form, "textBoxTemperature").Text = (36.6).ToString();
                TestUtil.Find<Button>(form, "buttonOk").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(enCalculationMode.Manual, form.CoverLineCalculation);
                Assert.Equal(36.6, form.Temperature, 6);
            }
            using (OvuDlg dlg = new OvuDlg(enCalculationMode.Automatic, 7))
            {
                dlg.Show();
                NumericUpDown day = TestUtil.Find<NumericUpDown>(dlg, "numericUpDownDay");
                // Shown as the chart's cycle day row numbers it.
                Assert.Equal(8, day.Value);
                TestUtil.Find<RadioButton>(dlg, "radioButtonManual").Checked = true;
                day.Value = 12;
                Assert.Equal(enCalculationMode.Manual, dlg.CalculationMode);
                // The box shows one more than OvuCycleDay: a day of 7 is shown as 8, and 12 typed
                // gives 11.
                Assert.Equal(11, dlg.OvuCycleDay);
            }
            using (FertilityPhases phases = new FertilityPhases(true))
            {
                phases.Show();
                TestUtil.Find<RadioButton>(phases, "radioButtonDontShow").Checked = true;
                // Choosing the don't-show option turns ShowPhases from its starting true to false.
                Assert.False(phases.ShowPhases);
            }
        }

        [Fact]
        public void CoverlineFormRefusesAManualValueThatDoesNotParse()
        {
            using (CoverlineForm form = new CoverlineForm(enCalculationMode.Manual, 36.45))
            {
                form.Show();
                TextBox box = TestUtil.Find<TextBox>(form, "textBoxTemperature");
                box.Text = "3x6";
                // The text turns red as soon as it fails to parse, before OK is pressed.
                Assert.Equal(Color.Red, box.ForeColor);

                // OK must raise a message box; DismissMessageBox closes it and reports that it
                // appeared.
                Assert.True(TestUtil.DismissMessageBox(() => TestUtil.Find<Button>(form, "buttonOk").PerformClick()));
                // DialogResult stays None and the form stays open, so the value can be corrected.
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.True(form.Visible);
                // Temperature keeps the value given to the constructor.
                Assert.Equal(36.45, form.Temperature, 6);
            }
        }
    }
}
