/*
 * Exception type whose three constructors pass their arguments straight to System.Exception.
 */
using System;

namespace Infragistics.UltraChart.Shared.Exceptions
{
	public class PathInvalidException : System.Exception
	{
		public PathInvalidException() : base()
		{
		}

		public PathInvalidException(string message) : base(message)
		{
		}

		public PathInvalidException(string message, System.Exception innerEx) : base(message, innerEx)
		{
		}
	}
}
