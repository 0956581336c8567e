using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevComponents.DotNetBar;
using RalneVo.ClassLibraries;
using RoboPaint.Tests.Synoptic;
using Xunit;

namespace RoboPaint.Tests.RoboPaint
{
    /// <summary>The execution list of the main page: its file, its rows and its cells.</summary>
    [Collection("RalneVo.ini")]
    public class OperatorListTests : IDisposable
    {
        readonly OperatorSession _op = new OperatorSession();
        readonly DataGridView _list;
        readonly string _programs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PRODUCT", "Programs");

        public OperatorListTests()
        {
            _list = _op.Find<DataGridView>("listTable");
        }

        public void Dispose()
        {
            _op.Dispose();
        }

        void AddRow(string kind, string file)
        {
            using (OperatorSession.Kind("btn" + kind))
            using (OperatorSession.Pick(@"SpotProgram\" + kind + @"\" + file))
                _op.Press("btnAddLine", "mainCtrl");
        }

        /// <summary>Opens a list file of rows (program, executed, repetitions, kind, width, height, inner width, inner height[, edges height]).</summary>
        void OpenList(params object[][] rows)
        {
            File.WriteAllLines(Path.Combine(_programs, "L0.lxp"), rows.Select(r => string.Join(";",
                @".\PRODUCT\SpotProgram\" + r[0] + "%%", r[1], r[2], r[3], r[4], r[5], 0, 0, 0, 0, r[6], r[7], r.Length > 8 ? r[8] : "")));
            using (OperatorSession.Pick(@"Programs\L0.lxp"))
                _op.Press("btnOpen");
        }

        string[] Saved()
        {
            _op.Press("btnSave");
            return File.ReadAllLines(Path.Combine(_programs, "L0.lxp")).Select(l => l.Substring(l.LastIndexOf('\\') + 1)).ToArray();
        }

        string[] Row(int row)
        {
            return Enumerable.Range(0, 7).Where(c => c != 1).Select(c => Convert.ToString(_list[c, row].Value)).ToArray();
        }

        [Fact]
        public void AddingARow_OfEachKind_TakesTheProgramsAndTheirSizes_WhileShapesAreNotOfferedWithoutTheKey()
        {
            OperatorSession.Program("Door", "D1.lxp", 800, 2000);
            OperatorSession.Program("Window", "W1.lxp", 1000, 1200, 600, 800);
            OperatorSession.Program("Box", "B1.lxp", 500, 600, 300, 400);
            for (int part = 1; part <= 3; part++)
                OperatorSession.Program("Cabinet", "C" + part + ".gpl", 900, 500 - 100 * part);

            AddRow("Door", "D1.lxp");
            AddRow("Window", "W1.lxp");
            List<string> offered = null;
            using (Ui.OnDialog<SelectDoorWindow>(d =>
            {
                offered = d.Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.Name).ToList();
                ((ButtonX)d.Controls["btnCabinet"]).PerformClick();
            }))
            using (Ui.OnDialog<SelectCabinetParts>(d =>
            {
                for (int part = 1; part <= 3; part++)
                    using (OperatorSession.Pick(@"SpotProgram\Cabinet\C" + part + ".gpl"))
                        ((ButtonX)d.Controls["btnAdd" + part]).PerformClick();
                ((ButtonX)d.Controls["btnOK"]).PerformClick();
            }))
                _op.Press("btnAddLine", "mainCtrl");
            AddRow("Box", "B1.lxp");

            Assert.Equal(new[] { "btnDoor", "btnWindow", "btnCabinet", "btnBox" }, offered);
            Assert.Equal(new[] { "1", "D1.lxp", "800", "2000", "0", "1" }, Row(0));
            Assert.Equal(new[] { "2", "W1.lxp", "1000 (600)", "1200 (800)", "0", "1" }, Row(1));
            Assert.Equal(new[] { "3", "C1.gpl - C2.gpl - C3.gpl ", "900\n / 900\n / 900\n", "400\n / 300\n / 200\n", "0", "1" }, Row(2));
            Assert.Equal(new[] { "4", "B1.lxp", "500", "600", "0", "1" }, Row(3));
            Assert.EndsWith("*", _op.Find<Label>("lblListName").Text);
        }

        [Fact]
        public void AList_IsSavedAs_SavedInPlace_OpenedAgain_AndDeleted()
        {
            OperatorSession.Program("Door", "D1.lxp", 800, 2000);
            OperatorSession.Program("Window", "W1.lxp", 1000, 1200, 600, 800);
            string door = @".\PRODUCT\SpotProgram\Door\D1.lxp", window = @".\PRODUCT\SpotProgram\Window\W1.lxp";
            AddRow("Door", "D1.lxp");
            AddRow("Window", "W1.lxp");

            using (OperatorSession.Pick(@"Programs\L1.lxp"))
                _op.Press("btnSaveAs");
            string file = Path.Combine(_programs, "L1.lxp");
            Assert.Equal("L1.lxp", _op.Find<Label>("lblListName").Text);
            Assert.False(_op.Find<ImageBtn>("btnSave").Enabled);

            // a changed list is saved over its file, with no dialog
            OperatorSession.Select(_list, 1);
            _op.Press("btnDuplicate", "mainCtrl");
            Assert.Equal("L1.lxp*", _op.Find<Label>("lblListName").Text);
            bool asked = false;
            using (Ui.OnDialog<Form>(d => { asked = true; d.Close(); }, "OpenSaveFileDialog"))
                _op.Press("btnSave");
            Assert.False(asked);
            string sep = ";";
            string windowRow = string.Join(sep, window + "%%", 0, 1, 1, 1000, 1200, 0, 0, 0, 0, 600, 800, 0, "");
            Assert.Equal(new[] { string.Join(sep, door + "%%", 0, 1, 0, 800, 2000, 0, 0, 0, 0, 0, 0, 0, ""), windowRow, windowRow },
                File.ReadAllLines(file));

            _op.Press("btnNew");
            Assert.Equal(0, _list.Rows.Count);
            using (OperatorSession.Pick(@"Programs\L1.lxp"))
                _op.Press("btnOpen");
            Assert.Equal("L1.lxp", _op.Find<Label>("lblListName").Text);
            Assert.Equal(new[] { "3", "W1.lxp", "1000 (600)", "1200 (800)", "0", "1" }, Row(2));

            using (OperatorSession.Answer(DialogResult.Yes))
                _op.Press("BtnDelete");
            Assert.False(File.Exists(file));
            Assert.Equal(0, _list.Rows.Count);
        }
    
        [Fact]
        public void Rows_AreMovedDuplicatedAndDeleted_AndTheirExecutedCountsReset()
        {
            OpenList(new object[] { @"Door\D1.lxp", 2, 3, 0, 800, 2000, 0, 0 },
                new object[] { @"Window\W1.lxp", 1, 1, 1, 1000, 1200, 600, 800, 30 },
                new object[] { @"Box\B1.lxp", 0, 2, 3, 500, 600, 300, 400 });

            OperatorSession.Select(_list, 0);
            _op.Press("btnDown", "mainCtrl");
            OperatorSession.Select(_list, 2);
            _op.Press("btnUp", "mainCtrl");
            OperatorSession.Select(_list, 0);
            _op.Press("btnDuplicate", "mainCtrl");
            OperatorSession.Select(_list, 2);
            _op.Press("btnDeleteLine", "mainCtrl");
            Assert.Equal(new[] { "W1.lxp", "W1.lxp", "D1.lxp" }, Enumerable.Range(0, 3).Select(r => Row(r)[1]));
            _op.Press("btnResetExe", "mainCtrl");

            Assert.Equal(new[] { "0", "0", "0" }, Enumerable.Range(0, 3).Select(r => Row(r)[4]));
            Assert.Equal(new[] { "1", "2", "3" }, Enumerable.Range(0, 3).Select(r => Row(r)[0]));
            Assert.Equal(new[] { "W1.lxp%%;0;1;1;1000;1200;0;0;0;0;600;800;30;", "W1.lxp%%;0;1;1;1000;1200;0;0;0;0;600;800;30;",
                "D1.lxp%%;0;3;0;800;2000;0;0;0;0;0;0;0;" }, Saved());
        }

        [Fact]
        public void TouchingACell_ChangesExecutedRepetitionsSizesAndProgramOfItsRow()
        {
            OperatorSession.Program("Door", "D2.lxp", 700, 1900);
            for (int part = 1; part <= 3; part++)
                OperatorSession.Program("Cabinet", "C" + part + ".gpl", 900, 500 - 100 * part);
            OpenList(new object[] { @"Door\D1.lxp", 2, 3, 0, 800, 2000, 0, 0 },
                new object[] { @"Window\W1.lxp", 1, 1, 1, 1000, 1200, 600, 800 },
                new object[] { @"Cabinet\C1.gpl%" + @".\PRODUCT\SpotProgram\Cabinet\C2.gpl%" + @".\PRODUCT\SpotProgram\Cabinet\C3.gpl", 0, 1, 2, 900, 400, 0, 0 });

            using (OperatorSession.Kind("btnDoor"))
            using (OperatorSession.Pick(@"SpotProgram\Door\D2.lxp"))
                _op.Touch(_list, 2, 0);
            Assert.Equal(new[] { "1", "D2.lxp", "700", "1900", "2", "3" }, Row(0));
            using (OperatorSession.Keys<NumericKeyBoard>("7"))
                _op.Touch(_list, 5, 0);
            using (OperatorSession.Keys<NumericKeyBoard>("4"))
                _op.Touch(_list, 6, 0);
            using (OperatorSession.Keys<NumericKeyBoard>("9", "0", "0"))
                _op.Touch(_list, 3, 0);
            using (OperatorSession.Keys<NumericKeyBoard>("2", "1", "0", "0"))
                _op.Touch(_list, 4, 0);
            using (Ui.OnDialog<ModifyWinDimensions>(d =>
            {
                using (OperatorSession.Keys<NumericKeyBoard>("5", "0", "0"))
                    Ui.Raise(d.Controls.Find("lblInnerWidth", true)[0], "OnMouseDown", Ui.Click);
                ((Button)d.Controls.Find("btnOK", true)[0]).PerformClick();
            }))
                _op.Touch(_list, 3, 1);
            using (Ui.OnDialog<SelectCabinetParts>(d =>
            {
                using (OperatorSession.Keys<NumericKeyBoard>("3", "5", "0"))
                    Ui.Raise(d.Controls.Find("lblProgramHeight1", true)[0], "OnMouseDown", Ui.Click);
                ((ButtonX)d.Controls["btnOK"]).PerformClick();
            }))
                _op.Touch(_list, 4, 2);

            Assert.Equal(new[] { "1", "D2.lxp", "900", "2100", "7", "4" }, Row(0));
            Assert.Equal(new[] { "2", "W1.lxp", "1000 (500)", "1200 (800)", "1", "1" }, Row(1));
            Assert.Equal("350\n / 0\n / 0\n", Row(2)[3]);
            Assert.Equal(new[] { "D2.lxp%%;7;4;0;900;2100;0;0;0;0;0;0;0;", "W1.lxp%%;1;1;1;1000;1200;0;0;0;0;500;800;0;",
                "C3.gpl;0;1;2;900;350;0;0;0;0;0;0;0;" }, Saved());
        }

        [Fact]
        public void UnderConveyorLoading_ACabinetRow_IsDuplicated_AndItsHeightsChanged()
        {
            NonVolatileData.ConveyorLoading = true;
            for (int part = 1; part <= 3; part++)
                OperatorSession.Program("Cabinet", "C" + part + ".gpl", 900, 500 - 100 * part);
            OpenList(new object[] { @"Cabinet\C1.gpl%" + @".\PRODUCT\SpotProgram\Cabinet\C2.gpl%" + @".\PRODUCT\SpotProgram\Cabinet\C3.gpl", 0, 1, 2, 900, 400, 0, 0 });

            OperatorSession.Select(_list, 0);
            _op.Press("btnDuplicate", "mainCtrl");
            Assert.Equal(new[] { "LIBERO", "400\n / 0\n / 0\n" }, Row(1).Skip(2).Take(2));
            using (Ui.OnDialog<SelectCabinetParts>(d =>
            {
                using (OperatorSession.Keys<NumericKeyBoard>("3", "5", "0"))
                    Ui.Raise(d.Controls.Find("lblProgramHeight1", true)[0], "OnMouseDown", Ui.Click);
                ((ButtonX)d.Controls["btnOK"]).PerformClick();
            }))
                _op.Touch(_list, 4, 1);

            Assert.Equal(new[] { "LIBERO", "350\n / 0\n / 0\n" }, Row(1).Skip(2).Take(2));
        }

        [Fact]
        public void TheEditCell_OpensTheRowsProgram_OrTheCabinetPartPicked_InTheEditor()
        {
            OperatorSession.Program("Door", "D1.lxp", 800, 2000);
            for (int part = 1; part <= 3; part++)
                OperatorSession.Program("Cabinet", "C" + part + ".gpl", 900, 500 - 100 * part);
            OpenList(new object[] { @"Door\D1.lxp", 0, 1, 0, 800, 2000, 0, 0 },
                new object[] { @"Cabinet\C1.gpl%" + @".\PRODUCT\SpotProgram\Cabinet\C2.gpl%" + @".\PRODUCT\SpotProgram\Cabinet\C3.gpl", 0, 1, 2, 900, 400, 0, 0 });

            _op.Touch(_list, 7, 0);
            Assert.True(_op.Find<EditorCtrl>("editorCtrl").Visible);
            Assert.Equal("D1.lxp", _op.Find<Label>("lblProgramName").Text);
            Assert.Equal(1, _op.Find<DataGridView>("programTable").Rows.Count);

            _op.Press("btnMain");
            using (Ui.OnDialog<SelectCabinetParts>(d => Ui.Raise(d.Controls.Find("pic2", true)[0], "OnMouseDown", Ui.Click)))
                _op.Touch(_list, 7, 1);
            Assert.Equal("C2.gpl", _op.Find<Label>("lblProgramName").Text);
        }
    
        [Fact]
        public void ACabinetPartHigherThanItsField_TakesTheNextField_WhoseHeightTheConfigurationLeavesAt500()
        {
            OperatorSession.Program("Cabinet", "C1.gpl", 900, 800);
            using (XmlReader reader = XmlReader.Create(new StringReader("<Main FieldMaxHeightH1='400'/>")))
            {
                reader.Read();
                _op.Find<MainCtrl>("mainCtrl").ReadConfig(reader);
            }
            string field = null;
            using (OperatorSession.Answer(DialogResult.OK))
            using (OperatorSession.Kind("btnCabinet"))
            using (Ui.OnDialog<SelectCabinetParts>(d =>
            {
                using (OperatorSession.Pick(@"SpotProgram\Cabinet\C1.gpl"))
                    ((ButtonX)d.Controls["btnAdd1"]).PerformClick();
                field = d.Controls["lblField1"].Text;
                ((ButtonX)d.Controls["btnOK"]).PerformClick();
            }))
                _op.Press("btnAddLine", "mainCtrl");

            Assert.Equal("C1.gpl", field);
            Assert.Equal("800\n / 0\n / 0\n", Row(0)[3]);
        }

        [Fact]
        public void ACabinetPartHigherThanTheFieldsLeft_IsRefused_AndThePartPlacedBelowStays()
        {
            OperatorSession.Program("Cabinet", "C1.gpl", 900, 300);
            OperatorSession.Program("Cabinet", "C2.gpl", 900, 1200);
            string[] fields = null;
            using (OperatorSession.Kind("btnCabinet"))
            using (Ui.OnDialog<SelectCabinetParts>(d =>
            {
                using (OperatorSession.Pick(@"SpotProgram\Cabinet\C1.gpl"))
                    ((ButtonX)d.Controls["btnAdd3"]).PerformClick();
                using (OperatorSession.Answer(DialogResult.OK))     // the maximum height is exceeded
                using (OperatorSession.Pick(@"SpotProgram\Cabinet\C2.gpl"))
                    ((ButtonX)d.Controls["btnAdd2"]).PerformClick();
                fields = new[] { "lblField1", "lblField2", "lblField3" }.Select(f => d.Controls[f].Text).ToArray();
                ((ButtonX)d.Controls["btnCanc"]).PerformClick();
            }))
                _op.Press("btnAddLine", "mainCtrl");

            Assert.Equal(new[] { "-", "-", "C1.gpl" }, fields);
        }
    }
}
