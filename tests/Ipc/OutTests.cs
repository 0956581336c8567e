using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using RalneVo.ClassLibraries;
using RalneVo.Synoptic.v2;
using RoboPaint.Tests.RoboPaint;
using RoboPaint.Tests.Synoptic;
using Xunit;

namespace RoboPaint.Tests.Ipc
{
    /// <summary>What the running main window sends the controller: device writes, axis commands, answers; and its IPC debug log.</summary>
    [Collection("RalneVo.ini")]
    public class OutTests
    {
        static string Code(GplGenerationEnum answer)
        {
            return ((int)answer).ToString();
        }

        [Fact]
        public void AClickOnAnOutput_WritesTheDevice_AndWaitsUntilTheControllerTakesIt()
        {
            using (Controller plc = new Controller())
            {
                Ui.Raise(plc.Host.Find<ImageBtn>("btnIO"), "OnMouseUp", Ui.Click);
                var taken = plc.TakeLater("Web_I_Device_Write");
                Ui.Raise(StatusTests.Device(plc.Host.Find<IOCtrl>("ioCtrl").DiagnosticCtrl, 3), "OnMouseUp", Ui.Click);

                Assert.False(File.Exists(Path.Combine(plc.Host.Blocks, "Web_I_Device_Write.blk")));    // the click returned once it was taken
                BinaryReader r = taken.Result;
                Assert.Equal("3 1", r.ReadInt32() + " " + r.ReadDouble());
                Assert.Equal(12, r.BaseStream.Length);
            }
        }

        [Fact]
        public void TheSynopticsJogWindow_ShowsTheAxisState_AndSendsItsAxisCommands()
        {
            List<string> sent = new List<string>();
            bool normal = false;
            using (Controller plc = new Controller())
            {
                Ui.Raise(plc.Host.Find<ImageBtn>("btnAxis"), "OnMouseUp", Ui.Click);
                Func<string> move = () =>
                {
                    BinaryReader r = plc.Take("Web_I_Slider_Move");     // axis, motion, value, speed
                    return r.ReadInt32() + " " + r.ReadInt32() + " " + r.ReadDouble() + " " + r.ReadSingle();
                };
                Ui.OnDialog<AxisControl>(jog =>
                {
                    Func<string, Control> find = name => jog.Controls.Find(name, true)[0];
                    plc.Axis1(123.25, 5, 0.75, 1, 1, 1);
                    normal = Ui.Pump(() => !((SwitchButton)find("swcMode")).Value);
                    find("inputVel").Text = "5";
                    ((RadioButton)find("jogRb")).Checked = true;
                    foreach (string button in new[] { "plus", "minus" })
                    {
                        Ui.Raise(find(button), "OnMouseDown", Ui.Click);
                        sent.Add(move());
                        Ui.Raise(find(button), "OnMouseUp", Ui.Click);
                        sent.Add(move());
                    }
                    ((RadioButton)find("assolRb")).Checked = true;
                    find("quotaPos").Text = "250";
                    ((Button)find("plus")).PerformClick();
                    sent.Add(move());
                    ((RadioButton)find("stepRb")).Checked = true;
                    find("stepCb").Text = "0.5";
                    ((Button)find("minus")).PerformClick();
                    sent.Add(move());
                    ((Button)find("stop")).PerformClick();
                    sent.Add(move());
                    ((SwitchButton)find("swcMode")).Value = true;
                    sent.Add(move());
                    Ui.OnDialog<AxisSetVal>(set =>
                    {
                        set.Controls.Find("newVal", true)[0].Text = "42.5";
                        ((Button)set.Controls.Find("ok", true)[0]).PerformClick();
                    });
                    MainFormHost.Field<Form>(jog, "setValDlg").ShowDialog(jog);
                    sent.Add(move());
                    jog.Close();
                });
                Ui.Raise(StatusTests.At(plc.Host.Find<SynopticCtrl>("synoptic"), 40, 40), "OnMouseUp", Ui.Click);
                Assert.True(plc.Host.Form.Enabled);     // the main window takes the operator again once the jog window closed
            }

            Assert.True(normal);
            // motions: 0 jog +, 1 jog -, 2 step, 3 absolute, 4 stop, 5 free, 6 normal, 7 set value
            Assert.Equal(new[] { "1 0 0 5", "1 4 0 0", "1 1 0 5", "1 4 0 0", "1 3 250 5", "1 2 -0.5 5", "1 4 0 0", "1 5 0 0", "1 7 42.5 0" }, sent);
        }

        [Fact]
        public void TheCycleButtons_ARowsStart_AndClosing_AreAnsweredToTheController()
        {
            List<string> answers = new List<string>();
            bool rotary = NonVolatileData.RotaryLoading;
            try
            {
                NonVolatileData.RotaryLoading = true;       // the list's cells stay open to clicks out of a cycle
                using (Controller plc = new Controller())
                {
                    foreach (string button in new[] { "btnStart", "btnHold", "btnEnd", "btnSetP" })
                    {
                        Ui.Raise(plc.Host.Find<ImageBtn>(button), "OnMouseDown", Ui.Click);
                        answers.Add(plc.Answer());
                    }
                    plc.OpenList();
                    plc.Command(IpcComm.BOARD_NOTHING);
                    Ui.Raise(plc.Host.Find<DataGridView>("listTable"), "OnCellMouseDown", new DataGridViewCellMouseEventArgs(8, 1, 5, 5, Ui.Click));
                    answers.Add(plc.Answer());
                    plc.Host.Form.FormClosing += (s, e) => answers.Add(plc.Answer());
                }
            }
            finally
            {
                NonVolatileData.RotaryLoading = rotary;
            }

            Assert.Equal(new[] { Code(GplGenerationEnum.Exe_Start), Code(GplGenerationEnum.Exe_Hold), Code(GplGenerationEnum.Exe_End),
                Code(GplGenerationEnum.Exe_Cycle), Code(GplGenerationEnum.Exe_Start_Req) + " 2", Code(GplGenerationEnum.Board_Close) }, answers);
        }

        [Fact]
        public void WithDebugOn_CommandsInAndAnswersOut_AreLogged()
        {
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RalneVo.ini");
            string shipped = File.ReadAllText(ini);
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TMP", "debug_painter.txt");
            long before = new FileInfo(log).Length;
            try
            {
                TpaIni.PutIniStringInSection("ROBOPAINT", "DEBUG", "1");
                using (Controller plc = new Controller())
                    plc.Command(IpcComm.BOARD_CHANGE, 7);
            }
            finally
            {
                File.WriteAllText(ini, shipped);
            }

            string[] lines = File.ReadAllText(log).Substring((int)before).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.EndsWith("Send -> Board_Start - Value = ", lines[0]);
            Assert.EndsWith("<<TS<<  Valore non individuato", lines[1]);
            Assert.Equal(new[] { ">>param1<< " + IpcComm.BOARD_CHANGE + ",", ">>param2<< 7," }, new[] { lines[2], lines[3] });
            Assert.EndsWith("Send -> Board_Close - Value = ", lines[4]);
        }
    }
}
