using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data;

namespace Infragistics.UltraChart.Core
{
	/// <summary>
	/// Summary description for SceneGraph.
	/// </summary>
	public class SceneGraph : System.Collections.CollectionBase, IDisposable
	{
		#region Constructors

		/// <summary>
		/// Empty graph; primitives are appended in draw order, so list position decides paint order
		/// and hit-test priority.
		/// </summary>
		public SceneGraph()
		{
		}

		#endregion Constructors

		#region Interface Implementations

		// IDispose implmentation below

        public void Dispose()
        {
            // cascade down a Dispose call on the internal array.
            Clear();
        } // void Dispose()

		#endregion Interface Implementations

		#region Overloaded Class Operators

		/// <summary>
		/// Indexer casts on read, so an element that is not a Primitive throws InvalidCastException
		/// here rather than on insert.
		/// </summary>
		public Primitive this[int index]
		{
			get
			{
				return (Primitive) List[index];
			}

			set
			{
				List[index] = value;
			}
		}

		#endregion Overloaded Class Operators

		#region Class Operators

		/// <summary>
		/// Adds a primitive to the scene graph.
		/// </summary>
		/// <param name="value">The primitive to add</param>
		/// <returns>The index of thr added primitive</returns>
		public int Add(Primitive value)
		{
			return List.Add(value);
		}
		
		/// <summary>
		/// Finds the index of a primitive
		/// </summary>
		/// <param name="value">The primitive to search for</param>
		/// <returns>The index of the primitive</returns>
		public int IndexOf(Primitive value)
		{
			return List.IndexOf(value);
		}

		/// <summary>
		/// Inserts a primitive at a specific index
		/// </summary>
		/// <param name="index">The index to insert (if greater than bounds then append)</param>
		/// <param name="value">The primitive to insert</param>
		public void Insert(int index, Primitive value)
		{
			List.Insert(index, value);
		}
		
		/// <summary>
		/// removes a primitive from the scene graph
		/// </summary>
		/// <param name="value">The primitive to remove</param>
		public void Remove(Primitive value)
		{
			List.Remove(value);
		}

		/// <summary>
		/// Tests for presence of a primitive in the scene graph
		/// </summary>
		/// <param name="value">the primitive to find</param>
		/// <returns>true / false</returns>
		public bool Contains(Primitive value)
		{
			return List.Contains(value);
		} // public bool Contains(Primitive value)

		/// <summary>
		/// Inserts the given primitive before beforePrimitive.
		/// </summary>
		/// <param name="primitiveToInsert">Primitive to insert.</param>
		/// <param name="beforePrimitive">Primitive to insert before.</param>
		public virtual void InsertBefore(Primitive primitiveToInsert, Primitive beforePrimitive)
		{
			// If beforePrimitive is absent IndexOf returns -1 and the insert fails with an
			// out-of-range error rather than appending.
			int index = IndexOf(beforePrimitive);
			Insert(index, primitiveToInsert);
		}


		/// <summary>
		/// Gets a primitive based on Row and column, recursing through the scene graph defined by the primitives tree structure.  By following each branch until the desired row-column is found.  
		/// </summary>
		/// <param name="row">Row of the target primitive</param>
		/// <param name="column">Column of the target primitive.</param>
		/// <returns></returns>
		public Primitive GetPrimitiveFromRowColumn(int row, int column)
		{
			return RecursePrimitivesRowColumn(this, row, column);
		}

		/// <summary>
		/// Gets a primitive based on Row and column, recursing through the scene graph defined by the primitives tree structure.  By following each branch until the desired row-column is found.  
		/// If the given type is not null and the found 
		///   primitive is assignable from the type then is is returned otherwise a null reference is returned.
		/// </summary>
		/// <param name="row">Row of the target primitive</param>
		/// <param name="column">Column of the target primitive.</param>
		/// <param name="primitiveType">The type to string against the found primitive</param>
		/// <returns></returns>
		public Primitive GetPrimitiveFromRowColumn(int row, int column, Type primitiveType)
		{
			// Negative indices are rejected up front; the recursive search alone would just return
			// null for them.
			if (row < 0 || column < 0)
			{
				string message = SR.GetString("SR_1029");

				// When both are negative only the row is reported, since the row test is checked
				// first.
				object badValue = (row < 0) ? row : column;
				string valueType = (row < 0) ? "row" : "column";
				throw new ArgumentException(string.Format(message, badValue, valueType));
			}
			// The search is depth first with children before the parent, so a matching child wins
			// over a matching parent with the same row and column.
			Primitive p = RecursePrimitivesRowColumn(this, row, column);
			//if there is a primitive AND we care what type it is then check it return only return it if it is what we want 
			if (p != null && null != primitiveType)
				return (primitiveType.IsAssignableFrom(p.GetType()) ? p : null);
			// The type filter uses IsAssignableFrom, so a primitive of a derived type also passes.
			return p; // we either don;t have a primitive or we don;t care what type it is so return.
		}// GetPrimitiveFromRowColumn()
		/// <summary>
		/// Recursive function to get the primitive than exists at the given row and column.  If no such primitive exists a
		/// null reference is returned
		/// </summary>
		/// <param name="primitives">a list of primitives to search for the given row and column</param>
		/// <param name="row">The row of the primitive</param>
		/// <param name="column">The column of the primitive.</param>
		/// <returns>The primitive identified or null if not found</returns>
		private Primitive RecursePrimitivesRowColumn(IList primitives, int row, int column)
		{
			// Primitives are visited in list order, so among duplicates with the same row and
			// column the first one reached is returned.
			for (int i = 0; i < primitives.Count; i++)
			{
				// first recurse through any children
				if (((Primitive)primitives[i]).GetPrimitives() != null)
				{
					Primitive primitive = 
						RecursePrimitivesRowColumn(((Primitive)primitives[i]).GetPrimitives(), row, column);
					// returned a found primitive then return it.
					if (primitive != null)
						return primitive;
				}// If there are primitives
				// ok. if this primitive is identified by row and column, then check it.
				if ((((Primitive)primitives[i]).Caps & Primitive.Capabilities.RowColumn) > 0)
				{
					// Only primitives flagged with the RowColumn capability are compared; others
					// may carry unrelated Row and Column values.
					if (((Primitive)primitives[i]).Row == row && ((Primitive)primitives[i]).Column == column)
						return (Primitive)primitives[i];
				}
			}
			//didn't find what we where looking, for
			return null;
		}// RecursePrimitivesRowColumn()

