/*
 * Draws the chart border as a single Box, filled with the background color or image and stroked
 * with the appearance's color, thickness, draw style and corner radius. The box is inset by half
 * the thickness on each side so the stroke stays within the layer bounds. Raised adds a raised
 * gradient and, when there is no image, shifts the fill color.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;


namespace Infragistics.UltraChart.Core.Layers
{
	public class BorderLayer : Layer
	{
		#region Getters/Setters

		public Color GetBackgroundColor()
		{
			return backgroundColor;
		}
		public void SetBackgroundColor( Color color )
		{
			backgroundColor = color;
		}
		public Color GetBorderColor()
		{
			return borderColor;
		}
		public void SetBorderColor( Color color )
		{
			borderColor = color;
		}
		public Image GetBackgroundImage()
		{
			return backgroundImage;
		}
		public void SetBackgroundImage( Image backImage )
		{
			backgroundImage = backImage;
		}
		public ImageFitStyle BackgroundImageStyle
		{
			get { return image_fit_style; }
			set { image_fit_style = value; }
		}
		#endregion


		#region Member Variables
		/// <summary>
		/// Background fill color, with its default taken from DefaultConstants.
		/// </summary>
		private Color backgroundColor = DefaultConstants.D_TitleLayerBackgroundColor;
		private Color borderColor = Color.Navy;
		private Image backgroundImage = null;
		private ImageFitStyle image_fit_style = DefaultConstants.D_BackImageFitStyle;
		#endregion


		#region Constructor(s)
		public BorderLayer( IChartComponent component, ChartCore core ) : base( component, core )
		{
		}

		#endregion

		/// <summary>
		/// Gets the ChartAppearance object for the border layer.
		/// </summary>
		public override ChartAppearance GetAppearance()
		{
			return component.GetChartAppearance( ChartAppearanceTypes.Border );
		}


		/// <summary>
		/// Uses fill scene graph.  
		/// </summary>
		public override void FillSceneGraph( SceneGraph scene )
		{
			base.FillSceneGraph(scene);
			BorderAppearance appearance = (BorderAppearance)GetAppearance();

			// A thickness of 4 gives an inset of 2 and a box 4 pixels narrower and shorter;
			// integer division makes a thickness of 5 inset by 2 as well.
			int inset = appearance.Thickness/2;
			Box box = new Box( new System.Drawing.Point(outerBounds.X + inset, outerBounds.Y + inset), outerBounds.Width - appearance.Thickness, outerBounds.Height - appearance.Thickness);

			box.PE.Fill = backgroundColor;
			box.PE.FillOpacity = backgroundColor.A;
			box.PE.Stroke = appearance.Color;
			box.PE.StrokeOpacity = appearance.Color.A;
			box.PE.StrokeWidth = appearance.Thickness;
			box.lineStyle = new LineStyle();
			box.lineStyle.DrawStyle = appearance.DrawStyle;
			box.Roundness = appearance.CornerRadius;
			box.Path = Path;

			if (appearance.Raised)
			{
				box.PE.FillGradientStyle = GradientStyle.Raise;
			}

			// An image replaces the color fill and is tiled with flipping; the Fill set above
			// stays the plain background color.
			if (backgroundImage != null)
			{
				box.PE.ElementType = PaintElementType.Image;
				box.PE.FillImage = backgroundImage;
				box.PE.ImageFitStyle = BackgroundImageStyle;
				box.PE.ImageWrapMode = WrapMode.TileFlipXY;
			}
			else
			{
				// A background with any channel above 128 counts as light and is shifted by -40
				// for a raised border, while a darker one is shifted by +40; flat borders keep the
				// color.
				bool brightenUp = (backgroundColor.R > 128 || backgroundColor.G > 128 || backgroundColor.B > 128);
				Color surfaceColor;
				if (appearance.Raised)
				{
					if (brightenUp)
						surfaceColor = MiscFunctions.BrightenColor( backgroundColor, -40 );
					else
						surfaceColor = MiscFunctions.BrightenColor( backgroundColor, 40 );
				}
				else
					surfaceColor = backgroundColor;
				box.PE.Fill = surfaceColor;
				box.PE.FillOpacity = surfaceColor.A;
			}

			scene.Add( box );
		}

	}
}
