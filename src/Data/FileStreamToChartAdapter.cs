#region Using directives

using System.Collections;
using System.IO;

#endregion

namespace Infragistics.UltraChart.Data
{
	#region FileStreamToChartAdapter

	/// <summary>
	/// Charts comma separated text: the first line holds the column labels, each further line a
	/// row. Numbers (invariant culture) and ISO dates are charted as such; blank lines are skipped.
	/// </summary>
	public class FileStreamToChartAdapter : DataTableToChartAdapter
	{
		/// <summary>
		/// Reads the whole stream.
		/// </summary>
		public FileStreamToChartAdapter(StreamReader reader) : base(Read(reader))
		{
		}

		/// <summary>
		/// Splits the text into labels and parsed cells; a seekable stream is read from its start,
		/// so a reader handed in again (as drill-down does going back a level) gives the same table.
		/// </summary>
		private static System.Data.DataTable Read(StreamReader reader)
		{
			if (reader.BaseStream.CanSeek)
			{
				reader.BaseStream.Seek(0, SeekOrigin.Begin);
				reader.DiscardBufferedData();
			}
			IList labels = null;
			ArrayList rows = new ArrayList();
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				if (line.Trim().Length == 0)
				{
					continue;
				}
				string[] fields = line.Split(',');
				if (labels == null)
				{
					labels = fields;
					continue;
				}
				object[] cells = new object[fields.Length];
				for (int i = 0; i < fields.Length; i++)
				{
					cells[i] = ParseCell(fields[i]);
				}
				rows.Add(cells);
			}
			return MakeTable(rows, labels);
		}
	}

	#endregion
}
