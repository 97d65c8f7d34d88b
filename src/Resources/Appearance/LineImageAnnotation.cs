using System;
using System.Drawing;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>
	/// A line annotation with an image centred on its offset end.
	/// </summary>
	public class LineImageAnnotation : LineAnnotation
	{
		#region Fields

		private Image image;

		#endregion Fields

		#region Properties

		/// <summary>
		/// The image drawn at the offset end, at its own size, or null.
		/// </summary>
		public Image Image
		{
			get { return image; }
			set { image = value; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Adds the image centred on the end, then the text, if any.
		/// </summary>
		protected override void RenderEnd(SceneGraph scene, Point endPoint)
		{
			if (image != null)
			{
				Box box = new Box(new Rectangle(endPoint.X - image.Width / 2, endPoint.Y - image.Height / 2, image.Width, image.Height));
				box.PE = new PaintElement(image);
				box.PE.StrokeWidth = 0;
				scene.Add(box);
			}
			base.RenderEnd(scene, endPoint);
		}

		/// <summary>
		/// Copies the values, sharing the image.
		/// </summary>
		protected override void CopyTo(LineAnnotation clone)
		{
			base.CopyTo(clone);
			((LineImageAnnotation)clone).image = image;
		}

		#endregion Methods
	}
}
