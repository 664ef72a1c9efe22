/*
 * Maps a bound value to a bitmap in the application's Planets resources by using its string form
 * as the file name plus ".png", so "Ice" loads Planets/Ice.png. A null value throws, and
 * ConvertBack is unsupported.
 */
using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.Windows.Media;


namespace Wellalin.PICalc.Converter
{
	[ValueConversion(typeof(string), typeof(ImageSource))]
	public class PlanetImageConverter : IValueConverter
	{
		#region IValueConverter Members

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			string iconPath = "pack://application:,,,/Planets/" + value.ToString() + ".png";
			BitmapImage icon = new BitmapImage(new Uri(iconPath));
			return icon;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}

		#endregion
	}
}
