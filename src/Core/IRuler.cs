namespace Infragistics.UltraChart.Core
{
	/// <summary>
	/// Conversion and arithmetic on the data values of a ruler.
	/// </summary>
	public interface IRuler
	{
		/// <summary>
		/// The input, or the ruler's substitute when it is null.
		/// </summary>
		object NullValue(object input);

		/// <summary>
		/// Number representation of a data value.
		/// </summary>
		double NumericOf(object d_i);

		/// <summary>
		/// Data value of a number representation.
		/// </summary>
		object InverseNumericOf(double d_i);

		/// <summary>
		/// The greater of two data values.
		/// </summary>
		object Max(object left, object right);

		/// <summary>
		/// The lesser of two data values.
		/// </summary>
		object Min(object left, object right);

		/// <summary>
		/// Sum of two data values.
		/// </summary>
		object Add(object addendum, object addendee);

		/// <summary>
		/// Difference of two data values.
		/// </summary>
		object Subtract(object subtractum, object subtractee);

		/// <summary>
		/// Quotient of two data values.
		/// </summary>
		object Divide(object dividend, object divsor);

		/// <summary>
		/// Product of two data values.
		/// </summary>
		object Multiply(object multiplicand, object multiplier);
	}
}
