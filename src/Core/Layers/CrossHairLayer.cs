#region Using directives

using System;
using System.Drawing;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

#endregion // Using directives

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// Layer responsible for building the scene illustrating a cross hair on the chart.
	/// </summary>
	public class CrossHairLayer : ChartLayer
	{
		private ChartType _ChartType;

		private Point _Center;

		/// <summary>
		/// -1 means no pointer position has been set yet.
		/// </summary>
		public int	hairx	=-1;
		public	int hairy	=-1;

		private int _Radius	= 200;


		public CrossHairLayer (IChartComponent component, ChartCore core):base (component, core)
		{
		}
		
		/// <summary>
		/// Gets/Sets the ChartType for which the Crosshair is meant for.
		/// </summary>
		public ChartType ChartType 
		{
			get
			{
				return _ChartType;
			}

			set
			{
				_ChartType = value;
			}
		}

		/// <summary>
		/// Gets/Sets the center point
		/// </summary>
		public Point Center
		{
			get
			{
				return _Center;
			}

			set
			{
				_Center = value;
			}
		}

		/// <summary>
		/// Gets/Sets the radius of the polar corsshair
		/// </summary>
		public int Radius
		{
			get
			{
				return _Radius;
			}

			set
			{
				_Radius = value;
			}
		}

		/// <summary>
		/// Method that defines how to fill the chart
		/// </summary>
		/// <param name="scene"></param>
		public override void FillSceneGraph(SceneGraph scene)
		{
			base.FillSceneGraph(scene);

			if (_ChartType == ChartType.PolarChart)
			{
                // X and Y are swapped into h so that Atan2(h.X, h.Y) gives the angle of the offset
                // (dx, dy) measured from the X axis, matching the Cos/Sin use below.
                Point h	= new Point(hairy - _Center.Y, hairx - _Center.X);
				double phi = Math.Atan2((double)h.X, (double)h.Y);
				double r = Math.Sqrt(h.X * h.X + h.Y * h.Y);
				// The overlay is drawn only while the pointer is inside the polar radius.
				if (r < _Radius)
				{
					// The radial line always reaches the full radius along the pointer's angle,
					// not just to the pointer.
					Point h2 = new Point((int)(_Radius * Math.Cos(phi)), (int)(_Radius * Math.Sin(phi)));
					h2.Offset(_Center.X, _Center.Y);
					Line line = new Line(_Center, h2);
					scene.Add(line);

					// Circles of 5 pixels or less are skipped, as they would show only as a dot at
					// the center.
					if (r > 5)
					{
						Ellipse ellipse = new Ellipse (_Center,(int)r);
						// The circle has no fill, so only its outline is drawn over the chart.
						ellipse.PE.FillOpacity = 0;
						scene.Add(ellipse);
					}
				}

			}
			else
			{
				// Straight crosshair lines span the inner bounds through the pointer position.
				Line line	= new Line((new Point(innerBounds.X,hairy)), (new Point(innerBounds.Right,hairy)));
				Line line2	= new Line(new Point(hairx,innerBounds.Y), new Point(hairx,innerBounds.Bottom));

				line.Path	= line2.Path	= this.Path;

				scene.Add(line);
				scene.Add(line2);

			}
		}
	}
}
