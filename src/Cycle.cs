using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;

namespace Ovulation.Predict
{
	/// <summary>
	/// This class represents a "cycle" - a range of temperatures over which various calculations occur.
	/// A new cycle is created based on the time range of data entered - typically a month.
	/// </summary>
	public class Cycle
	{
		/// <summary>
		/// Construtor
		/// </summary>
		public Cycle()
		{
		}

		private bool m_bCompleted = false;

		public DateTime m_OvuDay;

		private CycleInfo m_CycleInfo = null;

		public CycleInfo Info
		{
			set 
			{
				m_CycleInfo = value;
			}
		}

		/// <summary>
		/// the color used to show days when ovulation is approaching
		/// </summary>
		public static Color ApproachingOvulationColor
		{
			get
			{
				return Color.FromArgb(180, 255, 143);
			}
		}

		/// <summary>
		/// the color used to show ovulatory days
		/// </summary>
		public static Color OvulationColor
		{
			get
			{
				return Color.FromArgb(55, 124, 55);
			}
		}


		/// <summary>
		/// Gets a unique string based on the month/year range of this cycle.
		/// </summary>
		public string UniqueID
		{
			get
			{
				DateTimeFormatInfo dfi = DateTimeFormatInfo.CurrentInfo;
				// Built from the month names of the first and last interpolated days, for example
				// "March-April"; throws when the cycle has no interpolated data.
				return dfi.MonthNames[m_vInterpolatedData.Keys[0].Month - 1] + "-" + dfi.MonthNames[m_vInterpolatedData.Keys[m_vInterpolatedData.Keys.Count- 1].Month - 1];
			}
		}




		/// <summary>
		/// Gets the UserDailyData records for this cycle.
		/// </summary>
		public SortedList<DateTime, UserDailyData> Data
		{
			get
			{
				return m_vData;
			}
		}

		/// <summary>
		/// View all the UserDailyData records for this cycle.
		/// </summary>
		/// <param name="nIndex">The index (from 0) for the UserDailyData record to view - 0 is the first.</param>
		public UserDailyData this[int nIndex]
		{
			get
			{
				return m_vData.Values[nIndex];
			}
		}

		/// <summary>
		/// Throws KeyNotFoundException when the date is not in the raw data.
		/// </summary>
		public UserDailyData this[DateTime date]
		{
			get
			{
				return m_vData[date];
			}
		}


		/// <summary>
		/// Computes the approach status to ovulation.
		/// </summary>
		public enOvulationApproach ApproachingOvulation(int nCycleDay)
		{
			// Disabled and manual modes never report Approaching; manual mode marks only the
			// chosen cycle day as Peak.
			if (OvuCalculation == enCalculationMode.Disabled)
				return enOvulationApproach.Infertile;

			if (OvuCalculation == enCalculationMode.Manual && nCycleDay == OvuCycleDay)
				return enOvulationApproach.Peak;

			if (OvuCalculation == enCalculationMode.Automatic)
			{
				if (nCycleDay >= m_vInterpolatedData.Keys.Count)
					return enOvulationApproach.Infertile;

				// The cycle day is an index into the interpolated dates, so the lookup below
				// always finds it.
				DateTime dt = m_vInterpolatedData.Keys[nCycleDay];
				if (!m_vInterpolatedData.ContainsKey(dt))
					return enOvulationApproach.Infertile;
			
				if (dt > FertileDay || dt < PreovulatoryDay)
					return enOvulationApproach.Infertile;

				TimeSpan ts = FertileDay - dt;
				// A day exactly two days from FertileDay either way is treated as the peak.
				if (Math.Abs(ts.Days) == 2)
					return enOvulationApproach.Peak;

				DateTime dtBegin = PreovulatoryDay;
				DateTime dtEnd = dt;
        
				// Walks backwards from the requested day to PreovulatoryDay; the first day with
				// moist or wet sensation, or eggwhite or creamy fluid, marks the approach.
				for (; dtEnd >= dtBegin; dtEnd = dtEnd.AddDays(-1))
				{
					if (m_vInterpolatedData.ContainsKey(dtEnd))
					{
						UserDailyData oData = m_vInterpolatedData[dtEnd];
						// This tests the requested day rather than the day being walked, so within
						// one day of FertileDay the walk always stops at once.
						if (Math.Abs((FertileDay - dt).Days) < 2)
							break;
						if (oData.VaginalSensation == enVaginalSensation.Moist ||
							oData.VaginalSensation == enVaginalSensation.Wet)
							return enOvulationApproach.Approaching;

						else if (oData.CervicalFluid == enCervicalFluid.Eggwhite ||
							oData.CervicalFluid == enCervicalFluid.Creamy)
							return enOvulationApproach.Approaching;
					}
				}
				return enOvulationApproach.Infertile;
			}
			return enOvulationApproach.Infertile;
		}

