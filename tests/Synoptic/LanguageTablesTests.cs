using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using RalneVo.ClassLibraries;
using RalneVo.DBConf.v2;
using RalneVo.Synoptic.v2;
using Xunit;

namespace RoboPaint.Tests.Synoptic
{
    /// <summary>The synoptic's windows with the message tables shipped beside the library.</summary>
    [Collection("RalneVo.ini")]
    public class LanguageTablesTests
    {
        static IEnumerable<string> Texts(Control control)
        {
            return new[] { control.Text }.Concat(control.Controls.Cast<Control>().SelectMany(Texts));
        }

        [Fact]
        public void TheTouchDialog_InSaveMode_IsTitledAndConfirmsWithSave()
        {
            TouchFileOpenSave saver = new TouchFileOpenSave { TypeOpen = false, InitialDirectory = Path.GetTempPath() };
            string[] shown = null;
            Ui.OnDialog<Form>(dialog =>
            {
                Button ok = (Button)dialog.Controls.Find("btnOk", true)[0];
                shown = new[] { dialog.Text, ok.Text };
                dialog.Close();
            }, "OpenSaveFileDialog");
            saver.ShowDialog();

            Assert.Equal(new[] { "Save", "Save" }, shown);
        }

        /// <summary>The full synoptic hands its jog window LANGUAGE/Synoptic.xmlng; RoboPaint hands its own table.</summary>
        [Theory]
        [InlineData("LANGUAGE/Synoptic.xmlng")]
        [InlineData("SYSTEM/RoboPaint.xmlng")]
        public void TheJogWindow_AndItsSetValueWindow_ShowNoMissingMessage_InAnyAxisState(string table)
        {
            PrinefenLanguage lang = new PrinefenLanguage();
            lang.OpenRead(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, table));
            Axis x = new Line().AddMachine().AddAxis();
            x.Name = "X";
            AxisData data = new AxisData(x, new Label());
            List<string> texts = new List<string>();
            using (AxisControl jog = new AxisControl(lang, data, null))
            {
                for (data.stato = 1; data.stato <= 7; data.stato++)
                {
                    jog.updateFields(data);
                    texts.AddRange(Texts(jog));
                }
                SwitchButton mode = (SwitchButton)jog.Controls.Find("swcMode", true)[0];
                texts.Add(mode.OnText);
                texts.Add(mode.OffText);
                texts.AddRange(Texts((Form)typeof(AxisControl).GetField("setValDlg", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(jog)));
            }

            Assert.DoesNotContain(texts, text => text.Contains("???"));
        }
    }
}
