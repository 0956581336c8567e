using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Dundas.Gauges.WinControl;
using RalneVo.ClassLibraries;
using RalneVo.Synoptic.v2;
using Xunit;

namespace RoboPaint.Tests.Synoptic
{
    /// <summary>The synoptic page drawn from its section of the configuration XML, as the program places it.</summary>
    [Collection("RalneVo.ini")]
    public class SynopticCtrlTests : IDisposable
    {
        const string Section =
            "<Config><SynopticCtrl>" +
            "<Double xStart='10' yStart='10' dim='2' indexIpc='2' decimalDigit='1' msg='7'/>" +
            "<GreenLed xStart='10' yStart='60' dim='1' indexIpc='3'/>" +
            "<Double xStart='10' yStart='100' dim='2' indexIpc='4' pswLevelWrite='2'/>" +
            "<Double xStart='10' yStart='150' dim='2' indexIpc='5' readonly='1'/>" +
            "<Integer xStart='150' yStart='10' dim='2' indexIpc='6' pswLevelRead='1'/>" +
            "<Axis xStart='150' yStart='60' xEnd='300' yEnd='100' indexIpc='2' decimalDigit='2'/>" +
            "</SynopticCtrl><DiagnosticCtrl/></Config>";

        readonly Form _form = new Form { ClientSize = new Size(400, 300) };
        readonly SynopticCtrl _ctrl = new SynopticCtrl();
        readonly List<string> _writes = new List<string>();

        public SynopticCtrlTests()
        {
            _ctrl.SetLanguageCustom(new PrinefenLanguage());
            _ctrl.SetLanguageApplication(new PrinefenLanguage());
            using (XmlReader reader = XmlReader.Create(new StringReader(Section)))
            {
                reader.ReadToFollowing(_ctrl.NodeXMLName);
                _ctrl.LoadConfiguration(reader);
                reader.Read();
                Assert.Equal("DiagnosticCtrl", reader.Name);
            }
            _ctrl.SetSize(400, 300);
            _form.Controls.Add(_ctrl);
            _form.Show();
            _ctrl.Compile();
            _ctrl.SendDeviceWriteEv += (index, value) => _writes.Add(index + "=" + value);
        }

        public void Dispose()
        {
            _form.Dispose();
            Ui.DisposeForms();
        }

        Control At(int x, int y)
        {
            return _ctrl.Controls.Cast<Control>().Single(c => c.Location == new Point(x, y));
        }

        [Fact]
        public void DeviceValues_AreShown_AndAnEditedValueIsWrittenToItsDevice()
        {
            double[] values = { 0, 12.5, 1, 3, 4, 6.9 };
            _ctrl.UpdateDeviceStatus(ref values);

            Assert.Equal(12.5, ((GaugeContainer)At(10, 10)).NumericIndicators[0].Value);
            Assert.True(((ImageBtn)At(10, 60)).IsPressed);

            Ui.OnDialog<NumericKeyBoard>(keypad => Ui.Type(keypad, "7", ".", "2", "5", "OK"));
            Ui.Raise(At(10, 10), "OnMouseUp", Ui.Click);
            Ui.Raise(At(10, 60), "OnMouseUp", Ui.Click);

            Assert.Equal(new[] { "2=7.25", "3=0" }, _writes);
        }

        [Fact]
        public void EditsAboveTheLevelOrReadOnly_AreRefused_AndAnItemAboveTheReadLevelIsHidden()
        {
            Ui.Raise(At(10, 100), "OnMouseUp", Ui.Click);
            Ui.Raise(At(10, 150), "OnMouseUp", Ui.Click);
            Assert.Empty(_writes);
            Assert.False(At(150, 10).Visible);

            _ctrl.SendPassword(2);

            Assert.True(At(150, 10).Visible);
            Ui.OnDialog<NumericKeyBoard>(keypad => Ui.Type(keypad, "3", "OK"));
            Ui.Raise(At(10, 100), "OnMouseUp", Ui.Click);
            Assert.Equal(new[] { "4=3" }, _writes);
        }

        [Fact]
        public void AxisPositions_AreShownOnTheirLcd()
        {
            SingleStateAx[] axes = Enumerable.Range(0, 24).Select(i => new SingleStateAx { PositionR = 100 + i }).ToArray();
            _ctrl.UpdateAxisStatus(ref axes);

            LCDAxe lcd = (LCDAxe)At(150, 60);
            Assert.True(Ui.Pump(() => lcd.Value == 101));
            Assert.Equal(2, lcd.Decimals);
        }

        [Fact]
        public void ATimer_CarriesAFullMinuteHourAndDay_IntoTheNextUnit()
        {
            SynopticCtrl timers = new SynopticCtrl();
            timers.SetLanguageCustom(new PrinefenLanguage());
            using (XmlReader reader = XmlReader.Create(new StringReader(
                "<SynopticCtrl><Timer xStart='10' yStart='10' xEnd='200' yEnd='30' dim='1' indexIpc='1'/>" +
                "<Timer xStart='10' yStart='40' xEnd='200' yEnd='60' dim='1' indexIpc='2'/></SynopticCtrl>")))
            {
                reader.ReadToFollowing(timers.NodeXMLName);
                timers.LoadConfiguration(reader);
            }
            timers.SetSize(400, 300);
            _form.Controls.Add(timers);
            timers.BringToFront();
            timers.Compile();

            double[] seconds = { 3660, 86400 };
            timers.UpdateDeviceStatus(ref seconds);

            Assert.Equal(new[] { "0d:1h:1m:0s", "1d:0h:0m:0s" }, timers.Controls.Cast<Control>().OrderBy(c => c.Top).Select(c => c.Text));
        }
    }
}
