/*
 * Draws one cycle's daily records onto a GDI+ Graphics as a table. The table has a striped day
 * grid, date and weekday rows, a temperature curve on a scale of tenths, phase boundary lines,
 * observation rows, and a legend underneath. DrawChart is the only public entry, and it calls the
 * private Draw helpers in a fixed top-to-bottom order. The helpers share the Table rectangle,
 * whose Bottom is where the next row starts and which each helper grows by its row height. They
 * also share the StringFormat sf, which each helper expects to find Center-aligned and leaves
 * Center-aligned. A day's column is its position in Cycle.Data, so every per-day loop advances its
 * column counter even for days it skips.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Reflection;
using Ovulation.Predict.Properties;

namespace Ovulation.Predict
{
	class Chart
	{
		/// <summary>
		/// Fixed number of day columns: the grid, the day-number rows and Table.Width always span
		/// this many, even when fewer days are recorded.
		/// </summary>
		private const int MaxCycleDay = 45;
		public int	CellSize = 16;
		private int	CellHalf;
		private int	centerTextY;

		/// <summary>
		/// X of 135 leaves a left margin where row labels are right-aligned. Height starts at zero
		/// and grows as rows are drawn, so Bottom marks where the next row begins.
		/// </summary>
		private Rectangle	Table = new Rectangle(135, 20, 0, 0);
		private System.Drawing.Font	font = new System.Drawing.Font("Arial", 8, FontStyle.Regular);
		private System.Drawing.Font	font_bold = new System.Drawing.Font("Arial", 8, FontStyle.Bold);
		private System.Drawing.Font	smallFont = new System.Drawing.Font("Arial", 7, FontStyle.Regular);
		private System.Drawing.Pen	pen = new Pen(Color.Black);
		private System.Drawing.Pen	penCoverLine = new Pen(Brushes.Green, 3);
		int	m_nDayNameLength = 2;

		private System.Resources.ResourceManager ResManager =
			new System.Resources.ResourceManager("Ovulation.Predict.ManualRes", System.Reflection.Assembly.GetExecutingAssembly());

		public int Height;
		public int Width;

		Cycle	m_Cycle;
		StringFormat	sf = new StringFormat();

		private double	m_dMaxTemp;
		private double	m_dMinTemp;

		public Chart(Cycle cycle)
		{
			m_Cycle = cycle;

			// These seeds make the first in-range temperature both extremes. If no day is in
			// range, the extremes stay at the seeds and the scale in DrawTemperature draws no
			// rows.
			m_dMaxTemp = double.MinValue;
			m_dMinTemp = double.MaxValue;
			foreach (UserDailyData data in m_Cycle.Data.Values)
			{
				if (DataUtils.InRange(data.Temperature))
				{
					m_dMaxTemp = Math.Max(m_dMaxTemp, data.Temperature);
					m_dMinTemp = Math.Min(m_dMinTemp, data.Temperature);
				}
			}

			// Padding by a little over 0.1 starts the scale one tenth above the highest reading
			// and ends it one tenth below the lowest, after rounding to one decimal. For example,
			// a maximum of 36.8 becomes 36.901, which rounds to 36.9.
			m_dMaxTemp += 0.101;
			m_dMinTemp -= 0.101;
		}

		/// <summary>
		/// Writes the label into the left margin for the row just drawn at Table.Bottom, then grows
		/// the table by one row and draws the row's bottom border. Callers therefore draw a row's
		/// cells first and call this afterwards. It restores Center alignment for the next caller.
		/// </summary>
		private void DrawRowName(Graphics g, string Name)
		{
			sf.Alignment = StringAlignment.Far;
			g.DrawString(Name, font, Brushes.Black, Table.Left, Table.Bottom + centerTextY, sf);
			sf.Alignment = StringAlignment.Center;
			Table.Height += CellSize;
			g.DrawLine(pen, Table.Left, Table.Bottom, Table.Right, Table.Bottom);
		}

		/// <summary>
		/// Draws the 1 to 45 day-number row between two bold lines. DrawChart uses it both as the
		/// top header and as a divider below the temperature area.
		/// </summary>
		private void DrawCycleDays(Graphics g)
		{
			Pen	penBold = new Pen(Color.Black, 2);

			for (int i = 0; i < MaxCycleDay; i++)
			{
				g.DrawString((i + 1).ToString(), font, Brushes.Black,
					Table.Left + i * CellSize + CellHalf, Table.Bottom + centerTextY, sf);
			}
			sf.Alignment = StringAlignment.Far;
			g.DrawString(ResManager.GetString("String_CycleDay"), font, Brushes.Black,
				Table.X, Table.Bottom + centerTextY, sf);
			sf.Alignment = StringAlignment.Center;

			g.DrawLine(penBold, Table.Left, Table.Bottom, Table.Right, Table.Bottom);
			Table.Height += CellSize;
			g.DrawLine(penBold, Table.Left, Table.Bottom, Table.Right, Table.Bottom);
			penBold.Dispose();
		}

		private void DrawCheckBoxes(Graphics g, string PropertyName)
		{
			// An unknown property name returns without drawing or adding a row, so the rows after
			// it move up.
			PropertyDescriptor pd = TypeDescriptor.GetProperties(typeof(UserDailyData))[PropertyName];
			if (pd == null)
				return;

			int nRow = 0;
			foreach (UserDailyData data in m_Cycle.Data.Values)
			{
				bool bDraw = false;

				// Only bool, string and the two enum types can mark a cell. Any other property
				// type leaves every cell blank, but the row is still added.
				if (pd.PropertyType == typeof(bool))
				{
					bDraw = (bool)pd.GetValue(data);
				}
				else if (pd.PropertyType == typeof(string))
				{
					bDraw = !string.IsNullOrEmpty((string)pd.GetValue(data));
				}
				else if (pd.PropertyType == typeof(enPeriod))
				{
					bDraw = ((enPeriod)pd.GetValue(data) != enPeriod.Undefined);
				}
				else if (pd.PropertyType == typeof(enIntercourse))
				{
					bDraw = ((enIntercourse)pd.GetValue(data) != enIntercourse.Undefined);
				}
				if (bDraw)
				{
					Icon icon;
					// Enum values use an icon resource named after the lowercased value, and other
					// properties one named after the lowercased property name. A missing resource
					// falls back to the check icon.
					if (pd.PropertyType == typeof(enIntercourse) || pd.PropertyType == typeof(enPeriod))
					{
						icon = Resources.ResourceManager.GetObject(pd.GetValue(data).ToString().ToLower()) as Icon;
					}
					else
					{
						icon = Resources.ResourceManager.GetObject(pd.Name.ToLower()) as Icon;
					}
					Rectangle rect = new Rectangle(Table.X + nRow * CellSize, Table.Bottom, CellSize, CellSize);
					if (icon != null)
					{
						g.DrawIcon(icon, rect);
					}
					else
					{
						g.DrawIcon(Resources.check, rect);
					}
				}
				// Incremented for every day, marked or not, so column n stays the n-th entry of
				// Cycle.Data.
				nRow++;
			}
			DrawRowName(g, NameAttribute.GetName(pd));
		}

		/// <summary>
		/// Converts a temperature to a y offset below the top of the temperature area, one
		/// nCellSize per 0.1 degree under the rounded maximum. With a maximum of 36.901 and a
		/// reading of 36.64, these round to 36.9 and 36.6, the difference times ten rounds to 3,
		/// and with nCellSize 12 the offset is 36 px. The outer Math.Round absorbs binary error
		/// such as 2.9999999.
		/// </summary>
		private int GetTemperatureOffset(double inTemperature, int nCellSize)
		{
			double	dMaxTemp = Math.Round(m_dMaxTemp, 1);
			double	dTemp = Math.Round(inTemperature, 1);
			return (int)Math.Round((dMaxTemp - dTemp) * 10) * nCellSize;
		}

		/// <summary>
		/// Makes three passes over the same area, all placed from nBaseline (Bottom on entry): the
		/// connecting curve, then a scale grid that grows Table.Height by one reduced row per tenth
		/// of a degree, then a dot with the reading's digit on each in-range day.
		/// </summary>
		private void DrawTemperature(Graphics g)
		{
			int	nTableH = Table.Height;

			// Temperature rows are 0.8 of a normal cell. With CellSize 16 this gives cell 12 and
			// cellHalf 6, because the integer casts truncate 12.8 and 6.4.
			int	cell = (int)(0.8 * CellSize);
			int	cellHalf = (int)(0.4 * CellSize);

			int	nBaseline = Table.Bottom;
			int nRow = 0;

			double	prevTemp = double.NaN;
			int		prevX = 0;

			Pen	penCurve = new Pen(Brushes.Indigo, 2);
			foreach (UserDailyData data in m_Cycle.Data.Values)
			{
				// An out-of-range day draws nothing but switches to dashes, so the next segment,
				// which bridges the gap, is dashed. Each in-range day switches back to solid.
				if (!DataUtils.InRange(data.Temperature))
				{
					penCurve.DashStyle = DashStyle.Dash;
				}
				else
				{
					// prevTemp starts as NaN, so the first in-range day only records its position.
					if (nRow > 0 && !double.IsNaN(prevTemp))
					{
						int	y = GetTemperatureOffset(data.Temperature, cell);
						int	prevY = GetTemperatureOffset(prevTemp, cell);
						Point p1 = new Point(Table.X + nRow * CellSize + CellHalf, nBaseline + cellHalf + y);
						Point p2 = new Point(prevX, nBaseline + cellHalf + prevY);
						g.DrawLine(penCurve, p1, p2);
					}
					prevTemp = data.Temperature;
					prevX = Table.X + nRow * CellSize + CellHalf;
					penCurve.DashStyle = DashStyle.Solid;
				}
				nRow++;
			}
			penCurve.Dispose();

			// One scale row per tenth, from the padded maximum down to the padded minimum.
			// Repeated subtraction makes temp drift, so both the loop test and each label round to
			// one decimal.
			for (double temp = m_dMaxTemp; Math.Round(temp, 1) >= Math.Round(m_dMinTemp, 1); temp -= 0.1)
			{
				for (int col = 0; col < MaxCycleDay; col++)
				{
					double dTemp = Math.Round(temp, 1);
					// r is the tenths digit. A whole degree prints in bold as the integer: 37.0
					// gives r 0 and the label 37, while 36.9 gives the label 9. r reaches 10 when
					// binary error leaves the fraction just under 1, and then the rounded integer
					// is printed.
					double r = Math.Round((dTemp - Math.Truncate(dTemp)) * 10);
					Font f = font;
					string sTemp;
					if (r == 0 || r == 10)
					{
						sTemp = Math.Round(temp).ToString();
						f = font_bold;
					}
					else
					{
						sTemp = r.ToString();
					}
					g.DrawString(sTemp,
						f, Brushes.Black,
						Table.X + col * CellSize + CellHalf, Table.Bottom + centerTextY, sf);
				}
				Table.Height += cell;
			}

			nRow = 0;
			// Dot pass: each dot is centred in its column and on its scale row, two pixels smaller
			// than CellSize, and labelled in white using the scale's digit rule.
			foreach (UserDailyData data in m_Cycle.Data.Values)
			{
				if (!DataUtils.InRange(data.Temperature))
				{
					nRow++;
					continue;
				}

				double max = Math.Round(m_dMaxTemp, 1);
				double dTemp = Math.Round(data.Temperature, 1);
				int y = (int)Math.Round((max - dTemp) * 10) * cell;
				Point p1 = new Point(Table.X + nRow * CellSize + CellHalf, nBaseline + cellHalf + y);
				int cellSizeReduced = CellSize - 2;
				g.FillPie(Brushes.Gray, p1.X - cellSizeReduced / 2, p1.Y - cellSizeReduced / 2,
					cellSizeReduced, cellSizeReduced, 0, 360);

				double r = Math.Round((dTemp - Math.Truncate(dTemp)) * 10);
				string s;
				if (r == 0 || r == 10)
				{
					s = Math.Round(data.Temperature).ToString();
				}
				else
				{
					s = r.ToString();
				}
				g.DrawString(s, font, Brushes.White,
					Table.X + nRow * CellSize + CellHalf, nBaseline + centerTextY + y, sf);

				nRow++;
			}

			// The coverline spans the whole table width and is drawn only when its temperature is
			// in range and its calculation is not disabled.
			if (DataUtils.InRange(m_Cycle.CoverlineTemperature) && m_Cycle.CoverlineCalculation != enCalculationMode.Disabled)
			{
				int	yCoverLine = GetTemperatureOffset(m_Cycle.CoverlineTemperature, cell);
				Point p1 = new Point(Table.Left, nBaseline + CellHalf + yCoverLine);
				Point p2 = new Point(Table.Right, nBaseline + CellHalf + yCoverLine);
				g.DrawLine(penCoverLine, p1, p2);
			}

			// If the scale added no rows, two normal rows are reserved so the label still has
			// room.
			if (nTableH == Table.Height)
				Table.Height += 2 * CellSize;

			sf.Alignment = StringAlignment.Far;
			// The label is centred vertically on the temperature area, measured from nBaseline to
			// the new Bottom.
			g.DrawString(ResManager.GetString("String_WakingTemperature"), font, Brushes.Black,
				Table.X, nBaseline + (Table.Bottom - nBaseline)/2 - CellSize, sf);
			sf.Alignment = StringAlignment.Center;
			g.DrawLine(pen, Table.X, Table.Bottom, Table.Right, Table.Bottom);
		}

		/// <summary>
		/// Starts at Height, which DrawChart sets to Table.Bottom, and advances Height so that it
		/// ends as the chart's full height.
		/// </summary>
		private void DrawLegend(Graphics g)
		{
			sf.Alignment = StringAlignment.Near;

			// 1. Luteal Phase
			if (m_Cycle.LutealPhaseLength >= 18 || (m_Cycle.CoverlineCalculation != enCalculationMode.Disabled && m_Cycle.Complete))
			{
				string str = string.Empty;
				// Luteal text appears only when a fertile day is set. Under 10 days adds a
				// short-phase warning, 18 or more adds a pregnancy-test warning, and a disabled
				// coverline calculation shows unknown.
				if (m_Cycle.FertileDay != DateTime.MinValue)
				{
					if (m_Cycle.CoverlineCalculation == enCalculationMode.Disabled)
					{
						str = string.Format(ResManager.GetString("String_LengthLutealPhase") + @": {0}", "unknown");
					}
					else if (m_Cycle.LutealPhaseLength < 10)
					{
						str = string.Format(ResManager.GetString("String_LengthLutealPhase") + @": {0} {1}", m_Cycle.LutealPhaseLength, @"(Warning: short luteal phase)");
					}
					else if (m_Cycle.LutealPhaseLength >= 18)
					{
						str = string.Format(ResManager.GetString("String_LengthLutealPhase") + @": {0} {1}", m_Cycle.LutealPhaseLength, @"(Warning: take a pregnancy test, you might be pregnant!)");
					}
					else
					{
						str = string.Format(ResManager.GetString("String_LengthLutealPhase") + @": {0}", m_Cycle.LutealPhaseLength);
					}
					g.DrawString(str , font_bold, Brushes.Black, Table.X, Height + CellSize, sf);
				}
			}

			// 2. Coverline and fertility phase
			Height += CellSize + 2 * font.Height;
			// A 40-pixel coverline sample comes first, then two colour swatches at fixed offsets
			// of 250 and 500 pixels, with captions 15 pixels to their right.
			Point	pStart = new Point(Table.Left, Height);
			Point	pEnd = new Point(Table.Left + 40, Height);
			g.DrawLine(penCoverLine, pStart, pEnd);
			g.DrawString(ResManager.GetString("String_CoverlineFertilityPhases"),
				font_bold, Brushes.Black, Table.Left + MaxCycleDay, Height - font.Height / 2, sf);

			int	nOffset = 250;
			pStart = new Point(Table.Left + nOffset, Height - font.Height / 2);
			Rectangle rect = new Rectangle(pStart, new Size(font.Height, font.Height));
			using (SolidBrush b = new SolidBrush(Cycle.ApproachingOvulationColor))
				g.FillRectangle(b, rect);
			g.DrawString(ResManager.GetString("String_ApproachingOvulation"),
				font_bold, Brushes.Black, Table.Left + nOffset + 15, Height - font.Height / 2, sf);

			nOffset = 500;
			pStart = new Point(Table.Left + nOffset, Height - font.Height / 2);
			rect = new Rectangle(pStart, new Size(font.Height, font.Height));
			using (SolidBrush b = new SolidBrush(Cycle.OvulationColor))
				g.FillRectangle(b, rect);
			g.DrawString(ResManager.GetString("String_OvulationDay") + @" (" + ResManager.GetString("String_PeakDay") + @")",
				font_bold, Brushes.Black, Table.Left + nOffset + 15, Height - font.Height / 2, sf);

			// 3. Observations
			PropertyDescriptorCollection pdcol = TypeDescriptor.GetProperties(typeof(UserDailyData));
			// Each enum property of UserDailyData gets its own column, 150 pixels right of the
			// previous one, if at least one of its values has a legend sign. Values without a sign
			// are skipped, and an enum with none takes no column.
			int	xPosition = 0;
			int	yT = Height;
			int	yBottom = 0;
			bool	first = true;
			foreach (PropertyDescriptor propertyDescriptor in pdcol)
				if (propertyDescriptor.PropertyType.IsEnum)
				{
					foreach (Enum enm in Enum.GetValues(propertyDescriptor.PropertyType))
					{
						string sSign = NameLegendAttribute.GetName(enm);
						if (string.IsNullOrEmpty(sSign))
							continue;

						if (first)
						{
							g.DrawString(NameAttribute.GetName(propertyDescriptor), font_bold, Brushes.Black, Table.X + xPosition,
								Height + CellSize, sf);
							first = false;
							Height += font.Height;
						}

						string sDescription = NameAttribute.GetName(enm);
						g.DrawString(sSign + @" - " + sDescription, font, Brushes.Black, Table.X + xPosition, Height + CellSize, sf);
						Height += font.Height;
					}
					// After each column, yBottom keeps the tallest column so far and Height
					// returns to yT, so the next column starts at the same top.
					if (!first)
					{
						yBottom = Math.Max(Height, yBottom);
						first = true;
						Height = yT;
						xPosition += 150;
					}
				}
			// The chart's total height ends two rows below the tallest legend column.
			Height = yBottom + 2 * CellSize;
		}

		private void DrawHeader(Graphics g)
		{
		}

		/// <summary>
		/// Writes each in-range day's reading time rotated 90 degrees so it reads downward in its
		/// column. The row is as tall as the widest time string, and never less than CellSize.
		/// </summary>
		private void DrawTime(Graphics g)
		{
			int nRow = 0;
			float maxw = 0;
			foreach (UserDailyData data in m_Cycle.Data.Values)
			{
				if (!DataUtils.InRange(data.Temperature))
				{
					nRow++;
					continue;
				}
				// The saved transform is put back after drawing so each day's translation starts
				// from the same origin, and it is disposed afterwards.
				Matrix	m = g.Transform;
				// After rotating by 90 degrees the glyphs extend left of the anchor, so shifting
				// right by half the font height centres the text on the column.
				g.TranslateTransform(Table.X + nRow * CellSize + CellHalf + font.Height / 2, Table.Bottom);
				g.RotateTransform(90);
				g.DrawString(data.Time.ToShortTimeString(), smallFont, Brushes.Black, 0.0f, 0.0f);
				SizeF sz = g.MeasureString(data.Time.ToShortTimeString(), smallFont);
				if (sz.Width > maxw)
					maxw = sz.Width;
				g.Transform = m;
				m.Dispose();
				nRow++;
			}
			maxw = Math.Max(maxw, CellSize);
			sf.Alignment = StringAlignment.Far;
			g.DrawString(ResManager.GetString("String_Time"), font, Brushes.Black,
				Table.X, Table.Bottom + maxw / 2.0f - font.Height / 2, sf);
			sf.Alignment = StringAlignment.Center;

			Table.Height += (int)maxw;
			g.DrawLine(pen, Table.X, Table.Bottom, Table.Right, Table.Bottom);
		}

		private void DrawFertileZones(Graphics g)
		{
			// Phase boundaries are vertical coverline-coloured lines from Table.Top to the current
			// Bottom, with captions written above the table.
			if (!m_Cycle.ShowPhases)
				return;

			DateTime dtPreovulatoryDay = m_Cycle.PreovulatoryDay;
			int nRow = 0;
			// The preovulatory line sits on the left edge of that day's column. If the date is not
			// among the keys, nRow ends at Data.Count and no line is drawn.
			foreach (DateTime dt in m_Cycle.Data.Keys)
			{
				if (dtPreovulatoryDay == dt)
				{
					g.DrawLine(penCoverLine, Table.Left + nRow * CellSize, Table.Top,
						 Table.Left + nRow * CellSize, Table.Bottom);
					break;
				}
				nRow++;
			}

			int nRowInfertile = nRow;

			// Starting at 1 puts the fertile-day line on the right edge of that day's column. If
			// the date is not found, nRowFertile stays 0.
			nRow = 1;
			int nRowFertile = 0;
			{
				DateTime	dtFertile = m_Cycle.FertileDay;
				foreach (DateTime dt in m_Cycle.Data.Keys)
				{
					if (dtFertile == dt)
					{
						nRowFertile = nRow;
						g.DrawLine(penCoverLine, Table.Left + nRow * CellSize, Table.Top,
							 Table.Left + nRow * CellSize, Table.Bottom);
						break;
					}
					nRow++;
				}
			}

			// nLastRow is the index of the last recorded day, and the closing line of a complete
			// cycle sits at that column's left edge.
			int nLastRow = m_Cycle.Data.Count - 1;

			// Black at alpha 150 makes the infertile captions semi-transparent.
			SolidBrush sb = new SolidBrush(Color.FromArgb(150, Color.Black));
			// Captions are centred between boundaries. The first infertile caption sits midway
			// from the left edge to the preovulatory line, and the fertile caption midway between
			// the two lines. For example, with nRowInfertile 10, nRowFertile 15 and CellSize 16,
			// the fertile caption is at Table.Left + 200.
			g.DrawString(ResManager.GetString("String_InfertilePhase"), font_bold, sb,
				Table.Left + nRowInfertile * CellSize / 2, Table.Top - font_bold.Height, sf);

			g.DrawString(ResManager.GetString("String_FertilePhase"), font_bold, Brushes.Black,
				 Table.Left + (nRowFertile + nRowInfertile) * CellSize / 2, Table.Top - font_bold.Height, sf);

			if (m_Cycle.Complete)
			{
				g.DrawLine(penCoverLine, Table.Left + nLastRow * CellSize, Table.Top,
					Table.Left + nLastRow * CellSize, Table.Bottom);
				g.DrawString(ResManager.GetString("String_InfertilePhase"), font_bold, sb,
					Table.Left + (nLastRow + nRowFertile) * CellSize / 2, Table.Top - font_bold.Height, sf);
			}
			sb.Dispose();
		}

		public void DrawChart(Graphics g)
		{
			g.SmoothingMode = SmoothingMode.HighQuality;

			// Derived sizes are computed here, so a change to CellSize takes effect on the next
			// DrawChart.
			CellHalf = CellSize / 2;
			sf.Alignment = StringAlignment.Center;
			// Offset that vertically centres one line of font inside a CellSize row.
			centerTextY = (CellSize - font.Height) / 2;

			Table.Width = MaxCycleDay * CellSize;

			int nCol = 0;
			DrawHeader(g);
			// Approaching and peak ovulation columns get their cycle colours, and other even
			// columns a light tint. The stripe height is whatever Table.Height holds before the
			// reset below, which is the height left by the previous DrawChart call on this
			// instance. The inclusive bound also draws the vertical line at Table.Right.
			for (nCol = 0;	nCol <= MaxCycleDay; nCol++)
			{
				Brush	b = Brushes.White;

				enOvulationApproach approach = m_Cycle.ApproachingOvulation(nCol);
				if (enOvulationApproach.Approaching == approach)
					b = new SolidBrush(Cycle.ApproachingOvulationColor);
				else if (enOvulationApproach.Peak == approach)
					b = new SolidBrush(Cycle.OvulationColor);
				else if (nCol % 2 == 0)
					b = Brushes.LightGoldenrodYellow;

				g.FillRectangle(b, Table.X + nCol * CellSize, Table.Y, CellSize, Table.Height);
				g.DrawLine(pen, Table.X + nCol * CellSize, Table.Y, Table.X + nCol * CellSize, Table.Bottom);
				// Only brushes created in this loop are disposed, because the Brushes members are
				// shared.
				if (enOvulationApproach.Approaching == approach || enOvulationApproach.Peak == approach)
					b.Dispose();
			}

			Table.Height = 0;
			DrawCycleDays(g);

			int nRow = 0;
			DateTime firstDate = new DateTime();
			foreach (DateTime dt in m_Cycle.Data.Keys)
			{
				if (nRow == 0)
					firstDate = dt;

				g.DrawString(dt.Day.ToString(), font, Brushes.Black,
					Table.X + nRow * CellSize + CellHalf, Table.Bottom + centerTextY, sf);
				nRow++;
			}

			// Labelled with the first date's month and the following month, where December wraps
			// to January at index 0. With no data, firstDate stays DateTime's default, whose month
			// is January.
			DrawRowName(g, DateTimeFormatInfo.CurrentInfo.MonthNames[firstDate.Month - 1] + @" - " +
				DateTimeFormatInfo.CurrentInfo.MonthNames[(firstDate.Month == 12) ? 0 : firstDate.Month]);
			nRow = 0;
			foreach (DateTime dt in m_Cycle.Data.Keys)
			{
				// The day abbreviation is cut to m_nDayNameLength characters. A culture whose
				// abbreviation is shorter than that keeps the whole abbreviation.
				string sDayName = DateTimeFormatInfo.CurrentInfo.AbbreviatedDayNames[(int)dt.DayOfWeek];
				g.DrawString(sDayName.Substring(0, Math.Min(m_nDayNameLength, sDayName.Length)), smallFont, Brushes.Black,
					Table.X + nRow * CellSize + CellHalf, Table.Bottom + (CellSize - smallFont.Height) / 2, sf);
				nRow++;
			}

			DrawRowName(g, ResManager.GetString("String_DayOfWeek"));

			// The call order below is the row order on the page, because each helper draws at
			// Table.Bottom and then grows the table. DrawFertileZones comes after DrawTemperature
			// so its lines reach down through the temperature area.
			DrawCheckBoxes(g, "Intercourse");
			DrawTime(g);
			DrawTemperature(g);

			// Draw fertile zones
			DrawFertileZones(g);

			DrawCycleDays(g);
			DrawCheckBoxes(g, "Period");

			nRow = 0;
			foreach (UserDailyData data in m_Cycle.Data.Values)
			{
				g.DrawString(NameLegendAttribute.GetName(data.CervicalFluid), font, Brushes.Black,
					Table.X + nRow * CellSize +	CellHalf, Table.Bottom + centerTextY, sf);
				nRow++;
			}
			DrawRowName(g, ResManager.GetString("String_CervicalFluid"));

			nRow = 0;
			foreach (UserDailyData data in m_Cycle.Data.Values)
			{
				g.DrawString(NameLegendAttribute.GetName(data.VaginalSensation), font, Brushes.Black,
					Table.X + nRow * CellSize + CellHalf, Table.Bottom + centerTextY, sf);
				nRow++;
			}
			DrawRowName(g, ResManager.GetString("String_VaginalSensation"));

			nRow = 0;
			foreach (UserDailyData element in m_Cycle.Data.Values)
			{
				g.DrawString(NameLegendAttribute.GetName(element.Cervix), font, Brushes.Black,
					Table.X + nRow * CellSize + CellHalf, Table.Bottom + centerTextY, sf);
				nRow++;
			}
			DrawRowName(g, ResManager.GetString("String_CervixState"));

			nRow = 0;
			foreach (UserDailyData data in m_Cycle.Data.Values)
			{
				Rectangle rect = new Rectangle(Table.X + nRow * CellSize, Table.Bottom, CellSize, CellSize);
				// Only positive and negative results draw an icon. Any other value leaves the cell
				// empty.
				switch (data.OPK)
				{
					case enOPK.Positive:
						g.DrawIcon(Resources.plus, rect);
						break;

					case enOPK.Negative:
						g.DrawIcon(Resources.minus, rect);
						break;

					default:
						break;
				}
				nRow++;
			}
			DrawRowName(g, ResManager.GetString("String_OPK"));

			nRow = 0;
			foreach (UserDailyData data in m_Cycle.Data.Values)
			{
				g.DrawString(NameLegendAttribute.GetName(data.FertilityMonitor), font, Brushes.Black,
					Table.X + nRow * CellSize + CellHalf, Table.Bottom + centerTextY, sf);
				nRow++;
			}
			DrawRowName(g, ResManager.GetString("String_FertilityMonitor"));

			nRow = 0;
			foreach (UserDailyData element in m_Cycle.Data.Values)
			{
				Rectangle rect = new Rectangle(Table.X + nRow * CellSize, Table.Bottom, CellSize, CellSize);
				switch (element.PregnancyTest)
				{
					case enPregnancyTest.Positive:
						g.DrawIcon(Resources.plus, rect);
						break;

					case enPregnancyTest.Negative:
						g.DrawIcon(Resources.minus, rect);
						break;

					default:
						break;
				}
				nRow++;
			}
			DrawRowName(g, ResManager.GetString("String_PregnancyTest"));

			DrawCheckBoxes(g, "OvulatoryPain");
			DrawCheckBoxes(g, "Illness");
			DrawCheckBoxes(g, "Stress");
			DrawCheckBoxes(g, "Travel");
			DrawCheckBoxes(g, "Comments");

			// Width and Height are taken from the table before DrawLegend, which then extends
			// Height to cover the legend.
			Width = Table.Right + CellSize;
			Height = Table.Bottom;

			DrawLegend(g);
		}
	}
}