		public bool ShowPhases
		{
			get
			{
				// Every property that forwards to m_CycleInfo needs Info to have been set first.
				return m_CycleInfo.ShowPhases;
			}
			set
			{
				m_CycleInfo.ShowPhases = value;
			}
		}


		public bool Complete
		{
			get
			{
				return m_bCompleted;
			}
			set
			{
				m_bCompleted = value;
			}
		}
		
		public enCalculationMode CoverlineCalculation
		{
			get
			{
				return m_CycleInfo.CoverlineCalculation;
			}
			set
			{
				m_CycleInfo.CoverlineCalculation = value;
			}
		}

		public enCalculationMode OvuCalculation
		{
			get
			{
				return m_CycleInfo.OvuCalculation;
			}
			set
			{
				m_CycleInfo.OvuCalculation = value;
			}
		}

		public double CoverlineTemperature
		{
			get
			{
				return m_CycleInfo.CoverlineTemperature;
			}
			set
			{
				m_CycleInfo.CoverlineTemperature = value;
			}
		}

		public int OvuCycleDay
		{
			get
			{
				return m_CycleInfo.OvuCycleDay;
			}

			set
			{
				m_CycleInfo.OvuCycleDay = value;
			}
		}


		/// <summary>
		/// Resets and recalculates the coverline.
		/// </summary>
		/// <param name="eCoverLineCalculation">The mode to use to calculate the coverline.</param>
		/// <param name="dCoverlineTemperature">The manually entered coverline temperature, used if in Manual mode.</param>
		public void ResetCoverline(enCalculationMode eCoverLineCalculation, double dCoverlineTemperature)
		{
			switch (eCoverLineCalculation)
			{
                case enCalculationMode.Automatic:
					// Both branches store the value through ConvertTemperatureToC, so the stored
					// coverline is in that unit whatever the mode.
					CoverlineTemperature = DataUtils.ConvertTemperatureToC(AutomaticCoverline());
					break;

                case enCalculationMode.Manual:
					CoverlineTemperature = DataUtils.ConvertTemperatureToC(dCoverlineTemperature);
					break;

                case enCalculationMode.Disabled:
					break;
			}
			// The mode is stored after the temperature, and the stored temperature is left as it
			// was when the mode is disabled.
			CoverlineCalculation = eCoverLineCalculation;
		}


		public void ResetOvu(enCalculationMode eOvuCalculation, int nOvuCycleDay)
		{
			switch (eOvuCalculation)
			{
				case enCalculationMode.Automatic:
					m_OvuDay = ComputeOvuDay();
					// IndexOf returns -1 when ComputeOvuDay found no rise, since its default date
					// is not a key.
					OvuCycleDay = m_vInterpolatedData.Keys.IndexOf(m_OvuDay);
					break;
          
				case enCalculationMode.Manual:
					// A day beyond the interpolated data keeps the previous m_OvuDay, but
					// OvuCycleDay is still stored.
					if (nOvuCycleDay < m_vInterpolatedData.Keys.Count)
						m_OvuDay = m_vInterpolatedData.Keys[nOvuCycleDay];
					
					OvuCycleDay = nOvuCycleDay;
					break;
          
				case enCalculationMode.Disabled:
					break;
			}
			OvuCalculation = eOvuCalculation;
		}

		/// <summary>
		/// Gets the date that this cycle began (first day of data).
		/// </summary>
		public DateTime FirstDay
		{
			get
			{
				return m_vData.Keys[0];
			}
		}



