using System;
using System.Collections;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core
{
	/// <summary>
	/// An abstract base class used to describe a scale. Numeric and time-based 
	/// concrete classes are given in this file as well.
	/// </summary>
	public abstract class RulerBase : IRuler, IAdvanceAxis, IOperate, IComparer, IScrollScaleWindow, IMapWindow, IMapLog, IRangeType, ITickmark 
	{
		#region Fields
        #region IRuler
		private double m_Scroll = 0.0;
		private double m_Scale = 1.0;
		private double m_MapMinimum = 0.0;
		private double m_MapMaximum = 1.0;
		private double m_LogBase = 10;
		private double m_Exponent_min = -1;
		private double m_Exponent_max = 1;
        #endregion

        #region IAdvanceAxis
        private AxisRangeType mRangeType;
		private object mRangeMin;
		private object mRangeMax;
        #endregion

        #region IOperate
        private object m_WindowMinimum;
		private object m_WindowMaximum;
		private object m_Minimum;
		private object m_Maximum;
        #endregion 

        #region ITickmark
        private NumericAxisType m_RulerType;
        private AxisTickStyle _TickStyle;
        private object _TickInterval;
        private double _TickPercentage;
        private bool _ZeroAlign;
        #endregion  
        #endregion

        #region Properties

        #region IOperate
        /// <summary>
        /// A method that determines if a given data item
        /// is visible within the viewing window.
        /// </summary>
        /// <param name="d_i">Data item to test.</param>
        /// <returns>True if the data bit will show up in the window.</returns>
		public bool ItemVisible(object d_i)
        {
            bool retVal;

            // Both bounds are inclusive: an item equal to a window edge or a range edge counts as
            // visible. It must lie inside the scrolled window and inside the range in effect, so a
            // window set outside that range hides everything.
            retVal = ((Compare(WindowMaximum, d_i) > -1)
                    && (Compare(WindowMinimum, d_i) < 1))
                    && ((Compare(InternalMax, d_i) > -1)
                        && (Compare(InternalMin, d_i) < 1));
            return retVal;
		}
        #endregion

        #region IMapWindow
        /// <summary>
        /// Map a data value to screen space (1-dimensional).
        /// </summary>
        /// <param name="d_i">Data item to map.</param>
        /// <returns>Screen coordinate (in float format).</returns>
        public double Map(object d_i)
		{
			double retVal = MapMinimum;

            if ( RulerType == NumericAxisType.Logarithmic)
            {
                retVal = logmap( d_i );
            }
            else
            {
                retVal = linear( d_i );
            }
			return retVal;
		}

		/// <summary>
		/// Map a screen coordinate back to a data value (1-dimensional).
		/// </summary>
		/// <param name="d_i">Screen coordinate to map.</param>
		/// <returns>Data value.</returns>
		public object MapInverse(double d_i)
		{
			object retVal;

            if ( RulerType == NumericAxisType.Logarithmic)
            {
                retVal = logmapInverse( d_i );
            }
            else
            {
                retVal = linearInverse( d_i );
            }
			
			return retVal;
		}
        #endregion

        #region Local Property Actors
        /// <summary>
        /// Converts a screen coordinate back to a data value.
        /// </summary>
        /// <param name="m_i">Screen coordinate.</param>
        /// <returns>Data-typed value.</returns>
        private object linearInverse( double m_i )
        {
            object retVal = null;

            retVal = InverseNumericOf( NumericOf( WindowMinimum ) +
                        ( m_i - MapMinimum) * NumericOf( WindowRange ) / MapRange);

            return retVal;
        }

        /// <summary>
        /// Undoes logmap: the coordinate's fraction of MapRange gives the exponent within the
        /// exponent window, and LogBase raised to that exponent gives the data value.
        /// </summary>
        private object logmapInverse( double d_i )
        {
            object retVal = null;
            double mapVal;

            mapVal = ExponentWindowMin + ExponentWindowRange * (( d_i - MapMinimum ) / MapRange );

            retVal = InverseNumericOf(Math.Pow( LogBase, mapVal ));

            return retVal;
        }

        /// <summary>
        /// Returns a continuous-sense value that we can map onto screen space.
        /// </summary>
        /// <param name="d_i">Type-dependent value.</param>
        /// <returns>Double representation.</returns>
        private double linear( object d_i )
        {
            double windowRange;
            double retVal = 0;

            // A zero window range divides by zero here and gives infinity or NaN rather than
            // throwing, because the arithmetic is on doubles.
            windowRange = NumericOf( WindowRange );

            // Example: map 0..500, window 10..60, value 35 gives 0 + 500 * (35 - 10) / 50 = 250.
            retVal = MapMinimum + MapRange * 
                (NumericOf(d_i) - NumericOf( m_WindowMinimum )) / windowRange;

            return retVal;
        }

        /// <summary>
        /// Returns a continuous-sense value that we can map onto screen space.
        /// </summary>
        /// <param name="d_i">Type-dependent value.</param>
        /// <returns>Double representation.</returns>
        private double logmap( object d_i )
        {
            double retVal = 0;
            double din = NumericOf( d_i );
            double mapped;

            // Zero, negative and subnormal values all map at exponent 1, because a logarithm needs
            // a positive argument. Example with base 10, exponents 0..3 and map 0..300: the value
            // 100 has exponent 2 and maps to 200.
            if ( din < double.Epsilon)
            {
                mapped = 1;
            }
            else
            {
                mapped = Math.Log( Math.Abs( din ), LogBase ); 
            }
            retVal = MapMinimum + MapRange * 
                           (( mapped - ExponentWindowMin ) / ExponentWindowRange );
            return retVal;
        }

        /// <summary>
        /// Ensures that both pairs of Min/Max and Scroll/Scale quantities
        /// are coherent. This is predicated on the assumption that everything
        /// is all right apart from a couple of settings being totally bogus.
        /// </summary>
        protected void CorrectScrollScale()
        {
            // Scale is the fraction of the range in effect that the window covers. Example: range
            // 0..100 and window 20..70 give Scale 0.5.
            m_Scale = NumericOf(WindowRange) / NumericOf(InternalRange);

            // Scroll is where the window sits within the free space, from 0 at the start to 1 at
            // the end. Continuing the example, 20 / (100 * 0.5) = 0.4. When Scale is 1 there is no
            // free space, and Scroll is 0.
            m_Scroll = ( m_Scale == 1 ) ? 0 : (NumericOf(m_WindowMinimum) - NumericOf(InternalMin)) /( 
                        NumericOf(InternalRange) * (1 - m_Scale));
        }

        /// <summary>
        /// Ensures that both pairs of winMin/winMax and Scroll/Scale quantities
        /// are coherent. This is predicated on the assumption that everything
        /// is all right apart from a couple of settings being totally bogus.
        /// </summary>
        protected void CorrectWindowMinMax()
        {
            // This is the inverse of CorrectScrollScale. With Scroll 0.4, Scale 0.5 and range
            // 0..100, the window minimum is 0 + 0.4 * 0.5 * 100 = 20 and the maximum is 20 + 50 =
            // 70. The minimum must be set first because the maximum is built from it.
            m_WindowMinimum = Add( InternalMin, 
                                    InverseNumericOf( m_Scroll * ( 1 - m_Scale ) * 
                                        NumericOf( InternalRange ) 
                                    )
                            );
            m_WindowMaximum = Add( m_WindowMinimum, 
                                    InverseNumericOf( m_Scale * 
                                        NumericOf( InternalRange )
                                    )
                            );
        }

        /// <summary>
        /// Maximum in effect: the axis maximum for automatic ranges, otherwise RangeMax.
        /// </summary>
        protected object InternalMax
        {
            get
            {
                if ( RangeType == AxisRangeType.Automatic )
                {
                    return Maximum;
                }
                return RangeMax;
            }
        }

        /// <summary>
        /// Minimum in effect: the axis minimum for automatic ranges, otherwise RangeMin.
        /// </summary>
        protected object InternalMin
        {
            get
            {
                if ( RangeType == AxisRangeType.Automatic )
                {
                    return Minimum;
                }
                return RangeMin;
            }
        }

        /// <summary>
        /// Range in effect: the total range for automatic ranges, otherwise RangeRange.
        /// </summary>
        protected object InternalRange
        {
            get
            {
                if ( RangeType == AxisRangeType.Automatic )
                {
                    return TotalRange;
                }
                return RangeRange;
            }
        }
        #endregion

        #region IAdvanceAxis
        /// <summary>
        /// Specifies the way the total data value range is to be interpreted.
        /// </summary>
        public AxisRangeType RangeType 
		{
			get
			{
				return mRangeType;
			}
			set
			{
				mRangeType = value; 
				// Changing the range type changes which bounds are in effect, so the log exponents
				// are recomputed and the window is rebuilt from the current Scroll and Scale.
				CorrectLogRanges();
				CorrectWindowMinMax();
			}
		}

		/// <summary>
		/// Specifies lower boundary of value range. Only used if RangeType==SpecificRange
		/// </summary>
		public object RangeMin 
		{
			get
			{
				return mRangeMin;
			}
			set
			{
				mRangeMin = value; 
				// The log exponents depend on the bounds in effect, so they are recomputed on
				// every change, even when the ruler is linear.
				CorrectLogRanges();
			}
		}

		/// <summary>
		/// Specifies upper boundary of value range. Only used if RangeType==SpecificRange
		/// </summary>
		public object RangeMax 
		{
			get
			{
				return mRangeMax;
			}
			set
			{
				mRangeMax = value; 
				CorrectLogRanges();
			}
		}

		/// <summary>
		/// Calculates difference between RangeMax and RangeMin.
		/// </summary>
		public object RangeRange 
		{
			get
			{
				return Subtract( mRangeMax, mRangeMin);
			}
		}
        #endregion

        #region IMapLog
        /// <summary>
        /// Sets the log base of the ruler. If this value is -1, then a natural log is used for all
        /// calculations.
        /// </summary>
        public double LogBase
        {
            get
            {
                return m_LogBase;
            }
            set
            {
                m_LogBase = value;
                // The exponents are logarithms in this base, so they go stale when the base
                // changes.
                CorrectLogRanges();
            }
        }
		/// <summary>
		/// Get exponent for minimum range value
		/// </summary>
		public double Exponent_min
		{
			get{ return m_Exponent_min; }
		}

		/// <summary>
		/// Get exponent for maximum range value
		/// </summary>
		public double Exponent_max
		{
			get{ return m_Exponent_max; }
		}

		/// <summary>
		/// get range of exponents
		/// </summary>
		public double Exponent_Range
		{
			get{ return m_Exponent_max - m_Exponent_min; }
		}	

		/// <summary>
		/// Gets the minimum value that our windowed range has in it
		/// </summary>
		public double ExponentWindowMin
		{
			// This applies the same scroll and scale arithmetic as CorrectWindowMinMax, but in
			// exponent space, so a log axis zooms by decades and not by data units.
			get{ return m_Exponent_min + m_Scroll*(Exponent_Range)*(1.0-m_Scale); }
		}

		/// <summary>
		/// Gets the maximum value that our windowed range has in it
		/// </summary>
		public double ExponentWindowMax
		{
			get{ return ExponentWindowMin + m_Scale*Exponent_Range;}
		}

		/// <summary>
		/// gets the range of our windowed values.
		/// </summary>
		public double ExponentWindowRange
		{
			get{ return ExponentWindowMax-ExponentWindowMin;}
		}

		/// <summary>
		/// apply correction to exponents
		/// </summary>
		protected void CorrectLogRanges()
		{
			// A bound of zero or less gives negative infinity or NaN here, which makes every later
			// log mapping invalid.
			m_Exponent_min = Math.Log(NumericOf(InternalMin), LogBase);
			m_Exponent_max = Math.Log(NumericOf(InternalMax), LogBase);
		}	
        #endregion
        #region ITickmark
        public NumericAxisType RulerType 
		{
			get { return m_RulerType; }
			set 
			{ 
				m_RulerType = value;
				// The exponents are refreshed only when switching to logarithmic, because the
				// bounds may have changed while the ruler was linear.
				if (value == NumericAxisType.Logarithmic)
				{
					CorrectLogRanges();
				}
			}
		}

		/// <summary>
		/// Sets how the scroll bar works.
		/// </summary>
		public double Scroll 
		{
			get
			{
				return m_Scroll;
			}
			set
			{
				m_Scroll = value;
				// Setting Scroll or Scale moves the window. Setting WindowMinimum or WindowMaximum
				// instead recomputes Scroll and Scale, so the two pairs are kept in step from
				// whichever side was last written.
				CorrectWindowMinMax();
			}
		}

		/// <summary>
		/// Sets the scale/resizability of the scroll bar
		/// </summary>
		public double Scale 
		{
			get
			{
				return m_Scale;
			}
			set
			{
				m_Scale = value;
				CorrectWindowMinMax();
			}
		}

		/// <summary>
		/// Gets the actual range of our scale
		/// </summary>
		public double MapRange
		{
			get{ return m_MapMaximum - m_MapMinimum;}
		}

		/// <summary>
		/// Gets/sets the lower end of the mapped screen range
		/// </summary>
		public double MapMinimum
		{
			get{ return m_MapMinimum;}
			set{m_MapMinimum = value;}
		}

		/// <summary>
		/// Gets/sets the upper end of the mapped screen range
		/// </summary>
		public double MapMaximum
		{
			get{ return m_MapMaximum;}
			set{m_MapMaximum = value;}
		}
        #endregion
            
        #region IOperate
        /// <summary>
        /// Minimum value of this axis/ruler.
        /// </summary>
        public object Minimum 
		{
			get
			{
				return m_Minimum;
			}
			set
			{
				m_Minimum = value;
				CorrectLogRanges();
				CorrectWindowMinMax();
			}
		}

		/// <summary>
		/// Maximum value of this axis/ruler.
		/// </summary>
		public object Maximum 
		{
			get
			{
				return m_Maximum;
			}
			set
			{
				m_Maximum = value;
				CorrectLogRanges();
				CorrectWindowMinMax();
			}
		}

		/// <summary>
		/// Minimum value of the visible window.
		/// </summary>
		public object WindowMinimum 
		{
			get
			{ 
				return m_WindowMinimum;
			}
			set
			{
				m_WindowMinimum = value;
				CorrectScrollScale();
			}
		}

		/// <summary>
		/// Maximum value of the visible window.
		/// </summary>
		public object WindowMaximum 
		{
			get
			{ 
				return m_WindowMaximum;
			}
			set
			{
				m_WindowMaximum = value;
				CorrectScrollScale();
			}
		}

		/// <summary>
		/// Range of the window.
		/// </summary>
		public object WindowRange	
		{
			get
			{
                object retVal;

                retVal = Subtract(WindowMaximum, WindowMinimum);
				return retVal;
			}
		}

		/// <summary>
		/// Gets the total range of our scale
		/// </summary>
		public object TotalRange
		{
			get
			{
				object retVal;
                retVal = Subtract(m_Maximum, m_Minimum); 

				return retVal;
			}
		}

		/// <summary>
		/// Gets the zero value, which is the minimum value expressed as data.
		/// </summary>
		public object Zero
		{
			get
			{
                // For a NumericRuler this is 0. For a TimeRuler it is a zero TimeSpan, because
                // TimeRuler overrides Subtract.
                return Subtract(m_Minimum, m_Minimum);
			}
		}
        #endregion

        #endregion

        #region Abstracts
        #region IComparer Interface

        /// <summary>
        /// Compares two data items by their numeric representation.
        /// </summary>
		public virtual int Compare(Object obj1, Object obj2)
		{
			if (NumericOf(obj1) < NumericOf(obj2))
			{
				return -1;
			}
			if (NumericOf(obj1) > NumericOf(obj2))
			{
				return 1;
			}
			return 0;
		}
		#endregion
		
        #region Miscellaneous Abstracts
        #region Types and Genres
		public abstract RulerGenre Genre{ get; }
		public abstract System.Type Type { get; }
        #endregion

        #region Data Manipulation and Conversion
        /// <summary>
        /// Force to some non-null value of this type.
        /// If the given null is null, it returns an appropriate substitute
        /// which you would want to use internally.
        /// </summary>
        /// <param name="input">Possibly null type.</param>
        /// <returns>Valid non-null instance of the proper type.</returns>
        public abstract object NullValue(object input);

        /// <summary>
        /// Converts an object to a continuous-sense scheme.
        /// </summary>
        /// <param name="d_i">Typed data.</param>
        /// <returns>Number-like representation.</returns>
        public abstract double NumericOf(object d_i);

        /// <summary>
        /// Converts a number-like object into the appropriate format.
        /// </summary>
        /// <param name="d_i">Number-specified quantity.</param>
        /// <returns>Data-typed object.</returns>
        public abstract object InverseNumericOf(double d_i);
        #endregion
        #endregion

        #region VBMath Replacements
        #region IComparer Interface
        /// <summary>
        /// The maximum of two objects.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>The left if left is greater.</returns>
        public object Max(object left, object right)
        {
            object retVal;

            retVal = (NumericOf(left) > NumericOf(right)) ? left : right;

            return retVal;
        }

        /// <summary>
        /// The minimum of two objects.
        /// </summary>
        /// <param name="left">Left operand.</param>
        /// <param name="right">Right operand.</param>
        /// <returns>The left if left is less.</returns>
        public object Min(object left, object right)
        {
            object retVal;

            retVal = (NumericOf(left) < NumericOf(right)) ? left : right;

            return retVal;
        }
        #endregion

        #region Arithmetics and General Updates
        /// <summary>
        /// Adds one data object to another.
        /// </summary>
        /// <param name="addendum">Numerator.</param>
        /// <param name="addendee">Second addendum.</param>
        /// <returns>The sum of the objects.</returns>
        public virtual object Add(object addendum, object addendee)
        {
            object retVal;

            retVal = InverseNumericOf(NumericOf(addendum) + NumericOf(addendee));

            return retVal;
        }

        /// <summary>
        /// Subtracts one datum from another.
        /// </summary>
        /// <param name="subtractum">Subtrahend.</param>
        /// <param name="subtractee">Subtractee.</param>
        /// <returns>The difference of the data.</returns>
        public virtual object Subtract(object subtractum, object subtractee)
        {
            object retVal;

            retVal = InverseNumericOf(NumericOf(subtractum) - NumericOf(subtractee));

            return retVal;
        }

        /// <summary>
        /// Divides one object by another.
        /// </summary>
        /// <param name="dividend">Numerator.</param>
        /// <param name="divsor">Divsor.</param>
        /// <returns>The quotient of the objects.</returns>
        public virtual object Divide(object dividend, object divsor)
        {
            object retVal;

            retVal = InverseNumericOf(NumericOf(dividend) / NumericOf(divsor));


            return retVal;
        }

        /// <summary>
        /// Multiplies on object by another.
        /// </summary>
        /// <param name="multiplicand">Numerator.</param>
        /// <param name="multiplier">Multiplier.</param>
        /// <returns>The product of the objects.</returns>
        public virtual object Multiply(object multiplicand, object multiplier)
        {
            object retVal;

            retVal = InverseNumericOf(NumericOf(multiplicand) * NumericOf(multiplier));

            return retVal;
        }
        #endregion
        #endregion
        #endregion

        #region ITickmark
        /// <summary>
        /// Controls what kind of interval the tick marker has to work with.
        /// </summary>
		public AxisTickStyle TickStyle
		{
			get
			{
				return _TickStyle;
			}
			set
			{
				_TickStyle = value;
			}
		}

		/// <summary>
		/// Gets/sets the interval between successive ticks on a ruler (if this is a data interval)
		/// </summary>
		public object TickInterval
		{
			get
			{
				return _TickInterval;
			}
			set
			{
				_TickInterval = value;
			}
		}

		/// <summary>
		/// Gets/sets the percentage of the total range that a distance between two
		/// successive ticks represent
		/// </summary>
		public double TickPercentage
		{
			get
			{
				return _TickPercentage;
			}
			set
			{
				_TickPercentage = value;
				// The interval is derived from TotalRange at the moment of setting, so later
				// changes to Minimum or Maximum do not update it.
				_TickInterval = InverseNumericOf(NumericOf(TotalRange) * _TickPercentage / 100.0);
			}
		}

		/// <summary>
		/// Gets/sets whether zero ticks are aligned
		/// </summary>
		public bool ZeroAlign
		{
			get
			{
				return _ZeroAlign;
			}
			set
			{
				_ZeroAlign = value;
			}
		}

		/// <summary>
		/// Generates tick marks from a ruler
		/// </summary>
		public void GenerateTicks()
		{
			object interval = null, hinterval = null;
            double percentInterval;
			object zeroTick = null;

			double ticklength = 1;

			switch(m_RulerType)
			{
				case NumericAxisType.Linear:
					switch (_TickStyle)
					{
						case AxisTickStyle.DataInterval:
                            // An interval of zero or less would make the tick loop below never
                            // advance, so it is rejected, here and in the Percentage branch.
                            if ( NumericOf( _TickInterval) < double.Epsilon)
                            {
                                throw ( new Exception("Very small tick interval"));
                            }
 							interval = _TickInterval;
							hinterval = InverseNumericOf(NumericOf(_TickInterval) / 2.0);
							break;
						case AxisTickStyle.Percentage:
                            percentInterval = NumericOf( TotalRange ) * _TickPercentage / 100.0;
                            if ( percentInterval < double.Epsilon)
                            {
                                throw ( new Exception("Very small tick interval"));
                            }
							interval = InverseNumericOf(percentInterval);
							hinterval = InverseNumericOf(percentInterval / 2.0);
							break;
					}
					break;
				case NumericAxisType.Logarithmic:
					switch (_TickStyle)
					{
						case AxisTickStyle.DataInterval:
							// On a log axis the interval is a step in exponents, not data units.
							// Example: 1 in base 10 gives one major tick per decade.
							ticklength = NumericOf(_TickInterval);
							break;
						case AxisTickStyle.Percentage:
							ticklength = Exponent_Range * TickPercentage / 100.0;
							break;
					}
					break;
			}

			zeroTick = null;

			if (_ZeroAlign)
			{
                double product;

                // A negative product means Minimum and Maximum lie on opposite sides of zero, so
                // the ticks are offset to land on zero.
                product = NumericOf( Multiply(Minimum, Maximum) );
                if ( product < 0.0 )
                {
                    zeroTick = InverseNumericOf( Math.Abs( NumericOf(Minimum) ) % NumericOf(interval) );
                }
			}

			switch(m_RulerType)
			{
				case NumericAxisType.Linear:
					// A null zeroTick reads as zero, or as InternalMin for a TimeRuler, through
					// NullValue.
					object tickval = Add(zeroTick, WindowMinimum);
					while (Compare(tickval, WindowMaximum) <= 0 )
					{
						AtMajor(tickval, Map(tickval));
						object htickval = Add(tickval, hinterval);
						if (Compare(htickval, WindowMaximum) <= 0)
						{
							AtMinor(htickval, Map(htickval));
						}
						// The minor tick falls halfway between each pair of majors. The loop ends
						// once a major passes WindowMaximum.
						tickval = Add(tickval, interval);
					}
					break;
				case NumericAxisType.Logarithmic:
                    /**
                     * added as a solution for: PR4428
                     */
                    if ( typeof( System.DateTime ) == this.Type ) 
                    {
                        // Logarithmic ticks are skipped for date rulers.
                        return;
                    }

					// These counters cap the major and minor loops at 10000 and 1000 iterations,
					// so a tiny step cannot freeze the loop. hscanmax is never reset, so the minor
					// tick budget is shared across all decades.
					int scanmax = 10000;
					int hscanmax = 1000;
					double min = ExponentWindowMin;
					double max = ExponentWindowMax;
					double vtickval = min;
					double vhtickval = vtickval;
					object ptickval_i = 0;

					// Logs are possibly on an infinite resolution -- a lot of
					// them could be crammed into a logarithmic chart. This sets
					// a limit.
					while ( (vtickval <= max) && ((--scanmax) > 0))
					{
						// If ticklength is zero or less, vtickval never advances, and only the
						// scanmax cap ends the loop.
						if ( ticklength > 0 )
						{
							object tickval_i = InverseNumericOf( Math.Pow( LogBase, vtickval ) );

							AtMajor(tickval_i, Map(tickval_i));
							ptickval_i = tickval_i;
							vtickval += ticklength;
							tickval_i = InverseNumericOf( Math.Pow( LogBase, vtickval ) );

							// The minor step is a tenth of the linear gap between two majors.
							// Example: between 10 and 100 the minors fall at 19, 28, 37 and so on.
							object hinterval_i = InverseNumericOf( 
								(NumericOf(tickval_i) - NumericOf(ptickval_i))/10.0);
							object htickval_i;

							htickval_i = Add(ptickval_i, hinterval_i);
							vhtickval = Math.Log( NumericOf(htickval_i), LogBase);
							// Minor ticks, up to ten between.
							while ( (Compare(htickval_i, tickval_i) < 0) &&
								(vhtickval < max) &&
								((--hscanmax) > 0) )
							{
								AtMinor(htickval_i, Map(htickval_i));
								vhtickval = Math.Log( NumericOf(htickval_i), LogBase);	
								htickval_i = Add( htickval_i, hinterval_i );

							}

						}
					} 
					break;
			}
		}

		/// <summary>
		/// Called by GenerateTicks for each major tick; this default writes the tick's value and
		/// screen coordinate to the console.
		/// </summary>
		/// <param name="val">Value of major timestroke.</param>
		public virtual void AtMajor(object val, double mappedValue)
		{
			System.Console.WriteLine("MAJOR TICK:" + val.ToString() + " lies at " + mappedValue);
		}

		/// <summary>
		/// Called by GenerateTicks for each minor tick; this default writes the tick's value and
		/// screen coordinate to the console.
		/// </summary>
		/// <param name="val">Value of minor timestroke.</param>
		public virtual void AtMinor(object val, double mappedValue)
		{
			System.Console.WriteLine("minor tick:"+ val.ToString() + " lies at " + mappedValue );
		}
        #endregion
	}

	public class NumericRuler : RulerBase
	{
        public override double NumericOf(object d_i)
        {
            double retVal = 0;

            // The value is converted by parsing its string form, so any value whose ToString does
            // not parse as a double throws here.
            retVal = double.Parse( NullValue(d_i).ToString() );

            return retVal;
        }

        public override object InverseNumericOf(double d_i)
        {
            return d_i;
        }

		public override RulerGenre Genre
		{
			get
			{
				return RulerGenre.Continuous;
			}
		}
		public override System.Type Type
		{
			get
			{
				return typeof(System.Double);
			}
		}

        public override object NullValue(object input)
        {
            return input == null ? 0.0 : input; 
        }
    }

	public class TimeRuler : RulerBase
	{
		public override object Subtract(object subtractum, object subtractee)
		{
			return ((DateTime)NullValue(subtractum)).
                    Subtract((DateTime)NullValue(subtractee));
		}

        public override double NumericOf(object d_i)
		{
			// Dates are counted as ticks from InternalMin plus 1, so InternalMin itself maps to 1,
			// not 0, and InverseNumericOf does not subtract that 1 back. InternalMin must be a
			// DateTime, or the cast throws.
			long retVal = ((DateTime)InternalMin).Ticks + 1;

            object input = NullValue( d_i );

			if ( input is DateTime )
			{
				retVal = ((DateTime)input).Ticks - ((DateTime)InternalMin).Ticks + 1;
			}
			// TimeSpan, long, int and double inputs are taken as raw tick counts with no offset,
			// which is how the ranges returned by Subtract are read.
			if ( input is TimeSpan )
			{
				retVal = ((TimeSpan)input).Ticks;
			}
			if ( input is long )
			{
				retVal = (long)d_i;
			}
			if ( input is int )
			{
				retVal = (int)d_i;
			}
			if ( input is double )
			{
				retVal = (long)((double)d_i);
			}

			return retVal;
		}
        
        public override object InverseNumericOf(double d_i)
        {
            return new DateTime( ((DateTime)InternalMin).Ticks + (long)(d_i));
        }

		public override RulerGenre Genre
		{
			get
			{
				return RulerGenre.Continuous;
			}
		}
		public override System.Type Type
		{
			get
			{
				return typeof(System.DateTime);
			}
		}

        public override object NullValue(object input)
        {
            return input == null ? InternalMin : input; 
        } 
    }

}
