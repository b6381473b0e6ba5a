/*
 * Keeps one user's profile, daily records sorted by date and per-cycle settings, splits the
 * records into cycles, and saves or loads all of it with BinaryFormatter. Cycles is rebuilt on
 * each read: it groups days by period starts, fills missing calendar days, interpolates
 * temperatures and attaches settings from m_vCycleInfo, adding defaults there for new cycles.
 * GetObjectData writes those settings and the serialization constructor reads them back, while
 * loading passes through UserDataBinder to limit which types a file may name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace Ovulation.Predict
{
    /// <summary>
    /// Settings for one cycle, stored by cycle ID; the coverline temperature follows the daily
    /// temperature rule, set in Celsius and read in display units.
    /// </summary>
    [Serializable]
    public class CycleInfo
    {
        int m_nOvuCycleDay = 8;
        bool m_bShowPhases = true;
        public double CoverlineTemperature
        {
            get { return DataUtils.ConvertTemperatureToF(m_dCoverlineTemperature); }
            set { m_dCoverlineTemperature = value; }
        }
        public bool ShowPhases
        {
            get { return m_bShowPhases; }
            set { m_bShowPhases = value; }
        }
        public int OvuCycleDay
        {
            get { return m_nOvuCycleDay; }
            set { m_nOvuCycleDay = value; }
        }
        /// <summary>
        /// Starts as the Celsius equivalent of zero display degrees under the unit setting at
        /// construction.
        /// </summary>
        double m_dCoverlineTemperature = DataUtils.ConvertTemperatureToC(0.0);
        enCalculationMode m_CoverlineCalculation = enCalculationMode.Automatic ;
        public enCalculationMode CoverlineCalculation
        {
            get { return m_CoverlineCalculation; }
            set { m_CoverlineCalculation = value; }
        }
        enCalculationMode m_OvuCalculation = enCalculationMode.Automatic;
        public enCalculationMode OvuCalculation
        {
            get { return m_OvuCalculation; }
            set { m_OvuCalculation = value; }
        }

    };

    [Serializable]
    public class UserData : ISerializable
    {
        public UserProfile m_Profile;
        
        SortedDictionary<DateTime, UserDailyData> m_vData;
        /// <summary>
        /// Keyed by cycle ID; Cycles adds entries here, and they are saved with the rest of the
        /// data.
        /// </summary>
        SortedDictionary<string, CycleInfo> m_vCycleInfo;
        public UserData(string name)
        {
            m_Profile = new UserProfile(name);
            m_vData = new SortedDictionary<DateTime, UserDailyData>();
            m_vCycleInfo = new SortedDictionary<string, CycleInfo>();
        }
        public SortedDictionary<DateTime, UserDailyData> Data
        {
            get
            {
                return m_vData ;
            }
        }
        /// <summary>
        /// Builds new Cycle objects on each call, but the daily records are shared by reference, so
        /// edits made through a cycle change the stored data.
        /// </summary>
        public List<Cycle> Cycles
        {
            get
            {
                List<Cycle> cycles = new List<Cycle>();
                Cycle cycle = null;
                Cycle prevCycle = null;

                // True while inside a run of consecutive period entries (entries, not calendar
                // days), so only the first entry of a run starts a cycle; entries before the first
                // period belong to no cycle.
                bool newCycle = false;
                foreach (DateTime date in m_vData.Keys)
                {
                    UserDailyData ud = m_vData[date];
                    if (ud.Period == enPeriod.Period)
                    {
                        if (!newCycle)
                        {
                            if (cycle != null)
                            {
                                prevCycle = cycle;
                            }
                            cycle = new Cycle();
                            cycles.Add(cycle);
                            newCycle = true;
                        }
                    }
                    else
                    {
                        if (newCycle)
                        {
                            newCycle = false;
                        }
                    }
                    if (cycle != null)
                    {
                        cycle.Data.Add(date, ud);
                        // The first day of a new cycle is also added to the previous cycle, which
                        // is then marked complete. Example: periods on the 1st and 2nd, none on
                        // the 3rd and one on the 29th start cycle A on the 1st and B on the 29th;
                        // the 29th goes into both, A is complete and B stays open.
                        if (prevCycle != null)
                        {
                            prevCycle.Data.Add(date, ud);
                            prevCycle.Complete = true;
                            prevCycle = null;
                        }
                    }
                }
                // Fills calendar gaps with empty days: each pass stops at the first gap, adds the
                // missing dates from one day before the current date down to the day after
                // prevDate, and restarts. A pass that walks every key without adding ends the
                // loop. Example: keys on the 1st and 4th add the 3rd and 2nd, then the next pass
                // finds no gap. The filler days go only into the cycle, not into m_vData.
                foreach (Cycle c in cycles)
                {
                    DateTime prevDate = default(DateTime);
                    DateTime beginDate = default(DateTime);
                    bool breakFlag = false;
                    while (!breakFlag)
                    {
                        int num = 0;
                        foreach (DateTime date in c.Data.Keys)
                        {
                            if (num > 0)
                            {
                                beginDate = date.AddDays(-1);
                                bool addDayToCycle = false;
                                while (beginDate.Date > prevDate.Date)
                                {
                                    UserDailyData ud = new UserDailyData(beginDate);
                                    c.Data.Add(beginDate, ud);
                                    beginDate = beginDate.AddDays(-1);
                                    addDayToCycle = true;
                                }
                                if (addDayToCycle)
                                    break;
                            }
                            prevDate = date;
                            num++;
                        }
                        if (num == c.Data.Keys.Count)
                        {
                            break;
                        }
                    }
                    c.InterpolateTemperature();
                }
                // A cycle seen for the first time gets default settings, stored so that later
                // reads and saves reuse the same object.
                foreach(Cycle c in cycles)
                {
                    if(!m_vCycleInfo.ContainsKey(c.UniqueID))
                        m_vCycleInfo.Add(c.UniqueID, new CycleInfo()) ;
                    c.Info = m_vCycleInfo[c.UniqueID] ;
                }
                    
                return cycles;
            }
        }
        public UserProfile Profile
        {
            get
            {
                return m_Profile;
            }
        }
        public override string ToString()
        {
            return m_Profile.Name;
        }

        /// <summary>
        /// Restores the three named values written by GetObjectData; if the cycle settings are
        /// absent or unreadable, it logs the error and starts with an empty set, so files without
        /// them still load.
        /// </summary>
        public UserData(SerializationInfo info, StreamingContext ctxt)
        {
            m_vData = (SortedDictionary<DateTime, UserDailyData>)info.GetValue("m_vData", typeof(SortedDictionary<DateTime, UserDailyData>));
            m_Profile = (UserProfile)info.GetValue("m_Profile", typeof(UserProfile));
            try
            {
                m_vCycleInfo = (SortedDictionary<string, CycleInfo>)info.GetValue("m_vCycleInfo", typeof(SortedDictionary<string, CycleInfo>));
            }
            catch(Exception e)
            {
                Console.WriteLine(e.Message);
                Console.WriteLine(e.StackTrace) ;
                m_vCycleInfo = new SortedDictionary<string, CycleInfo>();
            }
        }

        /// <summary>
        /// These names must match the ones read in the serialization constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("m_vData", m_vData);
            info.AddValue("m_Profile", m_Profile);
            info.AddValue("m_vCycleInfo", m_vCycleInfo);
        }

         /// <summary>
         /// FileMode.Create replaces any existing file; serialization errors are logged and
         /// rethrown, and the stream is closed either way.
         /// </summary>
         public void SerializeToBinary(String filename)
        {
            Stream writeStream = new FileStream(filename, FileMode.Create);
            BinaryFormatter b = new BinaryFormatter();
            try
            {
                b.Serialize(writeStream, this);
            }
            catch (SerializationException e)
            {
                Console.WriteLine("Failed to serialize. Because: " + e.Message);
                throw;
            }
            finally
            {
                writeStream.Close();
            }
        }

        /// <summary>
        /// FileMode.Open throws outside the try if the file is missing; the binder checks every
        /// type the file names.
        /// </summary>
        public static UserData DeserializeFromBinary(String filename)
        {
            UserData data = null ;
            Stream readStream = new FileStream(filename, FileMode.Open);
            try
            {
                BinaryFormatter b = new BinaryFormatter();
                b.Binder = new UserDataBinder();
                data = (UserData) b.Deserialize(readStream);
               
            }
            catch (SerializationException e)
            {
                Console.WriteLine("Failed to deserialize. Reason: " + e.Message);
                throw;
            }
            finally
            {
                readStream.Close();
            }
            return data;
        }
    }

    /// <summary>
    /// Lets a data file name only the program's own types and the generic collections, enums,
    /// primitives, strings and dates that hold them; any other type stops the reading.
    /// </summary>
    sealed class UserDataBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Passing true makes an unresolvable name throw instead of returning null.
            Type type = Type.GetType(typeName + ", " + assemblyName, true);
            if (!Allowed(type))
                throw new SerializationException("The data file holds a type that is not allowed: " + type.FullName);
            return type;
        }

        /// <summary>
        /// Checks array element types and every generic argument recursively. Example:
        /// SortedDictionary&lt;DateTime, UserDailyData&gt; passes because DateTime is listed,
        /// UserDailyData is in this assembly and the dictionary is in System.Collections.Generic.
        /// </summary>
        static bool Allowed(Type type)
        {
            if (type.IsArray)
                return Allowed(type.GetElementType());
            foreach (Type arg in type.GetGenericArguments())
                if (!Allowed(arg))
                    return false;
            return type.Assembly == typeof(UserData).Assembly || type.IsEnum || type.IsPrimitive ||
                type == typeof(string) || type == typeof(DateTime) || type.Namespace == "System.Collections.Generic";
        }
    }
}
