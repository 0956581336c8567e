using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Dundas.Gauges.WinControl;
using RalneVo.ClassLibraries;
using RalneVo.Password.v2;
using RalneVo.Synoptic.v2;
using Xunit;

namespace RoboPaint.Tests.Synoptic
{
    /// <summary>The I/O and parameter panel: devices from its XML section laid out in columns.</summary>
    [Collection("RalneVo.ini")]
    public class DiagnosticCtrlTests : IDisposable
    {
        const string Section =
            "<DiagnosticCtrl size='big'>" +
            "<Device msg='10' type='InputAnalog' indexIpc='1' decimalDigit='2'/>" +
            "<Device msg='11' type='OutputDigital' indexIpc='2'/>" +
            "<Device msg='12' type='IntVariable' indexIpc='3' pswLevelRead='1'/>" +
            "<Device msg='13' type='FlagBit' indexIpc='4' pswLevelWrite='1'/>" +
            "<Device msg='14' type='Unknown' indexIpc='5'/>" +
            "<Device msg='15' type='Counter'/>" +
            "</DiagnosticCtrl>";

        readonly Form _form = new Form { ClientSize = new Size(700, 400) };
        readonly DiagnosticCtrl _ctrl = new DiagnosticCtrl();
        readonly List<string> _writes = new List<string>();
        readonly string _ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RalneVo.ini");
        readonly string _shipped;

        public DiagnosticCtrlTests()
        {
            _shipped = File.ReadAllText(_ini);
            _ctrl.SetLanguageCustom(new PrinefenLanguage());
            using (XmlReader reader = XmlReader.Create(new StringReader(Section)))
            {
                reader.ReadToFollowing(_ctrl.NodeXMLName);
                _ctrl.LoadConfiguration(reader);
            }
            _ctrl.SetSize(700, 400);
            _form.Controls.Add(_ctrl);
            _form.Show();
            _ctrl.Compile();
            _ctrl.SendDeviceWriteEv = (index, value) => _writes.Add(index + "=" + value);
        }

        public void Dispose()
        {
            File.WriteAllText(_ini, _shipped);
            _form.Dispose();
            Ui.DisposeForms();
        }

        Control Device(int index)
        {
            return _ctrl.Controls.Cast<Control>().SingleOrDefault(c => ((DiagnosticDevice)c.Tag).IndexIpc == index);
        }

        [Fact]
        public void DeviceValues_AreShown_AndAClickTogglesAnOutput()
        {
            double[] values = { 3.75, 1, 42.8, 0, 9 };
            _ctrl.UpdateDeviceStatus(ref values);

            Assert.Equal(3, _ctrl.Controls.Count);
            Assert.Equal(3.75, ((GaugeContainer)Device(1)).NumericIndicators[0].Value);
            Assert.True(((ImageBtn)Device(2)).IsPressed);
            Assert.Null(Device(5));

            Ui.Raise(Device(2), "OnMouseUp", Ui.Click);
            Ui.Raise(Device(4), "OnMouseUp", Ui.Click);
            Assert.Equal(new[] { "2=0" }, _writes);
        }

        [Fact]
        public void ADeviceAboveThePasswordLevel_IsLaidOutOnlyOnceTheLevelIsReached()
        {
            Assert.Null(Device(3));
            PrinefenIni.PutIniStringInSection("PRINEFEN", "Albatros32", "1");
            PrinefenPassword psw = new PrinefenPassword();
            _ctrl.SetPswManagement(psw);

            Assert.True(psw.Login("service"));
            Ui.Pump(() => Device(3) != null, 2000);

            Assert.NotNull(Device(3));
            double[] values = { 0, 0, 42.8, 0 };
            _ctrl.UpdateDeviceStatus(ref values);
            Assert.Equal(42, ((GaugeContainer)Device(3)).NumericIndicators[0].Value);
            Ui.Raise(Device(4), "OnMouseUp", Ui.Click);
            Assert.Equal(new[] { "4=1" }, _writes);
        }

        [Fact]
        public void ADeviceShownAtAHigherLevel_LeavesTheScreen_OnceTheLevelDrops()
        {
            _ctrl.SendPassword(1);
            Ui.Pump(() => Device(3) != null, 2000);
            Assert.True(Device(3).Visible);

            _ctrl.SendPassword(0);
            _ctrl.Refresh();

            Assert.True(Device(3) == null || !Device(3).Visible);
        }

        [Fact]
        public void EveryDeviceTheLevelShows_IsLaidOut_WhenAColumnClosesOnTheMessageHeight()
        {
            DiagnosticCtrl ctrl = new DiagnosticCtrl();
            ctrl.SetLanguageCustom(new PrinefenLanguage());
            using (XmlReader reader = XmlReader.Create(new StringReader("<DiagnosticCtrl size='big'>" +
                "<Device msg='1' type='InputAnalog' indexIpc='1' pswLevelRead='1'/><Device msg='2' type='InputAnalog' indexIpc='2'/>" +
                "<Device msg='3' type='InputAnalog' indexIpc='3'/><Device msg='4' type='InputAnalog' indexIpc='4'/>" +
                "<Device msg='5' type='InputAnalog' indexIpc='5'/></DiagnosticCtrl>")))
            {
                reader.ReadToFollowing(ctrl.NodeXMLName);
                ctrl.LoadConfiguration(reader);
            }
            ctrl.SetSize(700, 200);     // three image rows, but only two devices with their messages
            _form.Controls.Add(ctrl);
            ctrl.Compile();

            Assert.Equal(new[] { 2, 3, 4, 5 }, ctrl.Controls.Cast<Control>().Select(c => ((DiagnosticDevice)c.Tag).IndexIpc).OrderBy(n => n));
        }
    }
}
