#region Using directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Shared.Styles;

#endregion // Using directives

namespace Infragistics.UltraChart.Data
{
	#region ChartDataAdapter

    /// <summary>
    /// ChartDataAdapter is an optional interface implemented by valucharts
    /// that support it. It is intended to provide some interface the the raw
    /// double data.
    /// </summary>
    public abstract class ChartDataAdapter : IChartData
    {
		/// <summary>
		/// Create an adapter from some unkown object (or string)
		/// </summary>
		/// <param name="data">data in </param>
		/// <param name="dataMember">in the case of a dataset - which tabe</param>
		/// <param name="cm">In the case of dataset - which view</param>
		/// <param name="relationName"></param>
		/// <returns></returns>
		public static IChartData CreateAdapter(object data, string dataMember, CurrencyManager cm, string relationName)
        {
            // Stays null when an array has an unsupported element type or a string does not end in
            // ".xml" (in any case), so callers must handle a null result.
            IChartData adapter = null;

			if (data is GanttDataSource)
            {
				adapter = new GanttDataAdapter(data as GanttDataSource);
            }
            else if (data is string)
            {
                if (data != null && data is string)
                {
                    if (((string)data).EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                    {
                        DataSet dataS = new DataSet();
                        XmlReaderSettings settings = new XmlReaderSettings();
                        // DTDs are ignored and no resolver is set, so the file cannot pull in
                        // external entities.
                        settings.DtdProcessing = DtdProcessing.Ignore;
                        settings.XmlResolver = null;
                        using (XmlReader reader = XmlReader.Create((string)data, settings))
                        {
                            dataS.ReadXml(reader);
                        }
                        // Only the first table read from the file is charted; a file that produces
                        // no table throws here.
                        DataTable table = dataS.Tables[0];

                        XMLToChartAdapter temp = new XMLToChartAdapter(table);
                        adapter = temp;
                        temp.calculateMinMax();
                    }
                }
            }
            else
            {
                #region Nesting DataSet
                // Master-detail needs all four arguments; with any of them null a DataSet falls
                // through to the plain DataSet branch below.
                if (data is System.Data.DataSet && dataMember != null && cm != null && relationName != null)
                {
                    //get the master row just selected
                    DataRowView curr = (DataRowView)cm.Current;
                    DataRow masterRow = curr.Row;
                    //use name relation to find select child rows
                    DataRow[] childRows = masterRow.GetChildRows(relationName);
                    //Merge into new relaction
                    DataTable newTable = new DataTable();

                    // This enumerator is created and reset but never read; the columns come from
                    // the child table instead.
                    IEnumerator dataX = ((DataSet)data).Tables[dataMember].Columns.GetEnumerator();
                    dataX.Reset();
                    // The columns come from the relation's child table, so a master row with no
                    // child rows gives an empty table.
                    DataTable tableX = masterRow.Table.ChildRelations[relationName].ChildTable;
                    foreach (DataColumn c in tableX.Columns)
                    {
                        DataColumn c2 = new DataColumn();
                        c2.ColumnName = c.ColumnName;
                        c2.DataType = c.DataType;
                        newTable.Columns.Add(c2);
                    }
                    for (int i = 0; i < childRows.Length; i++)
                    {
                        // Rows are copied by value into a detached table so the adapter does not
                        // track later edits to the source.
                        newTable.Rows.Add(childRows[i].ItemArray);
                    }
                    DataTableToChartAdapter temp = new DataTableToChartAdapter(newTable);
                    adapter = temp;
                    temp.calculateMinMax();
                }
                #endregion
                #region UltraDataSource
                else if (data.GetType().Name.IndexOf("UltraDataSource") > -1)
                {
                    IListSource ultraSource = (IListSource)data;
                    IBindingList outList = (IBindingList)ultraSource.GetList();
                    ITypedList typedList = (ITypedList)outList;
                    PropertyDescriptorCollection descc = typedList.GetItemProperties(null);
                    // The first property of the first row is taken to be the child band list whose
                    // rows are charted.
                    PropertyDescriptor curDesc = descc[0];

                    PropertyDescriptor[] xpropDesc = (PropertyDescriptor[]) Array.CreateInstance(typeof(PropertyDescriptor), descc.Count);
                    descc.CopyTo(xpropDesc, 0);

                    // Passing the property array as accessors returns the properties of the child
                    // band, which become the table columns.
                    descc = typedList.GetItemProperties(xpropDesc);

                    DataTable tempX = new DataTable();
                    foreach (PropertyDescriptor descX in descc)
                    {
                        tempX.Columns.Add(descX.Name, descX.PropertyType);
                    }
                    
					// Throws when the source has no rows.
					object item = outList[0];
					IBindingList childList = (IBindingList) curDesc.GetValue(item);

                    foreach(Object tempData in childList)
                    {
                        DataRow tempRow = tempX.NewRow();
                        foreach(PropertyDescriptor desc in descc)
                        {
                            tempRow[desc.Name] = desc.GetValue(tempData);
                        }
                        tempX.Rows.Add(tempRow);
                    }
                    DataTableToChartAdapter temp = new DataTableToChartAdapter(tempX);
                    adapter = temp;
                    temp.calculateMinMax();
                }
                #endregion UltraDataSource
                else if (data is DataView)
                {
                    DataViewToChartAdapter temp = new DataViewToChartAdapter((DataView)data);
                    adapter = temp;
                    temp.calculateMinMax();
                }
                else if (data is IBindingList)
                {
                    // Binding lists get no eager range calculation; their range is computed on
                    // first request through staleMinMax.
                    adapter = new IListToChartAdapter2((IList)data); 
                }
                else if (data is CollectionBase)
                {
                    CollectionToChartAdapter temp = new CollectionToChartAdapter((CollectionBase)data);
                    adapter = temp;
                    temp.calculateMinMax();
                }
                else if (data is StreamReader)
                {
                    FileStreamToChartAdapter temp = new FileStreamToChartAdapter((StreamReader)data);
                    adapter = temp;
                    temp.calculateMinMax();
                }
                else if (data is DataTable || data is DataSet)
                {
                    DataTable table;
                    if (data is DataSet)
                    {
                        if (dataMember != null && dataMember.Length > 0)
                        {
                            table = ((DataSet)data).Tables[dataMember];
                        }
                        else
                        {
                            table = ((DataSet)data).Tables[0];
                        }
                    }
                    else
                    {
                        table = (DataTable)data;
                    }
                    DataTableToChartAdapter temp = new DataTableToChartAdapter(table);
                    adapter = temp;
                    temp.calculateMinMax();
                }
                else if (data is object[])
                {
                    ArrayToChartAdapter2 temp = new ArrayToChartAdapter2((object[])data);
                    adapter = temp;
                    temp.calculateMinMax();
                }
                else if (data is Array)
                {
                    ArrayToChartAdapter temp = null;

                    Type elementType = ((Array)data).GetType().GetElementType();

                    // Only double, int, float and long arrays are charted; any other element type
                    // leaves the adapter null.
                    if ((elementType == typeof(double)) || (elementType == typeof(int)) || (elementType == typeof(float)) || (elementType == typeof(long)))
                    {
                        temp = new ArrayToChartAdapter((Array)data);
                    }

                    if (temp != null)
                    {
                        adapter = temp;
                        temp.calculateMinMax();
                    }
                }
                else if (data is IList)
                {
                    IList list = (IList)data;
                    // Lists of objects are charted by their properties; lists of values, of text
                    // and of lists or arrays by IListToChartAdapter.
                    if (list.Count > 0 && list[0] != null && !list[0].GetType().IsValueType && !(list[0] is string) && !(list[0] is IList))
                    {
                        adapter = new IListToChartAdapter2((IList)data);
                    }
                    else
                    {
                        adapter = new IListToChartAdapter((IList)data);
                    }
                }
                else
                {
                    throw new Exception(DataConstString.DataExcpText);
                }
            }
            return adapter;
        }

		#region private members
        /// <summary>
        /// Sentinels: max starts at the lowest double and min at the highest, so the first numeric
        /// value replaces both.
        /// </summary>
        protected double dataMax = double.MinValue;
        protected double dataMin = double.MaxValue;
        protected double[] dataMaxColumn;
        protected double[] dataMinColumn;
        protected double[] dataMaxRow;
        protected double[] dataMinRow;
        protected bool zeroAligned = true;

        protected bool useRowLabel = false;
        protected int rowLabelsColumn = -1;

        #endregion

        /// <summary>
        /// True until the first calculation; getters recalculate lazily while it stays set.
        /// </summary>
        protected bool staleMinMax = true;

        /// <summary>
        /// Recomputes overall, per-column and per-row ranges from scratch, skipping cells that
        /// IsColumnNumeric reports as non-numeric.
        /// </summary>
        protected void calculateMinMax()
        {
            int columns = GetColumnCount();
            int rows = GetRowCount();

            dataMax = double.MinValue;
            dataMin = double.MaxValue;

            dataMaxColumn = new double[ columns ];
            dataMinColumn = new double[ columns ];
            dataMaxRow = new double[rows];
            dataMinRow = new double[rows];

            // Row ranges are seeded before the column loop because every column pass updates every
            // row.
            for (int j = 0; j < rows; j++)
            {
                dataMaxRow[j] = double.MinValue;
                dataMinRow[j] = double.MaxValue;
            }

            for (int i = 0; i < columns; i++)
            {
                dataMaxColumn[i] = double.MinValue;
                dataMinColumn[i] = double.MaxValue;
                for (int j = 0; j < rows; j++)
                {
                    if (this.IsColumnNumeric(j, i))
                    {
                        double val = GetValue(j, i);
                        if (val > dataMax)
                        {
                            dataMax = val;
                        }
                        if (val < dataMin)
                        {
                            dataMin = val;
                        }
                        if (val > dataMaxColumn[i])
                        {
                            dataMaxColumn[i] = val;
                        }
                        if (val < dataMinColumn[i])
                        {
                            dataMinColumn[i] = val;
                        }
                        if (val > dataMaxRow[j])
                        {
                            dataMaxRow[j] = val;
                        }
                        if (val < dataMinRow[j])
                        {
                            dataMinRow[j] = val;
                        }
                    }
                }
            }

            // No numeric cell at all gives a 0..0 range, which the check below widens to 0..1.
            if (dataMin == double.MaxValue || dataMax == double.MinValue)
            {
                dataMin = 0;
                dataMax = 0;
            }


            // Zero alignment stretches a one-signed range to include zero; for example min 3 and
            // max 8 become 0 and 8, and min -5 and max -2 become -5 and 0.
            if (zeroAligned)
            {
                if (dataMin < 0 && dataMax < 0)
                {
                    dataMax = 0;
                }
                else if (dataMin > 0 && dataMax > 0)
                {
                    dataMin = 0;
                }

                // Columns and rows with no numeric cells keep their sentinels, because the
                // sentinel min is positive and the sentinel max negative, so neither branch
                // changes them.
                for (int i = 0; i < dataMinColumn.Length; i++)
                {
                    if (dataMinColumn[i] < 0 && dataMaxColumn[i] < 0)
                    {
                        dataMaxColumn[i] = 0;
                    }
                    else if (dataMinColumn[i] > 0 && dataMaxColumn[i] > 0)
                    {
                        dataMinColumn[i] = 0;
                    }
                }

                for (int i = 0; i < dataMinRow.Length; i++)
                {
                    if (dataMinRow[i] < 0 && dataMaxRow[i] < 0)
                    {
                        dataMaxRow[i] = 0;
                    }
                    else if (dataMinRow[i] > 0 && dataMaxRow[i] > 0)
                    {
                        dataMinRow[i] = 0;
                    }
                }
            }

            // The epsilon for double is 4.94065645841247E-324
            if (Math.Abs(this.dataMax - this.dataMin) < 1e-323)
            {
                this.dataMax = this.dataMin + 1;
            }

            // Per-column and per-row ranges are not widened, so they may still be zero-width.
            staleMinMax = false;
        }

        public double GetDataMax()
        {
            if (staleMinMax)
            {
                calculateMinMax();
            }
            return dataMax;
        }

        public double GetDataMin()
        {
            if (staleMinMax)
            {
                calculateMinMax();
            }
            return dataMin;
        }

        /// <summary>
        /// Get the maximum value in the dataset at a certain column
        /// </summary>
        /// <param name="column">column index for max value</param>
        /// <returns>the maximum value for the column + baseline, 0 if invalid index </returns>
        public double GetDataMaxColumn(int column)
        {
            if (staleMinMax)
            {
                calculateMinMax();
            }
            // Out-of-range indices return 0 instead of throwing.
            if (column < 0 || column >= GetColumnCount())
            {
                return 0;
            }
            else
            {
                return dataMaxColumn[column];
            }
        }

        /// <summary>
        /// Get the mnimum value in the dataset at a certain column
        /// </summary>
        /// <param name="column">column index for min value</param>
        /// <returns>the minimum value for the column, 0 if invalid index </returns>
        public double GetDataMinColumn(int column)
        {
            if (staleMinMax)
            {
                calculateMinMax();
            }
            if (column < 0 || column >= GetColumnCount())
            {
                return 0;
            }
            else
            {
                return dataMinColumn[column];
            }
        }

        /// <summary>
        /// Get the maximum value in the dataset at a certain row
        /// </summary>
        /// <param name="row">row index for max value</param>
        /// <returns>the maximum value for the row, 0 if invalid index </returns>
        public double GetDataMaxRow(int row)
        {
            if (staleMinMax)
            {
                calculateMinMax();
            }
            if (row < 0 || row >= GetRowCount())
            {
                return 0;
            }
            else
            {
                return dataMaxRow[row];
            }
        }

        /// <summary>
        /// Get the mnimum value in the dataset at a certain row
        /// </summary>
        /// <param name="row">row index for min value</param>
        /// <returns>the minimum value for the row, 0 if invalid index </returns>
        public double GetDataMinRow(int row)
        {
            if (staleMinMax)
            {
                calculateMinMax();
            }
            if (row < 0 || row >= GetRowCount())
            {
                return 0;
            }
            else
            {
                return dataMinRow[row];
            }
        }

        public abstract int GetRowCount();

        public abstract int GetColumnCount();

        public abstract double GetValue(int row, int column);

        public abstract object GetObjectValue(int row, int column);

        public abstract string GetStringValue(int row, int column);

        public abstract object GetRowLabel(int row);

        public abstract object GetColumnLabel(int column);

        /// <summary>
        /// Returns if a column is numeric or not
        /// </summary>
        /// <param name="column">index to check</param>
        /// <returns>index is valid and numeric</returns>
        public abstract bool IsColumnNumeric(int column);

        /// <summary>
        /// Returns if a column is numeric or not
        /// </summary>
        /// <param name="row">index to check</param>
        /// <param name="column">index to check</param>
        /// <returns>index is valid and numeric</returns>
        public abstract bool IsColumnNumeric(int row, int column);
        /// <summary>
        /// Returns if a column is DateTime or not
        /// </summary>
        /// <param name="column">index to check</param>
        /// <returns>index is valid and DateTime</returns>
        public abstract bool IsColumnDateTime(int column);

		/// <summary>
        /// Returns if a column has a string value assoicated with it 
        /// akin to how a row label is the overall label for a row,
        /// certain styles can use this string value for their value (ex, STACKED_HORIZONTAL_BAR).
        /// </summary>
        /// <param name="column">index to check</param>
        /// <returns>index is valid and String</returns>
        public abstract bool IsColumnString(int column);

        /// <summary>
        /// If true, the baseline for a chart is zero.  If false, the baseline is the data minimum.
        /// </summary>
        /// <param name="zero">true to align at zero, false to align with data minum</param>
        public void SetZeroAlignment(bool zero)
        {
            // Recalculates only on an actual change, so repeated calls with the same value cost
            // nothing.
            if (zero != this.zeroAligned)
            {
                zeroAligned = zero;
                calculateMinMax();
            }
        }

        /// <summary>
        /// Set the rows lables to come from a particular column, also removes the value
        /// the column would have returned from optimize charting.
        /// </summary>
        /// <param name="column">index to check</param>
        public void SetRowLabelsColumn(int column)
        {
            // Out-of-range columns are ignored and the previous setting stays in place.
            if (column >= 0 && column < this.GetColumnCount())
            {
                rowLabelsColumn = column;
            }
        }

        /// <summary>
        /// Returns the column index for row labels
        /// </summary>
        /// <returns>the column index to use as the axis for row lables</returns>
        public int GetRowLabelsColumn()
        {
            return rowLabelsColumn;
        }

        /// <summary>
        /// if true, then row labels are to be used by the chart
        /// instead of columns.
        /// </summary>
        /// <param name="use">true to enable row labels</param>
        public void SetUseRowLabels(bool use)
        {
            useRowLabel = use;
        }

        /// <summary>
        /// gets the flag used to determine whether to use row labels
        /// instead of the column labels.
        /// </summary>
        /// <returns>true, if row labels are desired</returns>
        public bool GetUseRowLabels()
        {
            return useRowLabel;
        }

        /// <summary>
        /// Dumps every cell several times and builds the result by repeated concatenation, so cost
        /// grows quadratically with table size.
        /// </summary>
        public override string ToString()
        {
            string ret = "";
            ret += "int    GetRowCount()        =" + this.GetRowCount();
            ret += "\nint    GetColumnCount()     =" + this.GetColumnCount();
            ret += "\ndouble GetDataMax()         =" + this.GetDataMax();
            ret += "\ndouble GetDataMin()         =" + this.GetDataMin();
            ret += "\nint    GetRowLabelsColumn() =" + this.GetRowLabelsColumn();
            ret += "\nbool   GetUseRowLabels()    =" + this.GetUseRowLabels();
            ret += "\ndouble GetValue      ={";
            for (int i = 0; i < this.GetRowCount(); i++)
            {
                ret += "{";
                for (int j = 0; j < this.GetColumnCount(); j++)
                {
                    ret += this.GetValue(i, j) + ",";
                }
                ret += "}, ";
            }
            ret += "}\n";
            ret += "object GetObjectValue={";
            for (int i = 0; i < this.GetRowCount(); i++)
            {
                ret += "{";
                for (int j = 0; j < this.GetColumnCount(); j++)
                {
                    object cell = this.GetObjectValue(i, j);
                    ret += (cell == null ? "null" : cell.ToString()) + ",";
                }
                ret += "}, ";
            }
            ret += "}\n";

            ret += "string GetStringValue={";
            for (int i = 0; i < this.GetRowCount(); i++)
            {
                ret += "{";
                for (int j = 0; j < this.GetColumnCount(); j++)
                {
                    object cell = this.GetStringValue(i, j);
                    ret += (cell == null ? "null" : cell.ToString()) + ",";
                }
                ret += "}, ";
            }
            ret += "}\n";
            ret += "object GetRowLabel   ={";
            for (int i = 0; i < this.GetRowCount(); i++)
            {
                object cell = this.GetRowLabel(i);
                ret += (cell == null ? "null" : cell.ToString()) + ",";
            }
            ret += "}\n";
            ret += "object GetColumnLabel={";
            for (int i = 0; i < this.GetColumnCount(); i++)
            {
                object cell = this.GetColumnLabel(i);
                ret += (cell == null ? "null" : cell.ToString()) + ",";
            }
            ret += "}\n";
            ret += "double Col {min, max}={";
            for (int i = 0; i < this.GetColumnCount(); i++)
            {
                double max = this.GetDataMaxColumn(i);
                double min = this.GetDataMinColumn(i);
                ret += "{" + min + ", " + max + "}, ";
            }
            ret += "}\n";
            ret += "double Row {min, max}={";
            for (int i = 0; i < this.GetRowCount(); i++)
            {
                double max = this.GetDataMaxRow(i);
                double min = this.GetDataMinRow(i);
                ret += "{" + min + ", " + max + "}, ";
            }
            ret += "}\n";
            ret += "bool IsColumnNumeric={";
            for (int i = 0; i < this.GetColumnCount(); i++)
            {
                ret += this.IsColumnNumeric(i) + ", ";
            }
            ret += "}\n";
            ret += "bool IsColumnDateTime={";
            for (int i = 0; i < this.GetColumnCount(); i++)
            {
                ret += this.IsColumnDateTime(i) + ", ";
            }
            ret += "}\n";
            ret += "bool IsColumnString={";
            for (int i = 0; i < this.GetColumnCount(); i++)
            {
                ret += this.IsColumnString(i) + ", ";
            }
            ret += "}\n";

            return ret;
        }

    }

