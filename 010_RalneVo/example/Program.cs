/*
 * Example of the image processing library: opens its workbench form, ImageCompare, where two
 * images of the same size are compared on a cell grid (with flood fill, shadow and jig removal)
 * and the result image is shown.
 */
using System;
using System.Windows.Forms;
using RalneVo.ImageProcessing;

namespace RalneVo.Example
{
  static class Program
  {
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.Run(new ImageCompare());
    }
  }
}
