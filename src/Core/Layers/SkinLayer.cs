/*
 * Applies chart-wide styling to an already-filled scene graph in three passes: when the color
 * model is CustomSkin, skin paint elements are handed out to skinnable primitives by row or
 * column; then every enabled effect runs; then every enabled override runs. All three passes
 * change the shared SceneGraph in place, and overrides run last, so nothing else in this class
 * rewrites what they set.
 */
using System;
using System.Drawing;

using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>
	/// Summary description for SkinLayer.
	/// </summary>
	public class SkinLayer : Layer
	{

		public SkinLayer(IChartComponent component, ChartCore  core) : base(component, core)
		{
			}

		private SceneGraph FillSceneGraphShadow(SceneGraph scene)
		{

			SkinAppearance skin = (SkinAppearance)
				component.GetChartAppearance(ChartAppearanceTypes.Skin);

			ColorAppearance colorApp = (ColorAppearance)
				component.GetChartAppearance(ChartAppearanceTypes.Color);

			SceneGraph scene2 = new SceneGraph();


			return scene2;
		}

		public override void FillSceneGraph(SceneGraph scene)
		{
			ColorAppearance colorApp = (ColorAppearance)
				component.GetChartAppearance(ChartAppearanceTypes.Color);

			// Skinning is skipped for any other color model, but the effects and overrides below
			// still run.
			if(colorApp.ModelStyle == ColorModels.CustomSkin)
			{				
				SkinAppearance skin = (SkinAppearance)
		component.GetChartAppearance(ChartAppearanceTypes.Skin);
				FillSceneGraphPaintElement(scene, skin);

			}	
			EffectsAppearance effeApp = (EffectsAppearance)
				component.GetChartAppearance(ChartAppearanceTypes.Effects);				
			FillSceneGraphEffects(scene, effeApp);

			OverrideAppearance overApp = (OverrideAppearance)
				component.GetChartAppearance(ChartAppearanceTypes.Override);

			FillSceneGraphOverride(scene, overApp);

			
			
		}
		
		
		private void FillSceneGraphOverride(SceneGraph scene, OverrideAppearance overrides) 
		{
			if (overrides.Enabled) 
			{
				foreach (Override o in overrides.Overrides) 
				{
					if (o.Enabled) 
					{
						o.Apply(scene);
					}

				}
			}
		}

		private void FillSceneGraphEffects(SceneGraph scene, EffectsAppearance effects) 
		{
			if (effects.Enabled) 
			{
				foreach (IEffect effect in effects.Effects) 
				{
					// Only apply effect if it itself is enabled
					if (!(effect is Effect) || ((Effect) effect).Enabled) 
					{
						// An IEffect that is not an Effect has no Enabled flag, so it is applied
						// whenever the effects appearance itself is enabled.
						effect.Apply(scene);
					}
				}
			}
		}



		
		private void FillSceneGraphPaintElement(SceneGraph scene, SkinAppearance skinApp)
		{
	
			
			PaintElementCollection col = skinApp.GetElements();
			// A missing or empty skin collection leaves every primitive's paint element as it was,
			// and these returns keep the modulo below from dividing by zero.
			if(col == null) return;
			if(col.Count < 1) return;

			if(scene != null && scene.Count>0 && col != null)
			{
				foreach(object o in scene)
				{

					if(o is PrimitiveShape)
					{

						PrimitiveShape prim = (PrimitiveShape)o;
						
						// Primitives whose Path contains ScrollBar keep their own paint element.
						if(prim.Path != null)
							if(prim.Path.IndexOf("ScrollBar") > -1)
								continue;

						
						if((prim.Caps & PCaps.Skin) == PCaps.Skin)
						{
							// Elements cycle through the collection: with 3 elements, row (or
							// column) 4 gets col[4 % 3] = col[1]. A negative row or column leaves
							// the primitive unchanged.
							if(skinApp.ApplyRowWise)   
							{
								if(prim.Row>=0)
									prim.PE = col[prim.Row % col.Count];
							}
							else
							{
								if(prim.Column>=0)
									prim.PE = col[prim.Column % col.Count];
							}
						}
					}

				}
			}

		}//end function
	}//end class
}
