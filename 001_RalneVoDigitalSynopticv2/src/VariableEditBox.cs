/*
 * Shows a value read-only and, when Notificable is true, lets the user edit it in place. A click,
 * double-click or any key but Enter unlocks the box and records the starting text. Enter or
 * leaving the box locks it again and raises ValueChanged if the text changed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using RalneVo.Controls;

namespace RalneVo.DigitalSynoptic.v2
{
	public class VariableEditBox : EditBox
	{
		string _beginText;
		/// <summary>
		/// While false, StartEditing and EndEditing return at once, so the box never unlocks or
		/// notifies.
		/// </summary>
		bool _notificable = false;
		public event EventHandler ValueChanged;

		public VariableEditBox()
		{
			ReadOnly = true;
			MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(VariableEditBox_MouseDoubleClick);
			Leave += new System.EventHandler(VariableEditBox_Leave);
			MouseClick += new System.Windows.Forms.MouseEventHandler(VariableEditBox_MouseClick);
			KeyPress += new System.Windows.Forms.KeyPressEventHandler(VariableEditBox_KeyPress);
		}

		void VariableEditBox_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			StartEditing();
		}

		void VariableEditBox_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			StartEditing();
		}

		void VariableEditBox_Leave(object sender, System.EventArgs e)
		{
			EndEditing();
		}

		void VariableEditBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter commits the edit instead of starting one.
			if (e.KeyChar == '\r')
			{
				EndEditing();
				return;
			}
			StartEditing();
		}

		public bool Notificable
		{
			get
			{
				return _notificable;
			}
			set
			{
				_notificable = value;
			}
		}

		public new object Value
		{
			get
			{
				return base.Value;
			}
			set
			{
				// Assignments made while the user is editing are dropped, so they cannot overwrite
				// typed text.
				if (ReadOnly)
					base.Value = value;
			}
		}

		void StartEditing()
		{
			// Returning when already editable keeps _beginText from being reset by further clicks
			// or keys.
			if (!_notificable || !ReadOnly)
				return;
			_beginText = Text;
			ReadOnly = false;
		}

		void EndEditing()
		{
			if (!_notificable)
				return;
			// The box is locked again whether or not the text changed.
			if (Text != _beginText && ValueChanged != null)
				ValueChanged(this, EventArgs.Empty); ;
			ReadOnly = true;
		}
	}
}