	#endregion

		#region GanttDataAdapter

	/// <summary>
	/// Rows are series and columns run across the items of all series, so a column index is global
	/// over every series.
	/// </summary>
	public class GanttDataAdapter : ChartDataAdapter
	{

		private GanttDataSource _ganttData;

		public GanttDataSource GanttData
		{
			get { return _ganttData; }
			set { _ganttData = value; }
		}

		public GanttDataAdapter( GanttDataSource data )
		{
			GanttData = data;
		}

		#region ChartDataAdapter

		public override int GetColumnCount()
		{
			// Total items over all series; a row has items only in the columns of its own series.
			return GanttData.Series.ItemCountTotal;
		}

		public override object GetColumnLabel( int index )
		{
			return GanttData.Series.GetItemLabel(index);
		}

		public override object GetRowLabel( int index )
		{
			// Rows follow the insertion order kept by GanttSeriesCollection.
			return GanttData.Series[index].Key;
		}
		
		public override object GetObjectValue( int rowIndex, int columnIndex )
		{
			// The columns of earlier series come first; a column outside this row's series is empty.
			for ( int i = 0; i < rowIndex; i++ )
			{
				columnIndex -= GanttData.Series[i].Items.Count;
			}
			if ( columnIndex < 0 || columnIndex >= GanttData.Series[rowIndex].Items.Count )
			{
				return null;
			}
			return GanttData.Series[rowIndex].Items[columnIndex];
		}

		public override int GetRowCount()
		{
			return GanttData.Series.Count;
		}

		public override string GetStringValue( int rowIndex, int columnIndex )
		{
			return "";
		}

		public override double GetValue( int rowIndex, int columnIndex )
		{
			double total = 0;
			GanttItem item = GetObjectValue( rowIndex, columnIndex ) as GanttItem;
			if ( item == null )
			{
				return total;
			}
			foreach ( GanttTimeEntry time in item.Times )
			{
				// The value is the summed duration in ticks; an entry whose End precedes Start
				// subtracts from the total.
				total += time.Length.Ticks;
			}
			return total;
		}

		public override bool IsColumnDateTime( int index )
		{
			return true;
		}

		public override bool IsColumnNumeric( int index )
		{
			// Every column reports non-numeric, so calculateMinMax never reads a value and the
			// range ends as 0..0, widened to 0..1.
			return false;
		}

		public override bool IsColumnNumeric(int rowIndex, int colIndex)
		{
			return false;
		}

		public override bool IsColumnString( int index )
		{
			return false;
		}

		#endregion
	}

	#endregion
}
