/*
 * Converts temperatures between stored Celsius and the unit system chosen in Config, gives the
 * accepted range in those units, and builds a repeatable sample history for a user.
 */
using System;
using System.Windows.Forms;

namespace Ovulation.Predict
{
    public class DataUtils
    {
        /// <summary>
        /// Limits are fixed in Celsius and returned in display units: with English units 37.5
        /// becomes 99.5 and 35.5 becomes 95.9.
        /// </summary>
        public static double MaxTemperature()
        {
            return ConvertTemperatureToF(37.5);
        }
        public static double MinTemperature()
        {
            return ConvertTemperatureToF(35.5);
        }

        /// <summary>
        /// Expects temp in display units; all values are rounded to one decimal before comparing,
        /// so 95.86 Fahrenheit rounds to 95.9 and counts as in range.
        /// </summary>
        public static bool InRange(double temp)
        {
            return (Math.Round(temp, 1) >= Math.Round(MinTemperature(), 1) &&
                Math.Round(temp, 1) <= Math.Round(MaxTemperature(), 1));
        }

        /// <summary>
        /// Any setting other than English returns the value unchanged; the setting is read again on
        /// each call.
        /// </summary>
        public static double ConvertTemperatureToF(double temp)
        {
            if (Config.Instance.UnitsSystem == enUnits.English)
            {
                return temp * 1.8 + 32;
            }
            return temp;
        }

        public static double ConvertTemperatureToC(double temp)
        {
            if (Config.Instance.UnitsSystem == enUnits.English)
            {
                return (temp - 32) / 1.8;
            }
            return temp;
        }

        /// <summary>
        /// The fixed seed 7 makes every call produce the same values, and entries run backwards one
        /// day at a time from today.
        /// </summary>
        public static UserData GenerateFakeData(string name, int nSize)
        {
            DateTime time = DateTime.Today;
            UserData ud = new UserData(name);
            Random random = new Random(7);

            for (int i = 0; i < nSize; i++)
            {
                UserDailyData data = new UserDailyData(time);
                // Stores a Celsius value from 36.1 up to but not including 37.2, while Comments
                // reads it back through the getter in display units.
                data.Temperature = 36.1 + 1.1 * random.NextDouble();
                data.Comments = data.Temperature.ToString();
                data.Intercourse = (enIntercourse)random.Next(Enum.GetNames(typeof(enIntercourse)).Length);
                data.CervicalFluid = (enCervicalFluid)random.Next(Enum.GetNames(typeof(enCervicalFluid)).Length);
                data.Cervix = (enCervixState)random.Next(Enum.GetNames(typeof(enCervixState)).Length);
                data.OPK = (enOPK)random.Next(Enum.GetNames(typeof(enOPK)).Length);
                data.PregnancyTest = (enPregnancyTest)random.Next(Enum.GetNames(typeof(enPregnancyTest)).Length);
                data.VaginalSensation = (enVaginalSensation)random.Next(Enum.GetNames(typeof(enVaginalSensation)).Length);

                data.Illness = random.Next(2) == 0;
                data.OvulatoryPain = random.Next(2) == 0;
                data.Stress = random.Next(2) == 0;
                data.Travel = random.Next(2) == 0;
                // Marks a period on today and on every 25th day back (i = 0, 25, 50 and so on).
                if (i % 25 == 0)
                    data.Period = enPeriod.Period;
                ud.Data.Add(time, data);

                time = time.AddDays(-1);
            }
            return ud;
        }
    }
}
