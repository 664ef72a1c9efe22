/*
 * Static helpers that coerce decoded values and return fallbacks for unexpected types.
 */
using System;
using System.Collections.Generic;

namespace SelraZo.DataDecoder.InternalObjects
{
	public static class Tool
	{
		/// <summary>
		/// Concatenates strings found at any depth, so ["ab", ["c"], 5] gives "abc", and other
		/// types add nothing.
		/// </summary>
		public static string GetString(object o)
		{
			if (o is string)
				return (string)o;

			string s = string.Empty;

			if (o is List<object>)
				foreach (object obj in (List<object>)o)
					s += GetString(obj);

			return s;
		}

		public static DateTime GetDateTime(object o)
		{
			// A decimal is read as a Windows file time in 100-nanosecond ticks and converted to
			// local time, so 10000000 is one second past the epoch.
			if( !( o is decimal ) )
				return DateTime.MinValue;

			return DateTime.FromFileTime( ( long )( ( decimal )o ) );
		}

		public static double GetDouble(object o)
		{
			// Only a boxed double passes through, so a boxed int or float gives NaN.
			return o is double ? (double)o : double.NaN;
		}
	}
}
