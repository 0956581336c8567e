using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using RalneVo.ClassLibraries;
using RalneVo.DBConf.v2;
using RalneVo.Synoptic.v2;
using Xunit;

namespace RoboPaint.Tests.Synoptic
{
    /// <summary>The axis jog window in event mode (no module), as the synoptic page opens it.</summary>
    [Collection("RalneVo.ini")]
    public class AxisControlTests : IDisposable
    {
        readonly AxisControl _window;
        readonly AxisData _data;
        readonly List<string> _sent = new List<string>();

        public AxisControlTests()
        {
            Machine saw = new Line().AddMachine();
            saw.Name = "Saw";
            Axis x = saw.AddAxis();
            x.Name = "X";
            x.MatrixLine = 3;
            _data = new AxisData(x, new Label()) { modo = 1 };
            _window = new AxisControl(new TpaLanguage(), _data, null);
            _window.SendAxisJogPosEv += (row, v) => _sent.Add("jog+ " + row + " " + v);
            _window.SendAxisJogNegEv += (row, v) => _sent.Add("jog- " + row + " " + v);
            _window.SendAxisStopEv += row => _sent.Add("stop " + row);
            _window.SendAxisAbsoluteEv += (row, v, pos) => _sent.Add("abs " + row + " " + v + " " + pos);
            _window.SendAxisStepEv += (row, v, pos) => _sent.Add("step " + row + " " + v + " " + pos);
            _window.SendAxisFreeEv += row => _sent.Add("free " + row);
            _window.SendAxisNormalEv += row => _sent.Add("normal " + row);
            _window.Show();
            Find("inputVel").Text = "5";
        }

        public void Dispose()
        {
            _window.Dispose();
            Ui.DisposeForms();
        }

        Control Find(string name)
        {
            return _window.Controls.Find(name, true)[0];
        }

        [Fact]
        public void JogHeldAndReleased_AbsoluteAndStepMoves_AndStop_AreRaisedForItsMatrixLine_AtTheLastPositiveSpeed()
        {
            ((RadioButton)Find("jogRb")).Checked = true;
            Ui.Raise(Find("plus"), "OnMouseDown", Ui.Click);
            Ui.Raise(Find("plus"), "OnMouseUp", Ui.Click);
            Ui.Raise(Find("minus"), "OnMouseDown", Ui.Click);
            Ui.Raise(Find("minus"), "OnMouseUp", Ui.Click);
            ((Button)Find("plus")).PerformClick();

            ((RadioButton)Find("assolRb")).Checked = true;
            Find("quotaPos").Text = "120.5";
            Find("quotaNeg").Text = "-4";
            ((Button)Find("plus")).PerformClick();
            ((Button)Find("minus")).PerformClick();

            ((RadioButton)Find("stepRb")).Checked = true;
            Find("stepCb").Text = "0.5";
            ((Button)Find("plus")).PerformClick();
            ((Button)Find("minus")).PerformClick();
            ((Button)Find("stop")).PerformClick();

            ((RadioButton)Find("jogRb")).Checked = true;
            Find("inputVel").Text = "-3";
            Ui.Raise(Find("plus"), "OnMouseDown", Ui.Click);

            Assert.Equal(new[] { "jog+ 3 5", "stop 3", "jog- 3 5", "stop 3", "abs 3 5 120.5", "abs 3 5 -4",
                "step 3 5 0.5", "step 3 5 -0.5", "stop 3", "jog+ 3 5" }, _sent);
            Assert.Equal("5", Find("inputVel").Text);
        }

        [Fact]
        public void TheModeSwitch_SendsFreeAndNormal_ButNotWhenTheControllersModeIsShown()
        {
            SwitchButton mode = (SwitchButton)Find("swcMode");
            _data.modo = 0;
            _window.updateFields(_data);
            Assert.True(mode.Value);
            mode.Value = false;
            mode.Value = true;

            Assert.Equal(new[] { "normal 3", "free 3" }, _sent);
        }

        [Fact]
        public void OnAMachineWithCommaDecimals_TheDottedSpeedStepAndPosition_AreSentAsTyped()
        {
            List<double> moves = new List<double>();
            _window.SendAxisAbsoluteEv += (row, v, pos) => moves.AddRange(new[] { v, pos });
            _window.SendAxisStepEv += (row, v, pos) => moves.AddRange(new[] { v, pos });
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("it-IT");
            try
            {
                Find("inputVel").Text = "2.5";
                ((RadioButton)Find("assolRb")).Checked = true;
                Find("quotaPos").Text = "120.5";
                ((Button)Find("plus")).PerformClick();
                ((RadioButton)Find("stepRb")).Checked = true;
                Find("stepCb").Text = "0.5";
                ((Button)Find("minus")).PerformClick();
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }

            Assert.Equal(new[] { 2.5, 120.5, 2.5, -0.5 }, moves);
        }
    }
}
