using System;
using System.ComponentModel;
using System.Drawing;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// A line from the annotated point to its offset, with optional text at the offset end.
	/// </summary>
	public class LineAnnotation : OffsetableAnnotation, IProvidePaintElement
	{
		#region Fields

		/// <summary>
		/// How far (pixels) up and right the line runs when the offset mode is Automatic.
		/// </summary>
		private const int AutomaticOffset = 30;

		private PaintElement pe;
		private LineStyle lineStyle;
		private string text;
		private LabelStyle textStyle;

		#endregion Fields

		#region Constructor

		/// <summary>
		/// A black one-pixel line with an arrow head at the annotated point.
		/// </summary>
		public LineAnnotation()
		{
			pe = new PaintElement();
			pe.Stroke = Color.Black;
			pe.StrokeWidth = 1;
			lineStyle = new LineStyle(LineCapStyle.ArrowAnchor, LineCapStyle.NoAnchor, LineDrawStyle.Solid);
			textStyle = new LabelStyle();
		}

		#endregion Constructor

		#region Properties

		PaintElement IProvidePaintElement.PE
		{
			get { return PE; }
		}

		/// <summary>
		/// The stroke of the line.
		/// </summary>
		[TypeConverter(typeof(PaintElementConverter))]
		public PaintElement PE
		{
			get { return pe; }
			set { pe = value; }
		}

		/// <summary>
		/// The dash style and the end caps; the start is at the annotated point.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public LineStyle LineStyle
		{
			get { return lineStyle; }
			set { lineStyle = value; }
		}

		/// <summary>
		/// The text drawn at the offset end, or null.
		/// </summary>
		public string Text
		{
			get { return text; }
			set { text = value; }
		}

		/// <summary>
		/// How the text is drawn.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public LabelStyle TextStyle
		{
			get { return textStyle; }
			set { textStyle = value; }
		}

		#endregion Properties

		#region RenderAnnotation

		/// <summary>
		/// Draws from the element towards a point up and right of it.
		/// </summary>
		public override void RenderAnnotation(SceneGraph scene, Primitive parent)
		{
			RenderAnnotation(scene, GetRenderPointFromParent(parent));
		}

		/// <summary>
		/// Draws from the point towards a point up and right of it.
		/// </summary>
		public override void RenderAnnotation(SceneGraph scene, Point renderPoint)
		{
			RenderAnnotation(scene, renderPoint, new Point(renderPoint.X + AutomaticOffset, renderPoint.Y - AutomaticOffset));
		}

		/// <summary>
		/// Draws from the element to the other element.
		/// </summary>
		public override void RenderAnnotation(SceneGraph scene, Primitive parent, Primitive offsetParent)
		{
			RenderAnnotation(scene, GetRenderPointFromParent(parent), GetRenderPointFromParent(offsetParent));
		}

		/// <summary>
		/// Draws from the element to the point.
		/// </summary>
		public override void RenderAnnotation(SceneGraph scene, Primitive parent, Point offsetPoint)
		{
			RenderAnnotation(scene, GetRenderPointFromParent(parent), offsetPoint);
		}

		/// <summary>
		/// Draws from the point to the element.
		/// </summary>
		public override void RenderAnnotation(SceneGraph scene, Point renderPoint, Primitive offsetParent)
		{
			RenderAnnotation(scene, renderPoint, GetRenderPointFromParent(offsetParent));
		}

		/// <summary>
		/// Draws the line from the render point to the offset point, then what stands at the
		/// offset end.
		/// </summary>
		public override void RenderAnnotation(SceneGraph scene, Point renderPoint, Point offsetPoint)
		{
			Line line = new Line(renderPoint, offsetPoint, lineStyle);
			if (pe != null)
				line.PE = pe;
			scene.Add(line);
			RenderEnd(scene, offsetPoint);
		}

		/// <summary>
		/// Adds the text, if any, at the offset end.
		/// </summary>
		protected virtual void RenderEnd(SceneGraph scene, Point endPoint)
		{
			if (!string.IsNullOrEmpty(text))
				scene.Add(new Text(endPoint, text, textStyle != null ? textStyle : new LabelStyle()));
		}

		#endregion RenderAnnotation

		#region Clone

		/// <summary>
		/// A deep copy.
		/// </summary>
		public override Annotation Clone()
		{
			LineAnnotation clone = (LineAnnotation)Activator.CreateInstance(GetType());
			CopyTo(clone);
			return clone;
		}

		/// <summary>
		/// Copies this annotation's values into the other.
		/// </summary>
		protected virtual void CopyTo(LineAnnotation clone)
		{
			clone.Location = Location != null ? Location.Clone() : null;
			clone.Offset = Offset != null ? Offset.Clone() : null;
			clone.OffsetMode = OffsetMode;
			clone.pe = pe != null ? pe.Clone() : null;
			clone.lineStyle = lineStyle != null ? lineStyle.Clone() : null;
			clone.text = text;
			clone.textStyle = textStyle != null ? textStyle.Clone() : null;
		}

		#endregion Clone
	}
}
