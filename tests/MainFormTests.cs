/*
 * Tests saving and loading of the user data file. One test writes generated data with a manual
 * ovulation day to userdata.dat in the base directory, lets MainForm load it, and deletes the file
 * while the form is open. It then checks that the file written on close holds the same data. The
 * other test checks that a binary file holding any other type fails to load with
 * SerializationException.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace Ovulation.Predict.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void MainFormLoadsTheDataFileAndWritesItBackOnClose()
        {
            Config.Instance.UnitsSystem = enUnits.Metric;
            // The file name and folder MainForm is expected to read at start.
            string file = AppDomain.CurrentDomain.BaseDirectory + "userdata.dat";
            UserData ud = DataUtils.GenerateFakeData("test", 30);
            // A manual ovulation day on the first cycle checks that each cycle's settings survive
            // the round trip.
            ud.Cycles[0].ResetOvu(enCalculationMode.Manual, 5);
            ud.SerializeToBinary(file);
            try
            {
                MainForm form = new MainForm();
                form.Show();
                // What the form writes on close can only come from what it loaded.
                File.Delete(file);
                form.Close();

                UserData back = UserData.DeserializeFromBinary(file);
                Assert.Equal("test", back.Profile.Name);
                Assert.Equal(ud.Data.Keys, back.Data.Keys);
                DateTime day = DateTime.Today.AddDays(-3);
                Assert.Equal(ud.Data[day].Temperature, back.Data[day].Temperature);
                Assert.Equal(ud.Data[day].CervicalFluid, back.Data[day].CervicalFluid);
                Assert.Equal(enCalculationMode.Manual, back.Cycles[0].OvuCalculation);
                Assert.Equal(5, back.Cycles[0].OvuCycleDay);
            }
            finally
            {
                // Removes the file written on close even when an assert fails.
                File.Delete(file);
            }
        }

        [Fact]
        public void ADataFileOfAnyOtherTypeIsRefused()
        {
            string file = Path.GetTempFileName();
            try
            {
                using (FileStream stream = File.Create(file))
                    new BinaryFormatter().Serialize(stream, new System.Collections.ArrayList { "36.5" });
                Assert.Throws<SerializationException>(() => UserData.DeserializeFromBinary(file));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
