using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The annotations drawn over the chart, each at its location.
	/// </summary>
	public class AnnotationsAppearance : ChartAppearance
	{
		#region Fields

		private AnnotationCollection annotations;

		#endregion Fields

		#region Constructor

		/// <summary>
		/// The annotations of the component.
		/// </summary>
		public AnnotationsAppearance(IChartComponent component) : base(component)
		{
			annotations = new AnnotationCollection(component);
		}

		#endregion Constructor

		#region Properties

		/// <summary>
		/// The annotations, drawn in list order.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(Infragistics.UltraChart.Core.Annotations.AnnotationCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public AnnotationCollection Annotations
		{
			get { return annotations; }
		}

		#endregion Properties

		#region Rendering

		/// <summary>
		/// Adds each annotation to the scene at its location. A RowColumn location is the data
		/// element at that row and column in the scene (no element, no annotation); DataValues
		/// are mapped through the X and Y axes of the grid; Pixels count from the top-left of the
		/// bounds; Percentage is a share of the bounds. An annotation with a Manual offset is
		/// drawn towards its Offset, placed by the same rules.
		/// </summary>
		public void RenderAnnotations(SceneGraph scene, Rectangle bounds, Hashtable grid)
		{
			foreach (IAnnotation annotation in annotations)
			{
				Location location = annotation.Location;
				if (location == null)
					continue;
				Primitive parent = null;
				Point point = Point.Empty;
				if (!Resolve(location, scene, bounds, grid, out parent, out point))
					continue;

				OffsetableAnnotation offsetable = annotation as OffsetableAnnotation;
				if (offsetable != null && offsetable.OffsetMode == LocationOffsetMode.Manual && offsetable.Offset != null)
				{
					Primitive offsetParent;
					Point offsetPoint;
					if (Resolve(offsetable.Offset, scene, bounds, grid, out offsetParent, out offsetPoint))
					{
						if (parent != null && offsetParent != null)
							offsetable.RenderAnnotation(scene, parent, offsetParent);
						else if (parent != null)
							offsetable.RenderAnnotation(scene, parent, offsetPoint);
						else if (offsetParent != null)
							offsetable.RenderAnnotation(scene, point, offsetParent);
						else
							offsetable.RenderAnnotation(scene, point, offsetPoint);
						continue;
					}
				}
				if (parent != null)
					annotation.RenderAnnotation(scene, parent);
				else
					annotation.RenderAnnotation(scene, point);
			}
		}

		/// <summary>
		/// The data element (for RowColumn) or the point the location stands for; false when
		/// there is none.
		/// </summary>
		private static bool Resolve(Location location, SceneGraph scene, Rectangle bounds, Hashtable grid, out Primitive parent, out Point point)
		{
			parent = null;
			point = Point.Empty;
			switch (location.Type)
			{
				case LocationType.RowColumn:
					parent = scene.GetPrimitiveFromRowColumn(location.Row, location.Column);
					return parent != null;
				case LocationType.DataValues:
					IMapWindow x = grid == null ? null : grid["X"] as IMapWindow;
					IMapWindow y = grid == null ? null : grid["Y"] as IMapWindow;
					if (x == null || y == null)
						return false;
					point = new Point((int)Math.Round(x.Map(location.ValueX)), (int)Math.Round(y.Map(location.ValueY)));
					return true;
				case LocationType.Pixels:
					point = new Point(bounds.X + (int)Math.Round(location.LocationX), bounds.Y + (int)Math.Round(location.LocationY));
					return true;
				case LocationType.Percentage:
					point = new Point(bounds.X + (int)Math.Round(bounds.Width * location.LocationX / 100.0),
						bounds.Y + (int)Math.Round(bounds.Height * location.LocationY / 100.0));
					return true;
			}
			return false;
		}

		#endregion Rendering
	}
}