		/// <summary>
		/// Gets a primitive based on a hit test of what was found under a given point.
		/// </summary>
		/// <param name="point">The point the user of the chart clicked on</param>
		/// <returns>
		/// The primitive under4 the point or null if there is no primitive under the point.
		/// </returns>
		public Primitive GetPrimitiveFromPoint(Point point)
		{
			// Returns null when nothing under the point carries the RowColumn capability, even if
			// some primitive was hit.
			return RecursePrimitivesHitTest(this, point);
		}// GetPrimitiveFromPoint()

		/// <summary>
		/// Recursive function to get the primitive than exists under a given point.  If no such primitive exists a
		/// null reference is returned.  There are differeing responses with regard to primitive levels.
		/// </summary>
		/// <param name="primitives">the primitives, and all its children to hit test</param>
		/// <param name="point">The point the user clicked on</param>
		/// <returns>The primitive identified at the given point or null if not found.</returns>
		private Primitive RecursePrimitivesHitTest(IList primitives, Point point)
		{
			// first scan the primitive list at this level.
			for (int i = 0; i < primitives.Count; i++)
			{
				// hit Always first. The hit (ground) always gets selected, no matter where you clicked.
				if (primitives[i] != null && (int)((Primitive)primitives[i]).Caps > 1023)
				{
					// First pass checks only primitives whose capability bits exceed 1023 and
					// returns the first hit without recursing, so these take priority over
					// everything else at this level.
					if (((Primitive)primitives[i]).HitTest(point))
						return (Primitive)primitives[i];
				}
			}// end first pass (just looking for the hit primitive

			// ok. we we didn't have a hit primitive to just us, so now scan the primitive list from the top down.
			for (int i = primitives.Count - 1; i > -1; i--)
			{
				if (primitives[i] != null )
				{
					// first recurse through any children
					if (((Primitive)primitives[i]).GetPrimitives() != null)
					{
						// Children are tested before their parent, so a hit child is returned in
						// place of the group that holds it.
						Primitive primitive = 
							RecursePrimitivesHitTest(((Primitive)primitives[i]).GetPrimitives(), point);
						// We work what we want now, so return

						if (primitive != null)
							return primitive;
					}// if there are child primitives

					// childeren we don't have a valid response, so scan the primitive at this level.
					if (((Primitive)primitives[i]).HitTest(point))
					{
						// is this one of the primitive tpyes we want to return > Marker, Area, Bar, Column, PolyLine, Spline, Pie, Stocks
						if ((((Primitive)primitives[i]).Caps & Primitive.Capabilities.RowColumn) > 0)
							return (Primitive)primitives[i];
					}// If the user has clicked on this primitive...
				}// If ant primitives
			}// forloop of all the primitives searching for a hit test grouping capability
			// if here, then we didn't have a valud match, so return.
			return null;
		}//RecursePrimitivesHitTest()
		#endregion Class Operators

		#region Methods to Add Rotated Primitaves

		/// <summary>
		/// Used internally to inject appropriate translations and rotations for rotated primitives so that
		/// when rotated, the primitive appears normal.
		/// </summary>
		/// <param name="rotationAngle">The angle of the rotation</param>
		/// <param name="renderPoint">The render point in the 2D space (with no translation or rotation)</param>
		/// <param name="primitive">The primitives that need rotating</param>
		internal void AddRotatedPrimitive(int rotationAngle, Point renderPoint, Primitive primitive)
		{
			// Wraps the single primitive so both overloads share one bracketing sequence.
			AddRotatedPrimitives(rotationAngle, renderPoint, new Primitive[] { primitive });
		}

		/// <summary>
		/// Used internally to inject appropriate translations and rotations for rotated primitives so that
		/// when rotated, the primitives appear normal.
		/// </summary>
		/// <param name="rotationAngle">The angle of the rotation</param>
		/// <param name="renderPoint">The render point in the 2D space (with no translation or rotation)</param>
		/// <param name="primitives">The primitives that need rotating</param>
		internal void AddRotatedPrimitives(int rotationAngle, Point renderPoint, Primitive[] primitives)
		{
			// Order matters: a rotating context, then the primitives, then a reset context, so the
			// rotation applies only to the primitives between them.
			GraphicsContext g = new GraphicsContext();
			g.Transform = new Matrix();
            // The rotation is around renderPoint rather than the origin, so the primitives turn in
            // place; the angle is in degrees.
            g.Transform.RotateAt((float)rotationAngle, renderPoint, MatrixOrder.Append);
			this.Add(g);

            foreach (Primitive p in primitives)
            {
			    this.Add(p);
            }
            // A fresh context with ResetTransform restores the identity transform so later
            // primitives are drawn unrotated.
            g = new GraphicsContext();
			g.ResetTransform = true;
			this.Add(g);
		}

		#endregion
	}
}
