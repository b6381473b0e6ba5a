/*
 * Event arguments that carry one date, set in the constructor and exposed read-only as
 * SelectedDate.
 */
using System;

namespace ElnoRa
{
	public class SelectedDateChangedEventArgs : System.EventArgs
	{
		private System.DateTime pSelectedDate;
		public SelectedDateChangedEventArgs(System.DateTime dateSelected)
		{
			pSelectedDate = dateSelected;
		}
		public System.DateTime SelectedDate
		{
			get
			{
				return pSelectedDate;
			}
		}
	}
}
