using System;
using System.ComponentModel;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The chart's data source and the value range that is drawn.
	/// </summary>
	[Serializable]
	public class DataAppearance : ChartAppearance
	{
		#region Fields

		[NonSerialized]
		private object dataSource;
		private double minValue;
		private double maxValue;
		private bool useMinMax;
		private bool swapRowsAndColumns;
		private bool dirty = true;

		#endregion Fields

		/// <summary>
		/// The data appearance of the component.
		/// </summary>
		public DataAppearance(IChartComponent component) : base(component)
		{
		}

		#region Properties

		/// <summary>
		/// The data the chart is drawn from; any source ChartDataAdapter.CreateAdapter takes.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
				SetDirty(true);
				UpdateAll(true, true);
			}
		}

		/// <summary>
		/// With UseMinMax, the smallest value drawn.
		/// </summary>
		public double MinValue
		{
			get { return minValue; }
			set
			{
				minValue = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// With UseMinMax, the largest value drawn.
		/// </summary>
		public double MaxValue
		{
			get { return maxValue; }
			set
			{
				maxValue = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Whether only values between MinValue and MaxValue are drawn.
		/// </summary>
		public bool UseMinMax
		{
			get { return useMinMax; }
			set
			{
				useMinMax = value;
				UpdateAll(false, true);
			}
		}

		/// <summary>
		/// Whether rows and columns of the data change places.
		/// </summary>
		public bool SwapRowsAndColumns
		{
			get { return swapRowsAndColumns; }
			set
			{
				swapRowsAndColumns = value;
				SetDirty(true);
				UpdateAll(true, true);
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Marks the data to be read again from the source before the next drawing.
		/// </summary>
		internal void SetDirty(bool dirty)
		{
			this.dirty = dirty;
		}

		/// <summary>
		/// Whether the data must be read again from the source.
		/// </summary>
		internal bool IsDirty
		{
			get { return dirty; }
		}

		/// <summary>
		/// Whether any property differs from its default.
		/// </summary>
		public bool ShouldSerialize()
		{
			return minValue != 0 || maxValue != 0 || useMinMax || swapRowsAndColumns;
		}

		#endregion Methods
	}
}
