using System.Windows;

namespace Wellalin.PICalc
{
	public partial class App : Application
	{
	}
}
