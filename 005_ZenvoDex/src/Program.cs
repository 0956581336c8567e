using System;
using System.Windows.Forms;

namespace ZenvoDex
{
  internal static class Program
  {
    /// <summary>
    /// "ZenvoDex /install": the installer's call, kills the suite's programs and then itself.
    /// </summary>
    [STAThread]
    private static void Main(string[] args)
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new TaskManager(args.Length > 0 && args[0].Equals("/install", StringComparison.OrdinalIgnoreCase)));
    }
  }
}
