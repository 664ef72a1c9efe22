/*
 * Maps game icon records to image file paths in an icons folder beside the executable.
 */
using System.IO;
using System.Reflection;
using SelraZo;

namespace Wellalin.PICalc
{
	static class IconHelper
	{
		internal static readonly string ICON_PATH = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\icons\\";
		internal static readonly string ICON_EXT = ".png";

		public static string GetIcon(Icon icon)
		{
			try
			{
				if (icon != null)
				{
					// An IconFile such as "12_34" yields icons\12_64_34.png. A null icon, or one
					// without two numeric parts, ends at FallbackIcon.
					string[] parts = icon.IconFile.Split('_');
					int iconFamily = int.Parse(parts[0]); // ICONFAMILY_FOLDER ICON id
					int iconId = int.Parse(parts[1]);

					return ICON_PATH + iconFamily + "_64_" + iconId + ICON_EXT;
				}
			}
			catch (System.ArgumentException) { }
			catch (System.IndexOutOfRangeException) { }
			catch (System.FormatException) { }
			catch (System.OverflowException) { }
			return FallbackIcon;
		}

		public static string FallbackIcon
		{
			get { return "pack://application:,,,/iconFallback.png"; }
		}
	}
}
