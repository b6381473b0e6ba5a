/*
 * Drives the daily entry dialog on one record at 7:15 holding 36.5, with English units set. One
 * test fills every field and presses OK, then switches to metric and checks the record got the
 * values. One presses Cancel after edits and checks nothing changed. One checks that an unreadable
 * temperature is shown in red and is replaced by the record's own value when focus moves away.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Ovulation.Predict.Tests
{
    public class DailyInfoDlgTests
    {
        static UserDailyData Record()
        {
            // English units, so the dialog shows and takes temperatures in °F.
            Config.Instance.UnitsSystem = enUnits.English;
            UserDailyData data = new UserDailyData(new DateTime(2026, 3, 2, 7, 15, 0));
            // Set while English units are in force, yet the cancel test reads it back as 36.5
            // under metric.
            data.Temperature = 36.5;
            return data;
        }

        [Fact]
        public void OkStoresTheEnteredValuesOnTheRecordsOwnDate()
        {
            UserDailyData data = Record();
            using (DailyInfoDlg dlg = new DailyInfoDlg(data))
            {
                dlg.Show();
                TestUtil.Find<TextBox>(dlg, "textBoxTemp").Text = (98.6).ToString("F2");
                // The date part is ignored: the record is expected to keep its own day with the
                // new time of 8:30.
                TestUtil.Find<TextBox>(dlg, "textBoxTime").Text = new DateTime(2000, 1, 1, 8, 30, 0).ToShortTimeString();
                TestUtil.Select(TestUtil.Find<ComboBox>(dlg, "comboBoxCervicalFluid"), enCervicalFluid.Eggwhite);
                TestUtil.Select(TestUtil.Find<ComboBox>(dlg, "comboBoxPeriod"), enPeriod.Spotting);
                TestUtil.Select(TestUtil.Find<ComboBox>(dlg, "comboBoxOPK"), enOPK.Positive);
                TestUtil.Find<CheckBox>(dlg, "checkBoxIllness").Checked = true;
                TestUtil.Find<CheckBox>(dlg, "checkBoxOvulatoryPain").Checked = true;
                TestUtil.Find<TextBox>(dlg, "textBoxComments").Text = "cold";
                TestUtil.Find<Button>(dlg, "buttonOk").PerformClick();

                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
            // Entered in °F, stored in °C: 98.6 °F is 37 °C.
            Config.Instance.UnitsSystem = enUnits.Metric;
            // Read under metric units: (98.6 − 32) × 5 / 9 = 37.
            Assert.Equal(37.0, data.Temperature, 6);
            Assert.Equal(new DateTime(2026, 3, 2, 8, 30, 0), data.Time);
            Assert.Equal(enCervicalFluid.Eggwhite, data.CervicalFluid);
            Assert.Equal(enPeriod.Spotting, data.Period);
            Assert.Equal(enOPK.Positive, data.OPK);
            Assert.True(data.Illness);
            Assert.True(data.OvulatoryPain);
            // Stress was left unchecked, so it stays false.
            Assert.False(data.Stress);
            Assert.Equal("cold", data.Comments);
        }

        [Fact]
        public void CancelLeavesTheRecordAsItWas()
        {
            UserDailyData data = Record();
            using (DailyInfoDlg dlg = new DailyInfoDlg(data))
            {
                dlg.Show();
                TestUtil.Find<TextBox>(dlg, "textBoxTemp").Text = (99.5).ToString("F2");
                TestUtil.Find<CheckBox>(dlg, "checkBoxStress").Checked = true;
                // Cancel after edits must write none of them back, the time included.
                TestUtil.Find<Button>(dlg, "buttonCancel").PerformClick();
            }
            Config.Instance.UnitsSystem = enUnits.Metric;
            Assert.Equal(36.5, data.Temperature, 6);
            Assert.False(data.Stress);
            Assert.Equal(new DateTime(2026, 3, 2, 7, 15, 0), data.Time);
        }

        [Fact]
        public void UnreadableTemperatureTurnsRedAndLeavingRestoresTheRecordsValue()
        {
            UserDailyData data = Record();
            using (DailyInfoDlg dlg = new DailyInfoDlg(data))
            {
                dlg.Show();
                TextBox temp = TestUtil.Find<TextBox>(dlg, "textBoxTemp");
                // The box is made active first, so that moving focus away afterwards counts as
                // leaving it.
                dlg.ActiveControl = temp;
                temp.Text = "9x";
                Assert.Equal(Color.Red, temp.ForeColor);

                dlg.ActiveControl = TestUtil.Find<TextBox>(dlg, "textBoxComments");
                // Leaving the box replaces the bad text with the record's Temperature in F2 format
                // and clears the red.
                Assert.Equal(data.Temperature.ToString("F2"), temp.Text);
                Assert.NotEqual(Color.Red, temp.ForeColor);
            }
        }
    }
}
