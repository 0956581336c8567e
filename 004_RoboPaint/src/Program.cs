/*
 * Starts the Windows Forms main window unless a process with the same name is already running; in
 * that case it brings the other instance's main window to the front and exits.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RoboPaint
{
	internal static class Program
	{
		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll")]
		private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

		[DllImport("user32.dll")]
		private static extern bool IsIconic(IntPtr hWnd);

		[STAThread]
		private static void Main()
		{
			Process currentProcess = Process.GetCurrentProcess();
			Process[] processesByName = Process.GetProcessesByName(currentProcess.ProcessName);
			// The other instance is entry 1 when entry 0 is this process, otherwise entry 0; a
			// minimized window is restored before it is brought to the front.
			if (processesByName.Length > 1)
			{
				int otherIndex = 0;
				if (processesByName[0].Id == currentProcess.Id)
				{
					otherIndex = 1;
				}
				IntPtr mainWindowHandle = processesByName[otherIndex].MainWindowHandle;
				if (IsIconic(mainWindowHandle))
				{
					ShowWindowAsync(mainWindowHandle, 9);
				}
				SetForegroundWindow(mainWindowHandle);
				Application.ExitThread();
			}
			else
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(defaultValue: false);
				Application.Run(new MainForm());
			}
		}

		public static void RunOsKeyboard()
		{
			// Launches the Windows on-screen keyboard.
			Process.Start("osk.exe");
		}
	}
}
