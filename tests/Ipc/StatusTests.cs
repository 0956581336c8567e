using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;
using RalneVo.ClassLibraries;
using RalneVo.Password.v2;
using RalneVo.Synoptic.v2;
using RoboPaint.Tests.RoboPaint;
using RoboPaint.Tests.Synoptic;
using Xunit;

namespace RoboPaint.Tests.Ipc
{
    /// <summary>
    /// The controller's status blocks, as the pages of the running main window show them (shipped
    /// configuration): device values on the I/O, parameter and synoptic pages, axis states on the
    /// synoptic page. A page takes the values while it is shown; the controller sends them again
    /// and again.
    /// </summary>
    [Collection("RalneVo.ini")]
    public class StatusTests : IDisposable
    {
        readonly Controller _plc = new Controller();

        public void Dispose()
        {
            _plc.Dispose();
        }

        internal static Control Device(DiagnosticCtrl panel, int indexIpc)
        {
            return panel.Controls.Cast<Control>().Single(c => ((DiagnosticDevice)c.Tag).IndexIpc == indexIpc);
        }

        internal static Control At(SynopticCtrl synoptic, int x, int y)
        {
            return synoptic.Controls.Cast<Control>().Single(c => c.Location == new Point(x, y));
        }

        static double Value(Control gauge)
        {
            return ((GaugeContainer)gauge).NumericIndicators[0].Value;
        }

        void Show(string button)
        {
            Ui.Raise(_plc.Host.Find<ImageBtn>(button), "OnMouseUp", Ui.Click);
        }

        [Fact]
        public void DeviceValues_AreShownOnTheIOParametersAndSynopticPages()
        {
            double[] values = { 1, 0, 0, 12.34, 0, 0, 0, 0, 0, 1.5 };
            IOCtrl io = _plc.Host.Find<IOCtrl>("ioCtrl");
            Show("btnIO");
            _plc.Devices(values);
            Assert.True(Ui.Pump(() => Value(Device(io.DiagnosticCtrl, 4)) == 12.34));
            Assert.True(((ImageBtn)Device(io.DiagnosticCtrl, 1)).IsPressed);
            Assert.False(((ImageBtn)Device(io.DiagnosticCtrl, 2)).IsPressed);

            MainFormHost.Field<TpaPassword>(_plc.Host.Form, "_pswManager").Login("manufacturer");
            Assert.True(Ui.Pump(() => _plc.Host.Find<ImageBtn>("btnOffsets").Visible));
            Show("btnOffsets");
            _plc.Devices(values);
            Assert.True(Ui.Pump(() => Value(Device(_plc.Host.Find<ParametersCtrl>("parametersCtrl").OffsetCtrl, 10)) == 1.5));

            SynopticCtrl synoptic = _plc.Host.Find<SynopticCtrl>("synoptic");
            Show("btnAxis");
            _plc.Devices(1, 0, 345.6);
            Assert.True(Ui.Pump(() => Value(At(synoptic, 340, 140)) == 345.6));
            Assert.True(((ImageBtn)At(synoptic, 340, 40)).IsPressed);
        }

        [Fact]
        public void AxisStates_ShowTheAxisPositionOnTheSynopticPage()
        {
            Show("btnAxis");
            _plc.Axis1(123.25, 5, 0.75, 1, 1, 1);
            LCDAxe x = (LCDAxe)At(_plc.Host.Find<SynopticCtrl>("synoptic"), 40, 40);
            Assert.True(Ui.Pump(() => x.Value == 123.25));
        }
    }
}