		/// <summary>
		/// Interpolates all missing (0) temperature values to "fill in" the gaps so to
		/// create a seamless line in our graph.
		/// </summary>
		public void InterpolateTemperature()
		{
			for (int i = 0; i < m_vData.Keys.Count; i++)
			{
				// Each day is cloned so that filling gaps never changes the raw readings in
				// m_vData. The method only adds, so calling it twice throws on duplicate keys.
				m_vInterpolatedData.Add(m_vData.Keys[i], (UserDailyData)m_vData.Values[i].Clone() );

				if (!DataUtils.InRange(m_vInterpolatedData.Values[i].Temperature) )
				{
					/// this is where the interpolation work occurs
					/// search backwards to find the last non-zero temp
					int nPrevBase = i;
                    
					// Stops at index 0 even when that day is out of range; the checks after this
					// handle that case.
					for (; nPrevBase > 0 && nPrevBase < m_vData.Keys.Count &&
						!DataUtils.InRange(m_vData.Values[nPrevBase].Temperature); nPrevBase--) ;
            
					/// search forwards to find the last non-zero temp
					int nAfterBase = i;
					// Stops at the last index even when that day is out of range.
					for (; nAfterBase >= 0 && nAfterBase < m_vData.Keys.Count - 1 &&
						!DataUtils.InRange(m_vData.Values[nAfterBase].Temperature); nAfterBase++) ;
            
					/// if there was a break (not at the end), interpolate it
					if (nPrevBase != nAfterBase)
					{
						double dTempBase = m_vData.Values[nPrevBase].Temperature;
						double dTempAfterBase = m_vData.Values[nAfterBase].Temperature;

						double nBasePosition = nPrevBase;
						double nAfterBasePosition = nAfterBase;
						double nPosition = i;


						// Weights the readings by distance. Gap at 3 between 2 (36.4) and 5
						// (36.7): 36.7 + (-0.3)(-2/-3) = 36.5.
						if (DataUtils.InRange(dTempBase) && DataUtils.InRange(dTempAfterBase))
						{
							/// have both sides of the missing temperature, now do simple linear interpolation
							m_vInterpolatedData.Values[i].Temperature = 
								DataUtils.ConvertTemperatureToC(dTempAfterBase + ((dTempBase - dTempAfterBase) * ((nPosition - nAfterBasePosition) / (nBasePosition - nAfterBasePosition))));
						}
						else if (!(DataUtils.InRange(dTempBase)))
						{
							/// we have to repeat the temperature that exists
							m_vInterpolatedData.Values[i].Temperature = DataUtils.ConvertTemperatureToC(dTempAfterBase);
						}
						else if (!(DataUtils.InRange(dTempAfterBase)))
						{
							/// we have to repeat the temperature that exists
							m_vInterpolatedData.Values[i].Temperature = DataUtils.ConvertTemperatureToC(dTempBase);
						}

					}
				}
			}
		}


        /// <summary>
		/// Gets the fertile day of this cycle as computed by the cover line.
		/// This is the day we believe ovulation occured.
		/// </summary>
		public DateTime FertileDay
		{
			get
			{
				// In automatic mode this is the date AutomaticCoverline set, which stays default
				// until it is run.
				if (CoverlineCalculation == enCalculationMode.Automatic)
					return m_FertilityDate;

				double oldTemp = 0;
				int nTempStart = 0;
				foreach (DateTime dt in m_vInterpolatedData.Keys)
				{
					double newTemp = m_vInterpolatedData[dt].Temperature;

					// Needs more than seven days before the two consecutive readings above the
					// coverline count, so a rise in the first eight days is ignored.
					if (nTempStart > 7 && DataUtils.InRange(newTemp) && DataUtils.InRange(oldTemp) && DataUtils.InRange(CoverlineTemperature) &&
						newTemp > CoverlineTemperature && oldTemp > CoverlineTemperature)
						return dt;

					oldTemp = newTemp;
					nTempStart++;
				}
				// The default DateTime means no day qualified.
				return new DateTime();
			}
		}

