/*
 * Checks and prepares the column choices of scatter and bubble charts, whose appearance names the
 * data columns for X, Y and, for bubbles, Z. SetupDataFilter rewrites those numbers to real
 * indices through IChartDataFilter. ValidateDataForChart maps them to filtered column numbers and
 * rejects any that fall outside the data. Without a filter, validation instead checks that the
 * scatter columns are numeric in the first row, or that a bubble chart has at least three numeric
 * columns.
 */
using System.Resources;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Primitives;


namespace Infragistics.UltraChart.Core.Layers
{
	public class XYChartLayer : ChartLayer
	{
		#region Constructor(s)

		public XYChartLayer( IChartComponent component, ChartCore core ) : base( component, core )
		{
		}
		#endregion


		/// <summary>
		/// Validates whether the data is valid for the chart
		/// </summary>
		protected override void ValidateDataForChart()
		{
			base.ValidateDataForChart();
			int columnX, columnY, columnZ;
			int numOfColumns = data.GetColumnCount();

			IChartDataFilter dataFilter = data as IChartDataFilter;
			ScatterChartAppearance scatterChartAppearance = GetAppearance() as ScatterChartAppearance;
			BubbleChartAppearance bubbleChartAppearance = GetAppearance() as BubbleChartAppearance;
			
			if ( dataFilter != null )
			{
				// With a filter, each appearance column is translated. Scatter has no Z column, so
				// columnZ is 0 and passes the range check whenever at least one column exists.
				if (scatterChartAppearance != null)
				{
					columnX = dataFilter.GetFilteredColumnNumber(scatterChartAppearance.ColumnX);				
					columnY = dataFilter.GetFilteredColumnNumber(scatterChartAppearance.ColumnY);				
					columnZ = 0;
				}
				else if (bubbleChartAppearance != null)
				{			
					columnX = dataFilter.GetFilteredColumnNumber(bubbleChartAppearance.ColumnX);				
					columnY = dataFilter.GetFilteredColumnNumber(bubbleChartAppearance.ColumnY);				
					columnZ = dataFilter.GetFilteredColumnNumber(bubbleChartAppearance.ColumnZ);				
				}
				else
					return;

				// A result of -1 means the filter could not map the column. Such a column, or one
				// at or beyond the column count (e.g. index 3 with three columns), invalidates the
				// data.
				if (columnX >= numOfColumns || columnY >= numOfColumns || columnZ >= numOfColumns || 
					columnX == -1 || columnY == -1 || columnZ == -1)
				{
					dataIsValid = false;
					return;
				}
			}
			else
			{
				if (scatterChartAppearance != null)
				{
					// Scatter without a filter checks the numeric type of its two configured
					// columns in row 0 only, and the result overrides the base validation.
					if (data.IsColumnNumeric(0, scatterChartAppearance.ColumnX) && data.IsColumnNumeric(0, scatterChartAppearance.ColumnY))
						dataIsValid = true;
					else
						dataIsValid = false;
					return;
				}
				else if (bubbleChartAppearance != null)
				{
					// Bubble without a filter starts invalid and becomes valid as soon as a third
					// numeric column is found, so zero rows stay invalid; any other appearance
					// keeps the base result.
					int count = 0;
					dataIsValid = false;
					if (data.GetRowCount() > 0)
					{
						int columnCount = data.GetColumnCount();
						for (int i = 0; i < columnCount; i++)
						{
							if (data.IsColumnNumeric(i))
							{
								count++;
								if (count == 3)
								{
									dataIsValid = true;
									return;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets up the data filter.
		/// </summary>
		public override void SetupDataFilter()
		{
			base.SetupDataFilter();
			// Only filtered data is rewritten; plain data keeps the configured column numbers.
			if (data is IChartDataFilter)
			{
				ScatterChartAppearance scatterChartAppearance = GetAppearance() as ScatterChartAppearance;
				BubbleChartAppearance bubbleChartAppearance = GetAppearance() as BubbleChartAppearance;

				int columnX, columnY, columnZ;
				if (scatterChartAppearance != null)
				{
					columnX = scatterChartAppearance.ColumnX;				
					columnY = scatterChartAppearance.ColumnY;				
					columnZ = -1;
				}
				else if (bubbleChartAppearance != null)
				{			
					columnX = bubbleChartAppearance.ColumnX;				
					columnY = bubbleChartAppearance.ColumnY;				
					columnZ = bubbleChartAppearance.ColumnZ;				
				}
				else
					return;

				IChartDataFilter p = (IChartDataFilter)data;
				// Columns the filter does not include are converted to real indices; when rows and
				// columns are swapped, the index is looked up as a row number.
				if (p.GetSwapRowsAndColumns())
				{
					if (!p.IsColumnIncluded(columnX))
						columnX = p.GetRealRowNumber(columnX);
					if (!p.IsColumnIncluded(columnY))
						columnY = p.GetRealRowNumber(columnY);
					if (!p.IsColumnIncluded(columnZ))
						columnZ = p.GetRealRowNumber(columnZ);
				}
				else
				{
					if (!p.IsColumnIncluded(columnX))
						columnX = p.GetRealColumnNumber(columnX);
					if (!p.IsColumnIncluded(columnY))
						columnY = p.GetRealColumnNumber(columnY);
					if (!p.IsColumnIncluded(columnZ))
						columnZ = p.GetRealColumnNumber(columnZ);
				}
				// Scatter results go to its columnXVar and columnYVar fields, while bubble results
				// replace the ColumnX, ColumnY and ColumnZ settings themselves.
				if (scatterChartAppearance != null)
				{
					scatterChartAppearance.columnXVar = columnX;
					scatterChartAppearance.columnYVar = columnY;
				}
				else if (bubbleChartAppearance != null)
				{
					bubbleChartAppearance.ColumnX = columnX;
					bubbleChartAppearance.ColumnY = columnY;
					bubbleChartAppearance.ColumnZ = columnZ;
				}
			}
		}
	}
}
