using System;
using System.Drawing;

using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>
	/// An item of the scene graph: it knows what it stands for (row, column, value, layer) and
	/// draws and hit-tests itself.
	/// </summary>
	public abstract class Primitive
	{
		#region Capabilities

		/// <summary>
		/// Masks over the capabilities.
		/// </summary>
		public sealed class Capabilities
		{
			private Capabilities()
			{
			}

			/// <summary>
			/// A primitive with any of these stands for a data item at a row and column.
			/// </summary>
			public const PCaps RowColumn = PrimitiveCaps.Elements | PrimitiveCaps.Values;
		}

		#endregion Capabilities

		#region Fields

		private PaintElement pe = new PaintElement();
		private int row = -1;
		private int column = -1;
		private PCaps caps = PCaps.None;
		private ChartType chart;
		private Layer layer;
		private object value;
		private string path;

		#endregion Fields

		#region Properties

		/// <summary>
		/// How the primitive is filled and stroked.
		/// </summary>
		public PaintElement PE
		{
			get { return pe; }
			set { pe = value; }
		}

		/// <summary>
		/// The data row it stands for, or -1.
		/// </summary>
		public int Row
		{
			get { return row; }
			set { row = value; }
		}

		/// <summary>
		/// The data column it stands for, or -1.
		/// </summary>
		public int Column
		{
			get { return column; }
			set { column = value; }
		}

		/// <summary>
		/// Its capabilities.
		/// </summary>
		public PCaps Caps
		{
			get { return caps; }
			set { caps = value; }
		}

		/// <summary>
		/// The chart type that drew it.
		/// </summary>
		public ChartType Chart
		{
			get { return chart; }
			set { chart = value; }
		}

		/// <summary>
		/// The layer that drew it.
		/// </summary>
		public Layer Layer
		{
			get { return layer; }
			set { layer = value; }
		}

		/// <summary>
		/// The data value it stands for.
		/// </summary>
		public object Value
		{
			get { return value; }
			set { this.value = value; }
		}

		/// <summary>
		/// The path of the layer that drew it.
		/// </summary>
		public string Path
		{
			get { return path; }
			set { path = value; }
		}

		#endregion Properties

		#region Drawing

		/// <summary>
		/// The primitives it groups, or null.
		/// </summary>
		public virtual Primitive[] GetPrimitives()
		{
			return null;
		}

		/// <summary>
		/// Whether the point lies on it.
		/// </summary>
		public virtual bool HitTest(Point point)
		{
			return false;
		}

		/// <summary>
		/// Draws it.
		/// </summary>
		public abstract void Render(Graphics g);

		#endregion Drawing
	}
}
