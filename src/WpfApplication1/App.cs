/*
 * Starts the WPF app on an STA thread: Main creates App, sets Window1.xaml as the startup window,
 * then runs the message loop.
 */
using System;
using System.Windows;

namespace WpfApplication1
{
	public class App : System.Windows.Application
	{
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public void InitializeComponent()
		{
			this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
		}
		
		[System.STAThreadAttribute()]
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public static void Main()
		{
			WpfApplication1.App app = new WpfApplication1.App();
			app.InitializeComponent();
			app.Run();
		}
	}
}
