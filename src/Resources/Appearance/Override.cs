using System;
using System.ComponentModel;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// Gives the data shapes of a row, a column or one cell a paint element of its own.
	/// </summary>
	public class Override
	{
		#region Fields

		private bool enabled = true;
		private int row = -1;
		private int column = -1;
		private PaintElement pe = new PaintElement();

		#endregion Fields

		/// <summary>
		/// An enabled override of every row and column.
		/// </summary>
		public Override()
		{
		}

		#region Properties

		/// <summary>
		/// Whether the override is applied.
		/// </summary>
		[DefaultValue(true)]
		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		/// <summary>
		/// The data row whose shapes are matched; -1 matches every row.
		/// </summary>
		[DefaultValue(-1)]
		public int Row
		{
			get { return row; }
			set { row = value; }
		}

		/// <summary>
		/// The data column whose shapes are matched; -1 matches every column.
		/// </summary>
		[DefaultValue(-1)]
		public int Column
		{
			get { return column; }
			set { column = value; }
		}

		/// <summary>
		/// The paint element the matched shapes are drawn with.
		/// </summary>
		public PaintElement PE
		{
			get { return pe; }
			set { pe = value; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Gives the paint element to every data shape of the scene in the override's row and column.
		/// </summary>
		public void Apply(SceneGraph scene)
		{
			foreach (Primitive primitive in scene)
			{
				PrimitiveShape shape = primitive as PrimitiveShape;
				if (shape == null || (shape.Row < 0 && shape.Column < 0))
					continue;
				if ((row < 0 || shape.Row == row) && (column < 0 || shape.Column == column))
					shape.PE = pe;
			}
		}

		#endregion Methods
	}
}
