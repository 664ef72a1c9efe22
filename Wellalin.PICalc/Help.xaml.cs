/*
 * Help window that shows the program version and a rich-text help document. It also has two images
 * that open web pages and a button that closes the window.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;

namespace Wellalin.PICalc
{
	public partial class Help : Window
	{
		#region Constructor
		public Help()
		{
			InitializeComponent();

			//Version stuff
			Version version = Assembly.GetExecutingAssembly().GetName().Version;
			// Build and revision numbers are left out of the label; only major and minor are
			// shown.
			this.lblVersion.Content = "PICalc v" + version.Major + "." + version.Minor;

			//Load help file into place at runtime.
			FlowDocument doc = new FlowDocument();
			// The range spans the whole empty document, so Load fills it with the file's content.
			// The file name is relative to the current working directory, and File.Open throws if
			// the file is not found there.
			TextRange range = new TextRange(doc.ContentStart, doc.ContentEnd);
			// Replaces the empty document's content with the RTF; the file is closed once read.
			using (FileStream fileStream = File.Open("PICalc Help.rtf", FileMode.Open, FileAccess.Read, FileShare.Read))
				range.Load(fileStream, System.Windows.DataFormats.Rtf);
			this.fraHelp.Document = doc;
		}
		#endregion

		#region system events

		private void Image_MouseUp_1(object sender, MouseButtonEventArgs e)
		{
			// Any failure to start the browser is swallowed, so the click then does nothing.
			try
			{
				System.Diagnostics.Process.Start("http://www.toolsite.example/recruitment");
			}
			catch (Exception)
			{
			}
		}

		private void Button_Click_1(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void Image_MouseUp_2(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("http://www.toolsite.example/calculator");
			}
			catch (Exception)
			{
			}
		}

		#endregion
	}
}