        /// <summary>
		/// Gets the "proliferative day" of this cycle, which is
		/// the last non-infertile data day before the start of ovulation (FertileDay).
		/// </summary>
		public DateTime PreovulatoryDay
		{
			get
			{
				int nDays = 0;

				foreach (DateTime dt in m_vInterpolatedData.Keys)
				{
					UserDailyData data = m_vInterpolatedData[dt];

					/// if we have 8 cycle days, just use it as the start, don't bother searching further
					if (nDays > 7 || nDays > 4 &&
						data.CervicalFluid != enCervicalFluid.Undefined && 
						data.CervicalFluid != enCervicalFluid.Dry)
						/// this is the last data day as we have not seen any ovulatory data days yet
						return dt;
					
					nDays++;
				}

				return new DateTime();
			}
		}

	
		/// <summary>
		/// Computes the coverline using the automatic 3x6 technique.
		/// </summary>
		/// <returns>The coverline temperature.</returns>
		double AutomaticCoverline()
		{
            double cover = DataUtils.ConvertTemperatureToC(0.0 );

            // Fewer than ten days gives a coverline of 0, which ResetCoverline stores after
            // conversion.
            if (m_vInterpolatedData.Count < 10)
                return 0.0;

			// Six prior readings plus three test readings make a window of nine.
			int nTopCount = 6;
            int nTestCount = 3;
            List<double> vSixTemps = new List<double>();
			int nRemoveCount = 0;

			foreach (DateTime dt in Data.Keys)
			{
                UserDailyData data = Data[dt];

				if (data.Period != enPeriod.Period)
				{
					if (data.Temperature > 0)
					{
						// When gap days came before, the same reading is added more than once, so
						// each gap is filled by repeating the next temperature.
						do
						{
							vSixTemps.Add(data.Temperature);
                            if (vSixTemps.Count > nTopCount + nTestCount)
								vSixTemps.RemoveAt(0);
						} while (nRemoveCount-- > 0);
						nRemoveCount = 0;
					}
					else
						nRemoveCount++;

					// The first six entries give the maximum; all three later entries must be
					// above it to accept the shift.
					if (vSixTemps.Count >= nTopCount + nTestCount)
					{
						bool bFound = true;
						double dTemp = double.MinValue;

						for (int i = 0; i < nTopCount; i++)
							/// find highest
							dTemp = Math.Max(dTemp, vSixTemps[i]);
						
						/// look through test items to validate the greatest one so far
						for (int i = nTopCount; i < vSixTemps.Count; i++)
						{
							/// this temp is not greater than the other 6, so ignore as we are not interested in it
							if (vSixTemps[i] <= dTemp)
							{
								bFound = false;
								break;
							}
						}
						if (bFound)
						{
							// With three test readings this is the day before the third higher
							// reading.
							m_FertilityDate = dt.AddDays(2 - nTestCount);
							
							/// satisfies our tests

                            cover = dTemp + (Config.Instance.UnitsSystem == enUnits.Metric ? 0.05 : 0.10);
							
							break;     /// no need to continue
						}
                    
						// Slides the window on by one day before the next reading.
						vSixTemps.RemoveAt(0);  /// remove the first item and search further
					}
				}
			}

			return cover;
		}



		/// <summary>
		/// Gets the length (in days) of the second half of the cycle.
		/// </summary>
		public int LutealPhaseLength
		{
			get
			{
				DateTime dtFertileDay = FertileDay;

				// Starts at one, then counts each non-period day on or after FertileDay.
				int nLutealLength = 1;  /// always at least 1 day after ovulation

				foreach (DateTime dt in Data.Keys)
				{
					UserDailyData data = Data[dt];

					if (data.Period != enPeriod.Period && dt >= dtFertileDay)
						nLutealLength++;
				}

				return nLutealLength;
			}
		}


		/// <summary>
		/// Computes the ovulation date.
		/// </summary>
		DateTime ComputeOvuDay()
		{
			DateTime ovuDay = new DateTime();
			double prevTemp = double.NaN;
			// Keeps the largest rise between consecutive valid non-period readings; strict
			// greater-than keeps the first of equal rises.
			double maxDifference = double.MinValue; //we need to find this local maxima in the difference function
			foreach (DateTime dt in Data.Keys)
			{
				UserDailyData ud = Data[dt];
				if (DataUtils.InRange(ud.Temperature) && ud.Period != enPeriod.Period)
				{
					if (!double.IsNaN(prevTemp))
					{
						double difference = ud.Temperature - prevTemp;
						if (difference > maxDifference)
						{
							maxDifference = difference;
							ovuDay = dt;
						}
					}
					prevTemp = ud.Temperature;
				}
			}

			// The default DateTime is returned when fewer than two valid readings exist.
			return ovuDay;
		}



		public override string ToString()
		{
			/// month year line

			string strMonth = "";
			int nLastMonth = -1;
			int nYear = 0;
			int nCount = 0;

			foreach (DateTime dt in m_vInterpolatedData.Keys)
			{
				/// don't need last cycle with only one date as it doesn't have a fertile date
				if (m_vInterpolatedData.Count > 1 && nCount == m_vInterpolatedData.Count - 1)
					break;

				if (nLastMonth != dt.Month)
				{
                    // The year is written once, from the first day, and is not repeated when the
                    // data crosses a year.
                    if (nYear == 0)
                    {
                        nYear = dt.Year;
                        strMonth += nYear.ToString() + " ";
                    }


					nLastMonth = dt.Month;
					strMonth += DateTimeFormatInfo.CurrentInfo.MonthNames[nLastMonth - 1] + " " ;
				}
				nCount++;
			}
			return strMonth;
		}

		SortedList<DateTime, UserDailyData> m_vInterpolatedData = new SortedList<DateTime, UserDailyData>();
		SortedList<DateTime, UserDailyData> m_vData = new SortedList<DateTime, UserDailyData>();
		DateTime m_FertilityDate;
	}
}
