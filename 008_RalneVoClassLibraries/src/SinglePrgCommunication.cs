/*
 * Talks to another running program of the cell, found by its process name.
 */
using System.Diagnostics;

namespace RalneVo.ClassLibraries
{
	public class SinglePrgCommunication
	{
		/// <summary>Process name of the program, without ".exe".</summary>
		public string ProgramName { get; set; }

		/// <summary>"Close" asks each running instance of the program to close its main window.</summary>
		public void SendMessage(string message)
		{
			foreach (Process program in Process.GetProcessesByName(ProgramName))
				if (message == "Close")
					program.CloseMainWindow();
		}
	}
}
