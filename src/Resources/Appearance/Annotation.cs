using System;
using System.ComponentModel;
using System.Drawing;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The base of the annotations: a location and the drawing of the annotation into the scene.
	/// </summary>
	public abstract class Annotation : IAnnotation
	{
		#region Fields

		private Location location = new Location();

		#endregion Fields

		#region Constructor

		/// <summary>
		/// An annotation at the default location.
		/// </summary>
		protected Annotation()
		{
		}

		#endregion Constructor

		#region Properties

		/// <summary>
		/// Where the annotation is drawn.
		/// </summary>
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Location Location
		{
			get { return location; }
			set { location = value; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Adds the annotation's primitives to the scene, at the data element.
		/// </summary>
		public abstract void RenderAnnotation(SceneGraph scene, Primitive parent);

		/// <summary>
		/// Adds the annotation's primitives to the scene, at the point.
		/// </summary>
		public abstract void RenderAnnotation(SceneGraph scene, Point renderPoint);

		/// <summary>
		/// A deep copy of the annotation.
		/// </summary>
		public abstract Annotation Clone();

		/// <summary>
		/// The point of the data element an annotation is drawn at: the centre of a box, the tip
		/// of a callout; the origin for anything else.
		/// </summary>
		protected Point GetRenderPointFromParent(Primitive parent)
		{
			Box box = parent as Box;
			if (box != null)
				return new Point(box.rect.X + box.rect.Width / 2, box.rect.Y + box.rect.Height / 2);
			Callout callout = parent as Callout;
			if (callout != null)
				return callout.Origin;
			DataPoint dataPoint = parent as DataPoint;
			if (dataPoint != null)
				return dataPoint.point;
			return Point.Empty;
		}

		/// <summary>
		/// Adds the primitives to the scene turned by the angle (degrees) about the point.
		/// </summary>
		protected void AddRotatedPrimitives(int angle, Point renderPoint, Primitive[] primitives, SceneGraph scene)
		{
			scene.AddRotatedPrimitives(angle, renderPoint, primitives);
		}

		/// <summary>
		/// The kind of annotation, as the editor's list shows it.
		/// </summary>
		public override string ToString()
		{
			return GetType().Name;
		}

		#endregion Methods
	}
}
