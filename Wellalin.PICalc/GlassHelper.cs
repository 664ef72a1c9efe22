using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace Wellalin.PICalc
{
	/// <summary>
	/// Extends the glass of the window frame into the client area through the desktop window
	/// manager.
	/// </summary>
	static class GlassHelper
	{
		[StructLayout(LayoutKind.Sequential)]
		private struct MARGINS
		{
			public int Left;
			public int Right;
			public int Top;
			public int Bottom;
		}

		[DllImport("dwmapi.dll", PreserveSig = false)]
		private static extern void DwmExtendFrameIntoClientArea(IntPtr hwnd, ref MARGINS margins);

		[DllImport("dwmapi.dll", PreserveSig = false)]
		private static extern bool DwmIsCompositionEnabled();

		/// <summary>
		/// Does nothing and returns false where the desktop has no composition. The window must
		/// have its handle, so call it from OnSourceInitialized or later.
		/// </summary>
		public static bool ExtendGlassFrame(Window window, Thickness margin)
		{
			if (!DwmIsCompositionEnabled())
				return false;

			IntPtr hwnd = new WindowInteropHelper(window).Handle;
			// The glass shows only where WPF draws nothing, so both backgrounds become transparent.
			window.Background = Brushes.Transparent;
			HwndSource.FromHwnd(hwnd).CompositionTarget.BackgroundColor = Colors.Transparent;

			MARGINS margins = new MARGINS { Left = (int)margin.Left, Right = (int)margin.Right, Top = (int)margin.Top, Bottom = (int)margin.Bottom };
			DwmExtendFrameIntoClientArea(hwnd, ref margins);
			return true;
		}
	}
}
