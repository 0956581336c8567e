/*
 * A button drawn with images: ImageNormal, ImagePressed while pressed (ImageNormal when it is
 * null), ImageDisable while disabled. A state button keeps its pressed state and a click changes
 * it (a pressed button with LockPressed is released only by code); any other button shows pressed
 * only while the mouse is down, and IsPressed stays as code set it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalneVo.ClassLibraries
{
	public class ImageBtn : Control
	{
		Image imageNormal, imageDisable, imagePressed;
		bool isPressed, mouseDown;

		public ImageBtn()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
				| ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.Transparent;
		}

		public Image ImageNormal	{ get { return imageNormal; }	set { imageNormal = value; Invalidate(); } }
		public Image ImageDisable	{ get { return imageDisable; }	set { imageDisable = value; Invalidate(); } }
		public Image ImagePressed	{ get { return imagePressed; }	set { imagePressed = value; Invalidate(); } }
		public bool IsPressed		{ get { return isPressed; }		set { isPressed = value; Invalidate(); } }
		public bool IsStateButton { get; set; }
		public bool LockPressed { get; set; }

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (!IsStateButton)
					mouseDown = true;
				else if (!(isPressed && LockPressed))
					isPressed = !isPressed;
				Invalidate();
			}
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			mouseDown = false;
			Invalidate();
			base.OnMouseUp(e);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			Invalidate();
			base.OnEnabledChanged(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Image image = !Enabled ? imageDisable : (isPressed || mouseDown) && imagePressed != null ? imagePressed : imageNormal;
			if (image != null)
				e.Graphics.DrawImage(image, ClientRectangle);
			base.OnPaint(e);
		}
	}
}
