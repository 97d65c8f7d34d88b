/*
 * Lays out and draws the four chart titles as child panels held in titlePanels in the fixed order
 * Top, Left, Right, Bottom, which every method here relies on. SetBounds gives the top and bottom
 * panels the full width and fits the side panels between them, while a hidden panel still reserves
 * borderSize. GetChartBounds returns the space left for the chart, and FillSceneGraph adds only
 * the visible panels. Each TitlePanel reads its own title appearance for extent, visibility, text
 * and style, and turns the text into one Text primitive.
 */
using System;
using System.Drawing;

using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Core.Primitives;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// Summary description for TitleLayer.
	/// </summary>
	public class TitleLayer : Layer
	{
		private int borderSize = 5;
		/// <summary>
		/// Indexes 0 to 3 are Top, Left, Right and Bottom. The constructor fills all four, so no
		/// entry is null afterward.
		/// </summary>
		public TitlePanel [] titlePanels = new TitlePanel[4];

		public TitleLayer(IChartComponent component, ChartCore  core) : base(component, core)
		{			
			CreateTitlePanels();
		}
		private void CreateTitlePanels() 
		{
			this.titlePanels[0] = new TitlePanel(component, this.Core, TitleLocation.Top);
			this.titlePanels[1] = new TitlePanel(component, this.Core, TitleLocation.Left);
			this.titlePanels[2] = new TitlePanel(component, this.Core, TitleLocation.Right);
			this.titlePanels[3] = new TitlePanel(component, this.Core, TitleLocation.Bottom);
		}

		public override string Path {
			get {
				return base.Path;
			}
			// Setting the layer path also gives each panel a child path, so a layer path P gives
			// P.Top, P.Left, P.Right and P.Bottom.
			set {
				base.Path = value;
				titlePanels[0].Path = value + ".Top";
				titlePanels[1].Path = value + ".Left";
				titlePanels[2].Path = value + ".Right";
				titlePanels[3].Path = value + ".Bottom";
			}
		}


		public override void SetBounds(Rectangle bounds)
		{
			base.SetBounds(bounds);
			
			// Each extent is the panel's title extent when it is visible and borderSize otherwise,
			// so a hidden title still leaves a 5 pixel gap for the neighbouring panels.
			int titlePanelW1 = this.titlePanels[0].IsVisible()? this.titlePanels[0].GetExtent(): this.borderSize;
			int titlePanelW2 = this.titlePanels[1].IsVisible()? this.titlePanels[1].GetExtent(): this.borderSize;
			int titlePanelW3 = this.titlePanels[2].IsVisible()? this.titlePanels[2].GetExtent(): this.borderSize;
			int titlePanelW4 = this.titlePanels[3].IsVisible()? this.titlePanels[3].GetExtent(): this.borderSize;
			
			if(titlePanels[0].IsVisible()) 
			{
				titlePanels[0].SetBounds(outerBounds.X, outerBounds.Y, 
					outerBounds.Width, titlePanelW1);

			}
			if(titlePanels[1].IsVisible()) 
			{
				// Side panels sit between the top and bottom strips. With a 400x300 area at the
				// origin, a visible 30 pixel top title, a hidden bottom title and a 20 pixel left
				// title, the left panel is (0, 30, 20, 265).
				titlePanels[1].SetBounds(outerBounds.X, titlePanelW1, 
					titlePanelW2, 
					outerBounds.Height - (titlePanelW1 +  titlePanelW4));
			}

			if(titlePanels[2].IsVisible()) 
			{
				titlePanels[2].SetBounds(outerBounds.Width - titlePanelW3, titlePanelW1, 
					titlePanelW3, 
					outerBounds.Height - (titlePanelW1 + titlePanelW4));
			}
			
			if(titlePanels[3].IsVisible()) 
			{
				titlePanels[3].SetBounds(outerBounds.X, outerBounds.Height - titlePanelW4, 
					outerBounds.Width, titlePanelW4);
			}
		
		}

		/// <summary>
		/// The bounds left to the chart between the four panels (a hidden one keeps borderSize),
		/// as SetBounds lays them out.
		/// </summary>
		public Rectangle GetChartBounds()
		{
			// With the same 400x300 example and a hidden right title, the result is (20, 30, 375,
			// 265).
			int top = titlePanels[0].IsVisible() ? titlePanels[0].GetExtent() : borderSize;
			int left = titlePanels[1].IsVisible() ? titlePanels[1].GetExtent() : borderSize;
			int right = titlePanels[2].IsVisible() ? titlePanels[2].GetExtent() : borderSize;
			int bottom = titlePanels[3].IsVisible() ? titlePanels[3].GetExtent() : borderSize;
			return new Rectangle(outerBounds.X + left, outerBounds.Y + top,
				outerBounds.Width - left - right, outerBounds.Height - top - bottom);
		}
 
		public override void FillSceneGraph(SceneGraph scene)
		{
			base.FillSceneGraph(scene);


			if(titlePanels[0].IsVisible())
				titlePanels[0].FillSceneGraph(scene);

			if(titlePanels[1].IsVisible())
				titlePanels[1].FillSceneGraph(scene);

			if(titlePanels[2].IsVisible())
				titlePanels[2].FillSceneGraph(scene);

			if(titlePanels[3].IsVisible())
				titlePanels[3].FillSceneGraph(scene);

		}
	}

	/// <summary>
	/// Summary description for TitlePanel.
	/// </summary>
	public class TitlePanel : Layer
	{

		private TitleLocation location;

		public TitlePanel(IChartComponent component, ChartCore core, TitleLocation location) : base(component, core)
		{
			this.location = location;
		}

		public override ChartAppearance GetAppearance() 
		{
		
			// Get the appropriate chart appearance object
			switch(this.location) 
			{
				case TitleLocation.Top: 
					return component.GetChartAppearance(ChartAppearanceTypes.TitleTop);
				case TitleLocation.Left:
					return component.GetChartAppearance(ChartAppearanceTypes.TitleLeft);
				case TitleLocation.Right:
					return component.GetChartAppearance(ChartAppearanceTypes.TitleRight);
				case TitleLocation.Bottom:
					return component.GetChartAppearance(ChartAppearanceTypes.TitleBottom);
			}

			return null;
		}

		public int GetExtent() 
		{
			TitleAppearance title = 
				(TitleAppearance) this.GetAppearance();

			return title.Extent;
		}

		public override bool IsVisible()
		{
			TitleAppearance title = 
				(TitleAppearance) this.GetAppearance();

			return title.Visible;
		}


		public override void FillSceneGraph(SceneGraph scene)
		{
			base.FillSceneGraph(scene);

			TitleAppearance title = 
				(TitleAppearance) this.GetAppearance();
			

			if(!title.Visible)
				return;

			// By setting this environment variable, we force the value
			// of certain format keywords to be illegal
			this.ChartCore.Environment["LABEL_RENDER_LOCATION"] = LabelRenderLocation.TitleLayer;
			// The title text goes through the label keyword expansion with the title-layer marker
			// set just above.
			string expandedValue = LabelFormatter.replaceKeywords(this.Core.Environment,title.Text);
			
			LabelStyle labelStyle = new LabelStyle();
			labelStyle.Font = title.Font;
			labelStyle.FontSizeBestFit = title.FontSizeBestFit;
			labelStyle.FontColor = title.FontColor;
			labelStyle.HorizontalAlign = title.HorizontalAlign;
			labelStyle.VerticalAlign = title.VerticalAlign;
			labelStyle.WrapText = title.WrapText;

			// The anchor starts at the middle of the top edge. Only the side titles use it,
			// because top and bottom titles are laid into the whole inner rectangle.
			Point p = innerBounds.Location;
			p.X += innerBounds.Width / 2;

			switch(location) 
			{
				case TitleLocation.Left: 
					labelStyle.Orientation = TextOrientation.VerticalLeftFacing;
					break;
				case TitleLocation.Right:
					labelStyle.Orientation = TextOrientation.VerticalRightFacing;
					break;
				case TitleLocation.Top:
					labelStyle.Orientation = TextOrientation.Horizontal;
					break;
				case TitleLocation.Bottom:
					labelStyle.Orientation = TextOrientation.Horizontal;
					break;
			}

			if (location == TitleLocation.Left || location == TitleLocation.Right) 
			{
				// For side titles the alignment moves the anchor along Y. With inner bounds (0,
				// 30, 20, 265), Center puts it at (10, 162); Far moves it to the bottom only for
				// the right title, and the remaining cases stay at the top.
				switch(labelStyle.HorizontalAlign) 
				{
					case StringAlignment.Center:
						p.Y += innerBounds.Height / 2;
						break;
					case StringAlignment.Far:
						if (location == TitleLocation.Right)
							p.Y += innerBounds.Height;
						break;
					case StringAlignment.Near:
						// The left title reads upward, so it starts at the bottom.
						if (location == TitleLocation.Left)
							p.Y += innerBounds.Height;
						break;
				}

				Text text = new Text(p, 
					expandedValue, labelStyle);
				text.Path = this.Path;
				scene.Add(text);
			}
			else 
			{
				Text t = new Text(this.innerBounds, 
					expandedValue, labelStyle);
				t.Path = this.Path;
				scene.Add(t);
			}			
	}
	}
}
