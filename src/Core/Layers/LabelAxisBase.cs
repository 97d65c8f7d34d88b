/*
 * Label axis that keeps every range as a double. Minimum and Maximum set the total range, and the
 * window bounds set the visible part. The inherited scale and scroll values connect the two.
 * Changing the total bounds rebuilds the window from the current scroll and scale, while changing
 * a window bound recomputes scroll and scale. `Map` and `MapInverse` convert between data values
 * and pixels on either a linear or a logarithmic ruler.
 */
using System;

using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Layers
{
	public abstract class LabelAxisBase : Axis
	{
		private double m_WindowInterval;
		private double m_WindowMinimum;
		private double m_WindowMaximum;
		private double _Minimum;
		private double _Maximum;

		public LabelAxisBase(IChartComponent component, Core.ChartCore core, AxisNumber axisNumber) : base(component, core, axisNumber)
		{
		}

		#region Properties
		public override Object Minimum
		{
			get { return _Minimum; }
			set
			{
				// The value is parsed from its string form, so any object whose text reads as a
				// number is accepted; a null value throws when `ToString` is called on it.
				_Minimum = double.Parse(value.ToString());
				// The window is recomputed from the existing scroll and scale so that it keeps its
				// relative position in the new total range.
				CorrectWindowMinMax();
			}
		}

		public override Object Maximum
		{
			get { return _Maximum; }
			set
			{
				_Maximum = double.Parse(value.ToString());
				CorrectWindowMinMax();
			}
		}

		public override Object WindowMinimum
		{
			get { return m_WindowMinimum; }
			set
			{
				m_WindowMinimum = double.Parse(value.ToString());
				// Each window bound is applied against the other's current value, so setting both
				// bounds means two recomputations.
				CorrectScrollScale();
			}
		}

		public override Object WindowMaximum
		{
			get { return m_WindowMaximum; }
			set
			{
				m_WindowMaximum = double.Parse(value.ToString());
				CorrectScrollScale();
			}
		}

		public override Object WindowInterval
		{
			get { return m_WindowInterval; }
			set
			{
				m_WindowInterval = double.Parse(value.ToString());
				// The interval is clamped so that it never exceeds the visible window.
				if (m_WindowInterval > (double)WindowRange) m_WindowInterval = (double)WindowRange;
			}
		}

		private void CorrectScrollScale()
		{
			// For a total range of 0 to 20 and a window of 5 to 15, the scale is 0.5 and the
			// scroll is 5 / (0.5 × 20) = 0.5.
			m_Scale = (double)WindowRange / (double)TotalRange;
			// When the window covers the whole range, scale is 1 and there is no space left to
			// scroll through, so scroll is 0.
			m_Scroll = m_Scale == 1.0 ? 0.0 : (m_WindowMinimum - _Minimum) / ((1.0 - m_Scale) * (double)TotalRange);
		}

		protected override void CorrectWindowMinMax()
		{
			// This inverts `CorrectScrollScale`: with scroll 0.5 and scale 0.5 over 0 to 20, the
			// window comes back as 5 to 15.
			m_WindowMinimum = _Minimum + m_Scroll * (1.0 - m_Scale) * (double)TotalRange;
			m_WindowMaximum = m_WindowMinimum + m_Scale * (double)TotalRange;
		}

		public override void IntervalCountWindow(int n)
		{
			// A window range of 10 split into 4 intervals gives an interval of 2.5.
			m_WindowInterval = (double)WindowRange / n;
		}

		public override  void IntervalCountTotal(int n)
		{
			m_WindowInterval = (double)TotalRange / n;
		}

		public override void IntervalFit(double totalWidth, double itemWidth)
		{
			// Assigned through the property rather than the field, so the interval clamp to the
			// window range applies here too.
			WindowInterval = (double)TotalRange * itemWidth / totalWidth;
		}

		public override Object WindowRange
		{
			get { return m_WindowMaximum - m_WindowMinimum; }
		}

		public override Object TotalRange
		{
			get { return _Maximum - _Minimum; }
		}

		public override double IntervalPercentageWindow
		{
			get { return (m_WindowInterval * 100 / (double)WindowRange); }
			set { m_WindowInterval = value * (double)WindowRange / 100; }
		}

		public override double IntervalPercentageTotal
		{
			get { return (m_WindowInterval * 100.0 / (double)TotalRange); }
			set { m_WindowInterval = value * (double)TotalRange / 100.0; }
		}
		#endregion

		#region MapMethods
		public override double Map(Object d_i)
		{
			double val = double.Parse(d_i.ToString());
			double m_i = m_WindowMinimum;
			if (RulerType == NumericAxisType.Logarithmic)
				m_i = logmap(val);
			else
				m_i = linear(val);
			return m_i;
		}

		/// <summary>
		/// With MapMinimum 0, MapRange 400 and a window of 0 to 10, a value of 2.5 maps to 100; a
		/// negative MapRange runs the axis the other way.
		/// </summary>
		private double linear(double d_i)
		{
			return MapMinimum + (MapRange * (d_i - m_WindowMinimum)) / (double)WindowRange;
		}

		private double logmap(double d_i)
		{
			// Zero is treated as if its logarithm were 1, and negative values use their magnitude.
			double logVal = d_i == 0 ? 1 : Math.Log(Math.Abs(d_i), LogBase);
			return MapMinimum + MapRange * ((logVal - Exponent_min) / Exponent_Range);
		}

		public override Object MapInverse(double d_i)
		{
			Object a;
			if (RulerType == NumericAxisType.Logarithmic)
				a = logmapInverse(d_i);
			else
				a = linearInverse(d_i);
			return a;
		}

		private double linearInverse(double m_i)
		{
			return m_WindowMinimum + ((m_i - MapMinimum) * (double)WindowRange) / MapRange;
		}

		private double logmapInverse(double d_i)
		{
			// Undoes logmap: the coordinate's fraction of MapRange gives the exponent, and LogBase
			// raised to it gives the data value.
			double logVal = Exponent_min + Exponent_Range * ((d_i - MapMinimum) / MapRange);
			return Math.Pow(LogBase, logVal);
		}

		/// <summary>
		/// Both window ends count as visible; the grouped label axis uses this to skip labels that
		/// are scrolled out of view.
		/// </summary>
		public override bool ItemVisible(Object d_i)
		{
			double val = double.Parse(d_i.ToString());
			return (val >= m_WindowMinimum) && (val <= m_WindowMaximum);
		}
		#endregion
	}
}
