/*
 * Holds one day's fertility observations for a date and copies itself property by property. The
 * temperature is stored as given and converted to display units on each read, so the setter takes
 * Celsius while the getter returns the current unit system's value; Clone converts back so the
 * copy holds the same stored value. The public properties carry priority, legend and name
 * attributes, and two helper methods list property names as separators and map some of them to
 * grid points.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;

namespace Ovulation.Predict
{
    /// <summary>
    /// Serialized by its fields, so the temperature is saved as the stored, unconverted value.
    /// </summary>
    [Serializable]
    public class UserDailyData : ICloneable
    {
        /// <summary>
        /// Copies every public property found by TypeDescriptor; for names containing "temperature"
        /// the display value is turned back into Celsius, so 98.6 F becomes 37 C in the clone.
        /// Properties with empty setters ignore the write.
        /// </summary>
        public object Clone()
        {
            UserDailyData clone = new UserDailyData(m_time);
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this);
            foreach (PropertyDescriptor property in properties)
            {
                if (property.Name.ToLower().Contains("temperature"))
                {
                    property.SetValue(clone, DataUtils.ConvertTemperatureToC((double) property.GetValue(this)));
                }
                else
                {
                    property.SetValue(clone, property.GetValue(this));
                }
            }
            return clone;
        }
        /// <summary>
        /// Returns the names of three properties of this class, as a new list on each call.
        /// </summary>
        public List<string> GetListOfSeparators()
        {
            List<string> list = new List<string>();
            list.Add("FertilityMonitor");
            list.Add("Period");
            list.Add("Travel");
            return list;
        }
        public override string ToString()
        {
            // Gives the same text as the Temperature getter, in display units.
            return DataUtils.ConvertTemperatureToF(m_dTemperature).ToString();
        }

        /// <summary>
        /// Maps five property names to grid points; keys must stay distinct because Dictionary.Add
        /// throws on a repeated key.
        /// </summary>
        public Dictionary<string, Point> GetIconPositions()
        {
            Dictionary<string, Point> list = new Dictionary<string, Point>();
            list.Add("Intercourse", new Point(0, 0));
            list.Add("Period", new Point(0, 1));
            list.Add("Comments", new Point(0, 2));
            list.Add("PregnancyTest", new Point(3, 2));

            list.Add("Illness", new Point(3, 0));
            return list;
        }

        DateTime m_time;
        /// <summary>
        /// Starts at the Celsius equivalent of zero display degrees under the unit setting at
        /// construction: about -17.78 with English units, 0 otherwise, so an untouched day reads
        /// back as 0.
        /// </summary>
        double m_dTemperature = DataUtils.ConvertTemperatureToC(0.0);
        enCervicalFluid m_CervicalFluid;
        enCervixState m_Cervix;
        enVaginalSensation m_VaginalSensation;
        enPregnancyTest m_PregnancyTest;
        enOPK m_OPK;
        enFertilityMonitor m_FertilityMonitor;
        enPeriod m_Period;
        enIntercourse m_Intercourse;

        bool m_bOvulatoryPain = false ;
        bool m_bIllness = false ;
        bool m_bTravel = false ;
        bool m_bStress = false ;

        string m_comments;

        /// <summary>
        /// Only the date is set; enum fields keep their zero value and the flags start false.
        /// </summary>
        public UserDailyData(DateTime time)
        {
            m_time = time;
        }

        [Legend(true)]
        [NameAttribute("String_Comments")]
        public string Comments
        {
            get { return m_comments; }
            set { m_comments = value; }
        }
        
        [Priority(0)]
        [NameAttribute("String_Time")]
        public DateTime Time
        {
            get { return m_time; }
            set { m_time = value; }
        }

        [Priority(10)]
        [NameAttribute("String_Temperature")]
        public double Temperature
        {
            // Reads convert the stored value each time, while writes keep the value as given, so
            // values passed to the setter are in Celsius.
            get {return DataUtils.ConvertTemperatureToF(m_dTemperature); }
            set { m_dTemperature = value ; }
        }

        [Priority(20)]
        [NameAttribute("String_CervicalFluid")]
        public enCervicalFluid CervicalFluid
        {
            get { return m_CervicalFluid; }
            set { m_CervicalFluid = value; }
        }

        [Priority(30)]
        [NameAttribute("String_CervixState")]
        public enCervixState Cervix
        {
            get { return m_Cervix; }
            set { m_Cervix = value; }
        }

        [Priority(40)]
        [NameAttribute("String_VaginalSensation")]
        public enVaginalSensation VaginalSensation
        {
            get { return m_VaginalSensation; }
            set { m_VaginalSensation = value; }
        }

        [Priority(50)]
        [NameAttribute("String_OvulatoryPain")]
        public bool OvulatoryPain
        {
            get { return m_bOvulatoryPain; }
            set { m_bOvulatoryPain = value; }
        }

        [Priority(60)]
        [Legend(true)]
        [NameAttribute("String_PregnancyTest")]
        public enPregnancyTest PregnancyTest
        {
            get { return m_PregnancyTest; }
            set { m_PregnancyTest = value; }
        }

        [Priority(70)]
        [Legend(true)]
        [NameAttribute("String_Intercourse")]
        public enIntercourse Intercourse
        {
            get { return m_Intercourse; }
            set { m_Intercourse = value; }
        }


        /// <summary>
        /// This and ApproachingOvulation always read true and discard writes; they hold no per-day
        /// state and carry the legend flag.
        /// </summary>
        [Priority(-1)]
        [Legend(true)]
        [NameAttribute("String_OvulationDay")]
        public bool OvulationDay
        {
            get { return true; }
            set { }
        }

        [Priority(-2)]
        [Legend(true)]
        [NameAttribute("String_ApproachingOvulation")]
        public bool ApproachingOvulation
        {
            get { return true; }
            set { }
        }

        [Priority(80)]
        [NameAttribute("String_OPK")]
        public enOPK OPK
        {
            get { return m_OPK; }
            set { m_OPK = value; }
        }

        [Priority(85)]
        [NameAttribute("String_FertilityMonitor")]
        public enFertilityMonitor FertilityMonitor
        {
            get { return m_FertilityMonitor ; }
            set { m_FertilityMonitor = value; }
        }

        [Priority(90)]
        [NameAttribute("String_Illness")]
        [Legend(true)]
        public bool Illness
        {
            get { return m_bIllness ; }
            set { m_bIllness = value; }
        }

        [Priority(100)]
        [NameAttribute("String_Period")]
        [Legend(true)]
        public enPeriod Period
        {
            get { return m_Period; }
            set { m_Period = value; }
        }

        [NameAttribute("String_Stress")]
        [Priority(110)]
        public bool Stress
        {
            get { return m_bStress; }
            set { m_bStress = value; }
        }

        [NameAttribute("String_Travel")]
        [Priority(120)]
        public bool Travel
        {
            get { return m_bTravel; }
            set { m_bTravel = value; }
        }
    }
}
