/*
 * Base grid layer that holds the primary and secondary X and Y axes, the chart type and the label
 * offset flags. It widens its bounds by `gridBufferZone` before passing them to the base layer. It
 * adds nothing of its own to the scene graph.
 */
using System.Drawing;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Data;

namespace Infragistics.UltraChart.Core.Layers
{
	public class GridLayer : Layer
	{
		/// <summary>
		/// Inflate pads each side by this amount, so with zero the bounds pass through unchanged,
		/// while a value of 5 would widen and heighten the rectangle by 10.
		/// </summary>
		public const int gridBufferZone = 0;

		#region Property: Axes
		protected Axis x_axis;
		protected Axis x2_axis;
		protected Axis y_axis;
		protected Axis y2_axis;
		protected Infragistics.UltraChart.Shared.Styles.ChartType chartType;

		public Axis X	
		{
			get{ return x_axis; } 
			set{ x_axis = value; }
		}

		public Axis Y	
		{
			get{ return y_axis; }
			set{ y_axis = value; }
		}

		public Axis Y2	
		{
			get{ return y2_axis; }
			set{ y2_axis = value; }
		}

		public Axis X2	
		{
			get{ return x2_axis; } 
			set{ x2_axis = value; }
		}
		#endregion

		public bool mOffsetLabelsX = false;
		public bool mOffsetLabelsY = false;
		public bool zeroAlign = true;

		#region GridLayer
		public GridLayer(IChartComponent component,ChartCore core) : base(component,core){ }
		#endregion

		#region Bounds, GraphElements...

		public override void SetBounds(Rectangle bounds)
		{
			bounds.Inflate(gridBufferZone,gridBufferZone);
			base.SetBounds(bounds);
		}

		public override void FillSceneGraph(SceneGraph scene)
		{
			base.FillSceneGraph(scene);
		}

		#endregion

		/// <summary>
		/// Only stores the type; nothing else in this class reads it.
		/// </summary>
		public virtual void SetChartType(Infragistics.UltraChart.Shared.Styles.ChartType type)
		{
			chartType = type;
		}
	}
}
