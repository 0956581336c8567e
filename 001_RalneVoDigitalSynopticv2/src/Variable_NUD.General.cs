/*
 * Turns a NumericUpDown into a display that only a user edit can change, and reports each finished
 * edit through its own ValueChanged event. While Notificable is set, a click, double-click or key
 * press unlocks the control and records its starting value. Leaving the control or pressing Enter
 * locks it again and fires ValueChanged only if the value differs from that start. Writes to Value
 * are dropped while the control is unlocked.
 */
using System;
using System.Windows.Forms;

namespace RalneVo.DigitalSynoptic.v2
{
    public class VariableNumericUpDown : NumericUpDown
    {

        #region Members

        /// <summary>
        /// Value at the moment editing began; EndEditing compares against it, so it means nothing
        /// until StartEditing has run.
        /// </summary>
        private decimal _beginValue;
        /// <summary>
        /// When false, StartEditing and EndEditing return at once, so the control stays read-only
        /// and never raises ValueChanged.
        /// </summary>
        private bool _notificable;

        #endregion

        #region Events

        /// <summary>
        /// Hides the base ValueChanged: subscribers here hear only completed user edits, such as 5
        /// changed to 7 and then Enter.
        /// </summary>
        public event EventHandler ValueChanged;

        #endregion

        #region Constructors

        public VariableNumericUpDown()
            : base()
        {
            // Starts locked so that the first StartEditing captures the begin value.
            ReadOnly = true;
            #region Events
            this.MouseDoubleClick += new MouseEventHandler(VariableEditBox_MouseDoubleClick);
            this.Leave += new EventHandler(VariableEditBox_Leave);
            this.MouseClick += new MouseEventHandler(VariableEditBox_MouseClick);
            this.KeyPress += new KeyPressEventHandler(VariableEditBox_KeyPress);
            #endregion
        }

        #endregion

        #region Events

        private void VariableEditBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            StartEditing();
        }

        private void VariableEditBox_MouseClick(object sender, MouseEventArgs e)
        {
            StartEditing();
        }

        private void VariableEditBox_Leave(object sender, EventArgs e)
        {
            EndEditing();
        }

        private void VariableEditBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any other key calls StartEditing, which keeps the first begin value because ReadOnly
            // is already false.
            if (e.KeyChar == (char)Keys.Enter)
                EndEditing();
            else
                StartEditing();
        }

        #endregion

        #region Properties

        public bool Notificable
        {
            get { return _notificable; }
            set { _notificable = value; }
        }

        public new decimal Value
        {
            get { return base.Value; }
            set
            {
                // Writes made while the user is editing are ignored, so they cannot overwrite the
                // pending input or upset the final comparison.
                if (this.ReadOnly)
                {
                    base.Value = value;
                }
            }
        }

        #endregion

        #region Methods

        private void StartEditing()
        {
            if (!_notificable)
                return;
            // Capture only on the change from locked to editing; repeated clicks leave the first
            // value in place.
            if (ReadOnly)
                _beginValue = Value;
            ReadOnly = false;
        }

        private void EndEditing()
        {
            if (!_notificable)
                return;
            // An unchanged value, such as 5 edited back to 5, closes the edit without an event.
            if (Value != _beginValue && ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
            ReadOnly = true;
        }

        #endregion
    }
}
