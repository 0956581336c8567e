/*
 * Stand-in for the drawing helpers and border styles of the commercial Infragistics control
 * library, which no registry here serves: only the greyed-image helper the digital synoptic
 * uses and the border style the message grid sets.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public static class DrawUtility
    {
        /// <summary>
        /// A new image of the same size, drawn greyed as a disabled control draws it on the given
        /// background colour.
        /// </summary>
        public static Image CreateDisabledImage(Image image, Color background)
        {
            Bitmap disabled = new Bitmap(image.Width, image.Height);
            using (Graphics g = Graphics.FromImage(disabled))
                ControlPaint.DrawImageDisabled(g, image, 0, 0, background);
            return disabled;
        }
    }

    public enum UIElementBorderStyle
    {
        Etched
    }
}
