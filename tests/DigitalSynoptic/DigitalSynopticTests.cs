using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using RalneVo.DBConf.v2;
using RalneVo.DigitalSynoptic.v2;
using RoboPaint.Tests.Synoptic;
using Xunit;

namespace RoboPaint.Tests.DigitalSynoptic
{
    /// <summary>A machine's devices on the tabs of the digital synoptic, as a synoptic page shows them.</summary>
    [Collection("RalneVo.ini")]
    public class DigitalSynopticTests : IDisposable
    {
        readonly Form _form = new Form { ClientSize = new Size(600, 300) };
        readonly RalneVo.DigitalSynoptic.v2.DigitalSynoptic _syn = new RalneVo.DigitalSynoptic.v2.DigitalSynoptic { Dock = DockStyle.Fill };
        readonly Machine _machine = new Line().AddMachine();
        readonly Input _door, _guard;
        readonly Output _lamp;
        readonly GplVariable _speed;

        public DigitalSynopticTests()
        {
            _door = _machine.AddInput(0);
            _door.MatrixLine = 4;
            _guard = _machine.AddInput(0);
            _guard.ViewPassLevel = 2;
            _lamp = _machine.AddOutput(3);
            _lamp.MatrixLine = 9;
            _speed = _machine.AddGplVariable(3);
            _speed.MatrixLine = 10;
            _machine.AddInput(1).Visible = false;
            _machine.AddInput(12);
            _form.Controls.Add(_syn);
            _form.Show();
            _syn.Init();
        }

        public void Dispose()
        {
            _form.Dispose();
            Ui.DisposeForms();
        }

        SuperTabControl Strip
        {
            get { return _syn.Controls.OfType<SuperTabControl>().Single(); }
        }

        string[] Shown()
        {
            return Strip.TabPages.Cast<SuperTabControlPanel>().Select(p => p.TabItem.Name).ToArray();
        }

        static DeviceStruct Of(System.Collections.ArrayList list, Device dev)
        {
            return list.Cast<DeviceStruct>().Single(d => d.Device == dev);
        }

        [Fact]
        public void ShowMachine_PutsEachDeviceOnItsTab_AndShowsOnlyTabsWithDevices_UntilConfiguring()
        {
            _syn.ShowMachine(_machine);

            Assert.Equal(new[] { "deviceTabItem", "bancoTabItem" }, Shown());
            Assert.Equal(new Device[] { _door, _guard }, _syn.devices.Cast<DeviceStruct>().Select(d => d.Device));
            Assert.Equal(new Device[] { _lamp, _speed }, _syn.bancoDevices.Cast<DeviceStruct>().Select(d => d.Device));
            Assert.Empty(_syn.diagnDevices);
            Assert.Contains(Of(_syn.bancoDevices, _speed)._editBox, Strip.TabPages[1].Controls.Cast<Control>());
            Assert.False(Of(_syn.devices, _guard).Visible);

            _syn.PasswordLevel = 2;
            Assert.True(Of(_syn.devices, _guard).Visible);

            _syn.Configuring = true;
            Assert.Equal(new[] { "deviceTabItem", "diagnTabItem", "synopticTabItem", "bancoTabItem", "armTabItem",
                "CustomTab1", "CustomTab2", "CustomTab3", "CustomTab4", "CustomTab5" }, Shown());
        }

        [Fact]
        public void DeviceStates_AreShown_AndAVariableTypedByTheOperator_IsReportedWithItsValue_NotOverwrittenMeanwhile()
        {
            List<string> changes = new List<string>();
            _syn.DeviceChange += (dev, value) => changes.Add(dev.MatrixLine + "=" + value);
            _syn.ShowMachine(_machine);

            Assert.True(_syn.SetDevice(9, true));
            Assert.False(_syn.SetDevice(77, true));
            Assert.Same(_syn.OutputOn, Of(_syn.bancoDevices, _lamp).iconStatus.Image);
            DeviceStruct speed = Of(_syn.bancoDevices, _speed);
            speed.Value = 2.5;
            Assert.Equal("2.5", speed._editBox.Text);

            Ui.Raise(speed._editBox, "OnMouseClick", Ui.Click);
            speed.Value = 1;
            Assert.Equal("2.5", speed._editBox.Text);
            speed._editBox.Text = "7,75";
            Ui.Raise(speed._editBox, "OnLeave", EventArgs.Empty);

            Assert.Equal(new[] { "10=7.75" }, changes);
        }

        [Fact]
        public void AVariableClickedAgainWhileItIsTyped_IsStillReportedWhenLeft()
        {
            GplUpDown count = _machine.AddGplUpDown(3);
            count.MatrixLine = 11;
            List<string> changes = new List<string>();
            _syn.DeviceChange += (dev, value) => changes.Add(dev.MatrixLine + "=" + value);
            _syn.ShowMachine(_machine);
            VariableEditBox speed = Of(_syn.bancoDevices, _speed)._editBox;
            VariableNumericUpDown upDown = Of(_syn.bancoDevices, count)._upDown;

            Ui.Raise(speed, "OnMouseClick", Ui.Click);
            speed.Text = "7,75";
            Ui.Raise(speed, "OnMouseClick", Ui.Click);
            Ui.Raise(speed, "OnLeave", EventArgs.Empty);
            Ui.Raise(upDown, "OnMouseClick", Ui.Click);
            ((NumericUpDown)upDown).Value = 4;
            Ui.Raise(upDown, "OnMouseClick", Ui.Click);
            Ui.Raise(upDown, "OnLeave", EventArgs.Empty);

            Assert.Equal(new[] { "10=7.75", "11=4" }, changes);
        }

        [Fact]
        public void ShowingTheMachineAgain_DisposesTheControlsItReplaces()
        {
            _syn.ShowMachine(_machine);
            DeviceStruct speed = Of(_syn.bancoDevices, _speed);

            _syn.ShowMachine(_machine);

            Assert.True(speed._editBox.IsDisposed);
            Assert.True(speed.deviceText.IsDisposed);
            Assert.False(Of(_syn.bancoDevices, _speed)._editBox.IsDisposed);
        }
    }
}
