/*
 * Three one-way WPF converters turn numbers into short display text: a TimeSpan into days and
 * hours, a count into plain or thousands form, and an ISK amount into millions, thousands or
 * units. Zero always becomes an empty string, and ConvertBack throws.
 */
using System;
using System.Windows.Data;

namespace Wellalin.PICalc.Converter
{
	[ValueConversion(typeof(TimeSpan), typeof(string))]
	public class TimeSpanStringConverter : IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			TimeSpan time = (TimeSpan)value;

			if (time == TimeSpan.Zero)
			{
				return "";
			}
			else
			{
				// Under a day only whole hours are shown and minutes are dropped, so 5 h 30 min
				// gives "5 hours".
				if (time.TotalHours < 24)
				{
					if (time.TotalHours == 1)
						return time.Hours + " hour";
					else
						return time.Hours + " hours";
				}
				else
				{
					string timeText;
					if (time.Days == 1)
						timeText = time.Days + " day";
					else
						timeText = time.Days + " days";

					// Hours are appended only when non-zero: 2 days 3 hours gives "2 days 3
					// hours", and exactly one day gives "1 day".
					if (time.Hours > 0)
					{
						if (time.Hours == 1)
							timeText = timeText + " " + time.Hours + " hour";
						else
							timeText = timeText + " " + time.Hours + " hours";
					}
					return timeText;
				}
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}

		#endregion
	}


	[ValueConversion(typeof(int), typeof(string))]
	public class QuantityStringConverter : IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			int quantity = (int)value;
			// From 9500 up the count is shown in thousands with one to three decimals, so 12345
			// gives "12.345k"; below that it is printed whole.
			if (quantity == 0)
				return "";
			else
				if (quantity >= 9500)
					return ((double)quantity / 1000).ToString("0.0##k");
				else
					return quantity.ToString();
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}

		#endregion
	}

	[ValueConversion(typeof(double), typeof(string))]
	public class ISKStringConverter : IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			double isk = (double)value;
			if (isk == 0.0)
				return "";
			else
				if (isk >= 950000
					)
				{
					// 1,234,567 becomes 1.234567, rounds to 1.2 and prints "1.2M ISK"; the M and k
					// in these patterns are literal text.
					isk = isk / 1000000;
					isk = Math.Round(isk, 1);
					return isk.ToString("0.0M ISK");
				}
				else
					if (isk >= 100000)
					{
						//10% steps
						isk = isk / 10000;
						// 123,456 becomes 12.3456, rounds to 12 and is scaled to 120, giving "120k
						// ISK".
						isk = Math.Round(isk, 0) * 10;
						return isk.ToString("0k ISK");
					}
					else
					{
						//1% steps
						isk = isk / 1000;
						// 12,345 becomes 12.345, rounds to 12 and scales back to 12,000, giving
						// "12,000 ISK".
						isk = Math.Round(isk, 0) * 1000;
						return isk.ToString("#,0 ISK");
					}
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}

		#endregion
	}
}
