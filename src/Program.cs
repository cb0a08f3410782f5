using System;
using System.Windows.Forms;

/// <summary>
/// The start of the program: runs the main window.
/// </summary>
public static class Program
{
	[STAThread]
	public static void Main()
	{
		Application.EnableVisualStyles();
		Application.Run(new MainForm());
	}
}
