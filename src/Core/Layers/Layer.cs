using System;
using System.Drawing;

using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// A part of the chart that fills the scene graph inside its bounds.
	/// </summary>
	public class Layer
	{
		#region Fields

		/// <summary>
		/// The chart component the layer draws for.
		/// </summary>
		protected IChartComponent component;

		/// <summary>
		/// The bounds the layer was given.
		/// </summary>
		protected Rectangle outerBounds;

		/// <summary>
		/// The part of the bounds the layer draws in.
		/// </summary>
		protected Rectangle innerBounds;

		private ChartCore core;
		private string path;
		private string layerID;

		#endregion Fields

		/// <summary>
		/// A layer of the component's chart.
		/// </summary>
		public Layer(IChartComponent component, ChartCore core)
		{
			this.component = component;
			this.core = core;
		}

		#region Properties

		/// <summary>
		/// The engine that created the layer.
		/// </summary>
		public ChartCore ChartCore
		{
			get { return core; }
		}

		/// <summary>
		/// The engine that created the layer.
		/// </summary>
		public ChartCore Core
		{
			get { return core; }
		}

		/// <summary>
		/// The path given to what the layer draws.
		/// </summary>
		public virtual string Path
		{
			get { return path; }
			set { path = value; }
		}

		/// <summary>
		/// The layer's ID, reported with chart events; the layer's class name until one is set.
		/// </summary>
		public virtual string LayerID
		{
			get { return layerID != null ? layerID : GetType().Name; }
			set { layerID = value; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// The appearance that the layer reads.
		/// </summary>
		public virtual ChartAppearance GetAppearance()
		{
			return null;
		}

		/// <summary>
		/// Gives the layer its bounds.
		/// </summary>
		public virtual void SetBounds(Rectangle bounds)
		{
			outerBounds = bounds;
			innerBounds = bounds;
		}

		/// <summary>
		/// Gives the layer its bounds from their corner and size.
		/// </summary>
		public void SetBounds(int x, int y, int width, int height)
		{
			SetBounds(new Rectangle(x, y, width, height));
		}

		/// <summary>
		/// Whether the layer draws anything.
		/// </summary>
		public virtual bool IsVisible()
		{
			return true;
		}

		/// <summary>
		/// Adds what the layer draws to the scene.
		/// </summary>
		public virtual void FillSceneGraph(SceneGraph scene)
		{
		}

		#endregion Methods
	}
}
