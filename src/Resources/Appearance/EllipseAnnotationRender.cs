using System;
using System.Drawing;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// The part of EllipseAnnotation that draws the ellipse.
	/// </summary>
	public partial class EllipseAnnotation
	{
		#region RenderAnnotation

		/// <summary>
		/// Adds an ellipse centred on the point, Width x Height pixels (a negative value fits the
		/// text plus 10%), outlined in OutlineDrawStyle, with the text centred in it.
		/// </summary>
		public override void RenderAnnotation(SceneGraph scene, Point renderPoint)
		{
			Font font = this.TextStyle != null ? this.TextStyle.Font : new Font("Arial", 12f);
			SizeF textSize = Platform.GetStringSizePixels(this.Text, font);
			int width = this.Width < 0 ? (int)(textSize.Width * 1.1) : this.Width;
			int height = this.Height < 0 ? (int)(textSize.Height * 1.1) : this.Height;

			Ellipse ellipse = new Ellipse(new Rectangle(renderPoint.X - width / 2, renderPoint.Y - height / 2, width, height));
			if (this.PE != null)
				ellipse.PE = this.PE;
			ellipse.lineStyle = new LineStyle();
			ellipse.lineStyle.DrawStyle = this.OutlineDrawStyle;
			scene.Add(ellipse);

			Text text = new Text(renderPoint, this.Text, this.TextStyle != null ? this.TextStyle : new LabelStyle());
			scene.Add(text);
		}

		#endregion RenderAnnotation
	}
}
