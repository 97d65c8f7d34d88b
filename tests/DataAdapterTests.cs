/*
 * Checks that ChartDataAdapter.CreateAdapter turns many kinds of source into a grid of rows by
 * columns. The sources include tables, data sets with members and master-detail relations, views,
 * bound lists, arrays, collections, CSV text from a reader, an XML file path and a Gantt data
 * source. The theory flattens each adapter with Dump and compares the result with an expected
 * string supplied by Sources. The facts build their own adapters to check how text columns get
 * their types, how ranges are stretched to zero, and how ChartDataFilter hides columns and swaps
 * rows with columns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infragistics.UltraChart.Data;
using Xunit;

namespace Chart.Tests
{
	public class DataAdapterTests
	{
		/// <summary>
		/// The expected dumps give one column per property, X before Name, so a null Name shows as
		/// a missing cell.
		/// </summary>
		public class Point2 { public double X { get; set; } public string Name { get; set; } }

		/// <summary>
		/// A CollectionBase filled through its inner List, so the adapter gets a plain untyped
		/// collection of boxed integers.
		/// </summary>
		class Bag : CollectionBase { public Bag(params object[] items) { foreach (object o in items) List.Add(o); } }

		/// <summary>
		/// Three rows of a string, a double and an int column; the second row's B is DBNull, which
		/// the dumps expect as "~".
		/// </summary>
		static DataTable Table(string name)
		{
			DataTable t = new DataTable(name);
			t.Columns.Add("Name", typeof(string));
			t.Columns.Add("A", typeof(double));
			t.Columns.Add("B", typeof(int));
			t.Rows.Add("x", 1.5, 2);
			t.Rows.Add("y", 3.0, DBNull.Value);
			t.Rows.Add("z", 0.5, 7);
			return t;
		}

		/// <summary>Rows by ";", cells by ","; numbers as GetValue reads them, text quoted, dates as yyyy-MM-dd, missing as ~.</summary>
		static string Dump(IChartData d)
		{
			StringBuilder s = new StringBuilder();
			for (int r = 0; r < d.GetRowCount(); r++)
			{
				for (int c = 0; c < d.GetColumnCount(); c++)
				{
					object cell = d.GetObjectValue(r, c);
					// A comma goes between cells and a semicolon before every row after the first,
					// so an adapter with no rows dumps as the empty string.
					s.Append(c > 0 ? "," : r > 0 ? ";" : "");
					// Numeric-ness is asked per cell, not per column, so the DBNull in the int
					// column B dumps as ~ while the other cells of B dump as numbers.
					s.Append(d.IsColumnNumeric(r, c) ? d.GetValue(r, c).ToString(CultureInfo.InvariantCulture)
						: cell == null ? "~" : cell is DateTime ? ((DateTime)cell).ToString("yyyy-MM-dd") : "'" + cell);
				}
			}
			return s.ToString();
		}

		/// <summary>
		/// Each case holds the source, the data member, the currency manager, the relation name and
		/// the expected dump.
		/// </summary>
		public static IEnumerable<object[]> Sources()
		{
			string table = "'x,1.5,2;'y,3,~;'z,0.5,7";
			DataSet ds = new DataSet();
			ds.Tables.Add(Table("first"));
			// A second table with one long column: naming "second" picks it, while the same data
			// set with no member gives the first table's rows.
			DataTable second = ds.Tables.Add("second");
			second.Columns.Add("V", typeof(long));
			second.Rows.Add(9L);
			yield return new object[] { Table("t"), null, null, null, table };
			yield return new object[] { ds, null, null, null, table };
			yield return new object[] { ds, "second", null, null, "9" };

			DataSet md = new DataSet();
			DataTable master = md.Tables.Add("m");
			master.Columns.Add("Id", typeof(int));
			master.Rows.Add(1);
			master.Rows.Add(2);
			master.Rows.Add(3);
			DataTable detail = md.Tables.Add("d");
			detail.Columns.Add("MId", typeof(int));
			detail.Columns.Add("V", typeof(double));
			detail.Rows.Add(1, 10.0);
			detail.Rows.Add(2, 20.0);
			detail.Rows.Add(2, 21.0);
			// The relation ties each master Id to the detail rows whose MId matches.
			md.Relations.Add("rel", master.Columns[0], detail.Columns[0]);
			CurrencyManager cm = (CurrencyManager)new BindingContext()[md, "m"];
			// Position 1 is the master row with Id 2, so the adapter is expected to give only its
			// two detail rows, "2,20;2,21".
			cm.Position = 1;
			yield return new object[] { md, "m", cm, "rel", "2,20;2,21" };
			CurrencyManager childless = (CurrencyManager)new BindingContext()[md, "m"];
			// Position 2 is Id 3, which has no detail rows, so the dump is empty.
			childless.Position = 2;
			yield return new object[] { md, "m", childless, "rel", "" };

			// The filter drops z (0.5), and the descending sort puts y (3) before x (1.5).
			DataView view = new DataView(Table("v"), "A > 1", "A DESC", DataViewRowState.CurrentRows);
			yield return new object[] { view, null, null, null, "'y,3,~;'x,1.5,2" };
			yield return new object[] { new BindingList<Point2> { new Point2 { X = 1, Name = "a" }, new Point2 { X = 2 } }, null, null, null, "1,'a;2,~" };
			yield return new object[] { new List<Point2> { new Point2 { X = 1, Name = "a" }, new Point2 { X = 2 } }, null, null, null, "1,'a;2,~" };
			// An ArrayList of scalars becomes one row with a column per item, and a text item
			// stays a text cell among numbers.
			yield return new object[] { new ArrayList { 1, 2.5, "s" }, null, null, null, "1,2.5,'s" };
			yield return new object[] { new ArrayList { null, 2.5 }, null, null, null, "~,2.5" };
			yield return new object[] { new ArrayList { "label", 3, 4.5 }, null, null, null, "'label,3,4.5" };
			// Rows of different length are padded: the one-element second row gets a missing
			// second cell.
			yield return new object[] { new List<double[]> { new double[] { 1, 2 }, new double[] { 3 } }, null, null, null, "1,2;3,~" };
			yield return new object[] { new Bag(4, 5), null, null, null, "4,5" };
			// The header line gives the column labels, and the blank line is skipped. 1.5e1 is
			// read as 15, the date column holds DateTime values (dumped unquoted), and the empty
			// last field is missing.
			yield return new object[] { new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes("D,V,N\n2020-01-02,1.5e1,a\n\n2020-01-03,-2,\n"))), null, null, null, "2020-01-02,15,'a;2020-01-03,-2,~" };
			string xml = Path.Combine(Path.GetTempPath(), "chart-adapter-test.xml");
			// The source is the file path string; each row element becomes a row, with its child
			// elements as the columns.
			File.WriteAllText(xml, "<r><row><d>2020-01-02</d><v>3.5</v><n>a</n></row><row><d>2020-01-03</d><v>4</v><n>b</n></row></r>");
			yield return new object[] { xml, null, null, null, "2020-01-02,3.5,'a;2020-01-03,4,'b" };
			// Each inner array of an object array is a row; the two-element row is padded to the
			// three columns of the longest.
			yield return new object[] { new object[] { new double[] { 1, 2 }, new int[] { 3, 4, 5 } }, null, null, null, "1,2,~;3,4,5" };
			yield return new object[] { new object[] { 1, "a" }, null, null, null, "1,'a" };
			yield return new object[] { new double[] { 1.5, 2 }, null, null, null, "1.5,2" };
			// The first dimension gives the rows, so this 3 by 2 array dumps as three rows of two.
			yield return new object[] { new int[,] { { 1, 2 }, { 3, 4 }, { 5, 6 } }, null, null, null, "1,2;3,4;5,6" };
			yield return new object[] { new float[] { 0.5f }, null, null, null, "0.5" };
			yield return new object[] { new long[,] { { 7, 8 } }, null, null, null, "7,8" };
			GanttDataSource gantt = new GanttDataSource();
			// Series s has item i with one time span; series t has item j with no times.
			gantt.Series.Add("s").Items.Add("i").Times.Add(new DateTime(2020, 1, 1), new DateTime(2020, 1, 2));
			gantt.Series.Add("t").Items.Add("j");
			// A quoted GanttItem cell dumps as the text of the item, which the expectation takes
			// to be its type's full name.
			string item = "'" + typeof(GanttItem).FullName;
			// Each series is a row and each item gets its own column, so j lands in column 1 of
			// row 1 with a missing cell under i and a missing cell after it.
			yield return new object[] { gantt, null, null, null, item + ",~;~," + item };
		}

		[Theory]
		[MemberData(nameof(Sources))]
		public void CreateAdapterGivesRowsByColumns(object data, string member, CurrencyManager cm, string relation, string expected)
		{
			Assert.Equal(expected, Dump(ChartDataAdapter.CreateAdapter(data, member, cm, relation)));
		}

		[Fact]
		public void UnknownSourceThrows()
		{
			// Assert.Throws demands exactly System.Exception, not a subclass, carrying the
			// library's fixed message.
			Exception e = Assert.Throws<Exception>(() => ChartDataAdapter.CreateAdapter(new object(), null, null, null));
			Assert.Equal(DataConstString.DataExcpText, e.Message);
		}

		[Fact]
		public void TextColumnsAreTypedFromTheirCells()
		{
			CultureInfo culture = CultureInfo.CurrentCulture;
			// Under de-DE the comma is the decimal separator. Expecting 1.5 from the text "1.5"
			// means the CSV reader must not parse with the thread's culture.
			System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			IChartData d;
			// The culture is restored in finally so a failing parse cannot leave de-DE on the
			// thread for other tests.
			try { d = ChartDataAdapter.CreateAdapter(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes("D,V,N,M\n2020-01-02,1.5,a,2\n2020-01-03,2,,x\n"))), null, null, null); }
			finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
			Assert.Equal(1.5, d.GetValue(0, 1));
			Assert.Equal("V", d.GetColumnLabel(1));
			// D is a date column and V a numeric one, and N is text. M mixes "2" with "x" and is
			// expected to be neither numeric nor string. Indexes -1 and 9 lie outside the columns
			// and give false.
			Assert.Equal(new[] { true, false, false, false, false, true, false, false, false, false, true, false },
				new[] { d.IsColumnDateTime(0), d.IsColumnDateTime(1), d.IsColumnDateTime(2), d.IsColumnNumeric(0), d.IsColumnNumeric(-1),
					d.IsColumnNumeric(1), d.IsColumnNumeric(2), d.IsColumnNumeric(3), d.IsColumnString(1), d.IsColumnString(3), d.IsColumnString(2), d.IsColumnString(9) });
			// The text "x" in M reads as 0 through GetValue.
			Assert.Equal(0, d.GetValue(1, 3));
			// The empty field in the text column N reads as the empty string here, though
			// GetObjectValue gives null for it in the theory's dump.
			Assert.Equal("", d.GetStringValue(1, 2));
			// Row 5 lies past the two data rows, so the object value is null rather than an
			// exception.
			Assert.Null(d.GetObjectValue(5, 0));
		}

		[Fact]
		public void RangesStretchToZeroPerRowAndColumn()
		{
			// Overall the range is -5 to 8. Column 0 (3, 8) has its minimum stretched down to 0,
			// and column 1 (-5, -2) has its maximum stretched up to 0. Row 0 (3, -5) and row 1 (8,
			// -2) already span zero, so they stay as they are.
			IChartData d = ChartDataAdapter.CreateAdapter(new double[,] { { 3, -5 }, { 8, -2 } }, null, null, null);
			Assert.Equal(new double[] { -5, 8, 0, 8, -5, 0, -5, 3, -2, 8 }, new[] { d.GetDataMin(), d.GetDataMax(),
				d.GetDataMinColumn(0), d.GetDataMaxColumn(0), d.GetDataMinColumn(1), d.GetDataMaxColumn(1),
				d.GetDataMinRow(0), d.GetDataMaxRow(0), d.GetDataMinRow(1), d.GetDataMaxRow(1) });
		}

		[Fact]
		public void FlatRangeWidensOnlyOverall()
		{
			// With zero alignment on, the flat data 4, 4 still gets 0 as its minimum.
			IChartData d = ChartDataAdapter.CreateAdapter(new double[] { 4, 4 }, null, null, null);
			Assert.Equal(0, d.GetDataMin());
			d.SetZeroAlignment(false);
			// Without zero alignment the flat overall range 4..4 is widened to 4..5, while column
			// 0 keeps its exact 4..4.
			Assert.Equal(new double[] { 4, 5, 4, 4 }, new[] { d.GetDataMin(), d.GetDataMax(), d.GetDataMinColumn(0), d.GetDataMaxColumn(0) });
		}

		[Fact]
		public void FilterMapsViewColumnsToIncludedOnes()
		{
			ChartDataFilter f = new ChartDataFilter(ChartDataAdapter.CreateAdapter(new double[,] { { 1, 50, 2 }, { 3, 60, -4 } }, null, null, null));
			Assert.Equal(3, f.GetColumnCount());
			// Hiding real column 1 (50, 60) leaves view columns 0 and 1 backed by real columns 0
			// and 2.
			f.IncludeColumn(1, false);
			Assert.Equal("1,2;3,-4", Dump(f));
			// Filtered numbers map real to view: 0 to 0, 1 (hidden) to -1, 2 to 1, -1 to -1. Real
			// numbers map view to real: 0 to 0, 1 to 2, 2 (past the view) to -1, -1 to -1. Rows
			// map unchanged, 1 to 1.
			Assert.Equal(new[] { 0, -1, 1, -1, 0, 2, -1, -1, 1, -1 }, new[] { f.GetFilteredColumnNumber(0), f.GetFilteredColumnNumber(1),
				f.GetFilteredColumnNumber(2), f.GetFilteredColumnNumber(-1), f.GetRealColumnNumber(0), f.GetRealColumnNumber(1),
				f.GetRealColumnNumber(2), f.GetRealColumnNumber(-1), f.GetRealRowNumber(1), f.GetRealRowNumber(-1) });
			Assert.False(f.IsColumnIncluded(-1) || f.IsColumnIncluded(1) || f.GetSwapRowsAndColumns());
			// With 50 and 60 hidden the range is -4..3, and view column 0 (1, 3) gets its minimum
			// stretched to 0.
			Assert.Equal(new double[] { -4, 3, 0, 3 }, new[] { f.GetDataMin(), f.GetDataMax(), f.GetDataMinColumn(0), f.GetDataMaxColumn(0) });
			f.IncludeColumn(1, true);
			// Including the column again brings 60 back into the overall maximum.
			Assert.Equal(60, f.GetDataMax());
		}

		[Fact]
		public void SwappedFilterTurnsTheIncludedColumnsIntoRows()
		{
			// The second argument turns on the swap, so the source columns become the view's rows.
			ChartDataFilter f = new ChartDataFilter(ChartDataAdapter.CreateAdapter(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes("A,B,C\n1,x,2\n3,4,-4\n"))), null, null, null), true);
			f.IncludeColumn(0, false);
			// With A hidden, source column B (x, 4) becomes row 0 and C (2, -4) becomes row 1.
			Assert.Equal("'x,4;2,-4", Dump(f));
			// The swapped rows take the labels of the source columns they came from.
			Assert.Equal(new object[] { "B", "C" }, new[] { f.GetRowLabel(0), f.GetRowLabel(1) });
			// View column 0 holds x and 2 from source row 0, so it is not numeric; view column 1
			// (4, -4) is numeric, and index 2 lies past the view.
			Assert.Equal(new[] { false, true, false }, new[] { f.IsColumnNumeric(0), f.IsColumnNumeric(1), f.IsColumnNumeric(2) });
			// The text x is left out of the ranges. That gives an overall range of -4..4, a
			// maximum of 4 for row 0 (x, 4), and a minimum of -4 for column 1 (4, -4).
			Assert.Equal(new double[] { -4, 4, 4, -4 }, new[] { f.GetDataMin(), f.GetDataMax(), f.GetDataMaxRow(0), f.GetDataMinColumn(1) });
			Assert.True(f.GetSwapRowsAndColumns());
		}
	}
}
