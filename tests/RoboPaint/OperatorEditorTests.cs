using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using RalneVo.ClassLibraries;
using RoboPaint.Tests.Synoptic;
using Xunit;

namespace RoboPaint.Tests.RoboPaint
{
    /// <summary>The program editor page: new programs of each kind, their lines, cells and sizes, and their files.</summary>
    [Collection("RalneVo.ini")]
    public class OperatorEditorTests : IDisposable
    {
        readonly OperatorSession _op = new OperatorSession();
        readonly DataGridView _table;
        readonly EditorCtrl _editor;

        public OperatorEditorTests()
        {
            _op.Press("btnEditor");
            _editor = _op.Find<EditorCtrl>("editorCtrl");
            _table = _op.Find<DataGridView>("programTable");
        }

        public void Dispose()
        {
            _op.Dispose();
        }

        PaintPlan Program
        {
            get { return MainFormHost.Field<PaintPlan>(_editor, "_program"); }
        }

        string Text(string label)
        {
            return _op.Find<Control>(label).Text;
        }

        void Type(string label, params string[] keys)
        {
            using (OperatorSession.Keys<NumericKeyBoard>(keys))
                Ui.Raise(_op.Find<Control>(label), "OnMouseDown", Ui.Click);
        }

        [Fact]
        public void ANewProgram_OfEachKind_ShowsTheSizesOfItsKind_WhichAreTypedOnTheKeypad()
        {
            string[] sizes = { "lblProgramWidth", "lblProgramHeight", "lblInnerWidth", "lblInnerHeight", "lblEdgesHeight", "btnFront", "btnBack", "btnAngles" };
            Dictionary<string, string[]> shown = new Dictionary<string, string[]>();
            foreach (string kind in new[] { "btnDoor", "btnWindow", "btnCabinet", "btnBox" })
            {
                using (OperatorSession.Kind(kind))
                    _op.Press("btnNew");
                shown[kind] = sizes.Where(s => _op.Find<Control>(s).Visible).ToArray();
            }

            Assert.Equal(TypePiece.Box, Program.Type);
            Assert.Equal("New program", Text("lblProgramName"));
            Assert.EndsWith(" " + 1000.0.ToString("F1"), Text("lblProgramWidth"));
            Assert.EndsWith(" " + 2000.0.ToString("F1"), Text("lblProgramHeight"));
            Assert.Equal(new[] { "lblProgramWidth", "lblProgramHeight", "btnFront", "btnBack" }, shown["btnDoor"]);
            Assert.Equal(shown["btnDoor"], shown["btnCabinet"]);
            Assert.Equal(new[] { "lblProgramWidth", "lblProgramHeight", "lblInnerWidth", "lblInnerHeight", "btnFront", "btnBack" }, shown["btnWindow"]);
            Assert.Equal(new[] { "lblProgramWidth", "lblProgramHeight", "lblInnerWidth", "lblInnerHeight", "lblEdgesHeight", "btnFront", "btnBack" }, shown["btnBox"]);

            Type("lblProgramWidth", "1", "2", "0", "0");
            Type("lblProgramHeight", "9", "0", "0");
            Type("lblInnerWidth", "7", "0", "0");
            Type("lblInnerHeight", "5", "0", "0");
            Assert.Equal(new[] { 1200, 900, 700, 500.0 }, new[] { Program.Width, Program.Height, Program.InnerWidth, Program.InnerHeight });
            Assert.EndsWith(" " + 500.0.ToString("F1"), Text("lblInnerHeight"));
            Assert.Equal("New program*", Text("lblProgramName"));
        }
    
        [Fact]
        public void Lines_AreAddedFromTheDefaultLine_DuplicatedMovedAndDeleted_OnEachSide()
        {
            _op.Press("btnAddLine", "editorCtrl");
            _op.Press("btnAddLine", "editorCtrl");
            using (OperatorSession.Keys<NumericKeyBoard>("5"))
                _op.Touch(_table, 2, 0);
            OperatorSession.Select(_table, 0);
            _op.Press("btnDuplicate", "editorCtrl");
            OperatorSession.Select(_table, 2);
            _op.Press("btnUp", "editorCtrl");
            OperatorSession.Select(_table, 0);
            _op.Press("btnDown", "editorCtrl");
            OperatorSession.Select(_table, 2);
            _op.Press("btnDeleteLine", "editorCtrl");
            Ui.Raise(_op.Find<ButtonX>("btnBack"), "OnClick", EventArgs.Empty);
            Assert.Equal(0, _table.Rows.Count);
            _op.Press("btnAddLine", "editorCtrl");
            Ui.Raise(_op.Find<ButtonX>("btnFront"), "OnClick", EventArgs.Empty);

            Assert.Equal(new[] { 0, 5.0 }, Program.ProgramFront.Select(r => r.Zvalue));
            Assert.Equal(new[] { "0", "5" }, Enumerable.Range(0, 2).Select(r => Convert.ToString(_table[2, r].Value)));
            Assert.Equal(new[] { "1", "2" }, Enumerable.Range(0, 2).Select(r => Convert.ToString(_table[0, r].Value)));
            // the default line of the configuration: edge E1, one repeat, guns T, speed 100
            PaintRecord back = Program.ProgramBack.Single();
            Assert.Equal(new object[] { FaceSide.E1, 1u, 1u, 100.0 }, new object[] { back.EdgeSurface, back.Repeat, back.MaskGuns, back.Speed });
        }

        [Fact]
        public void EachCell_TakesItsValueFromItsKeypadOrDialog_ASurfaceItsDefaults_AndAHeaderShowsItsHelp()
        {
            NonVolatileData.S9_Default[1] = 11;
            NonVolatileData.S9_Default[3] = 13;
            NonVolatileData.S9_Default[6] = 16;
            NonVolatileData.WriteDefault(NonVolatileData.PATH_DEFAULT_FILE);
            _op.Restart();
            _op.Press("btnEditor");
            DataGridView table = _op.Find<DataGridView>("programTable");
            _op.Press("btnAddLine", "editorCtrl");

            using (Ui.OnDialog<SelectEdgeSurface>(d => MainFormHost.Field<ButtonX>(d, "btnS9").PerformClick()))
                _op.Touch(table, 1, 0);
            using (OperatorSession.Keys<NumericKeyBoard>("2", "5", "-"))
                _op.Touch(table, 14, 0);
            using (OperatorSession.Keys<NumericKeyBoard>("0", ".", "5"))
                _op.Touch(table, 15, 0);
            using (Ui.OnDialog<SelectGuns>(d =>
            {
                MainFormHost.Field<ButtonX>(d, "btnR").PerformClick();
                MainFormHost.Field<ButtonX>(d, "btn2").PerformClick();
                MainFormHost.Field<ButtonX>(d, "btnOK").PerformClick();
            }))
                _op.Touch(table, 11, 0);
            bool helped = false;
            // a header touch: Mono's grid raises no CellMouseDown for a header cell, .NET's raises it with row -1
            using (Ui.OnDialog<ViewHelpImage>(d => { helped = MainFormHost.Field<PictureBox>(d, "picHelp").Image != null; d.Close(); }))
                typeof(EditorCtrl).GetMethod("programTable_CellMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(_op.Find<EditorCtrl>("editorCtrl"), new object[] { table, new DataGridViewCellMouseEventArgs(4, -1, 2, 2, Ui.Click) });

            PaintRecord line = MainFormHost.Field<PaintPlan>(_op.Find<EditorCtrl>("editorCtrl"), "_program").ProgramFront.Single();
            Assert.Equal(new object[] { FaceSide.S9, 11.0, 13.0, 16.0, 25.0, 0.5, 11u }, new object[] { line.EdgeSurface, line.Avalue, line.Step, line.Offset, line.Speed, line.Delay, line.MaskGuns });
            // guns T (the default line's), R and 2: bits 0, 1 and 3
            Assert.Equal(new object[] { FaceSide.S9, "TR2" }, new[] { table[1, 0].Value, table[11, 0].Value });
            Assert.True(helped);
        }
    
        [Fact]
        public void AProgram_IsOpened_SavedAs_SavedInPlace_AndDeleted()
        {
            OperatorSession.Program("Door", "P1.XML", 800, 2000);
            using (OperatorSession.Kind("btnDoor"))
            using (OperatorSession.Pick(@"SpotProgram\Door\P1.XML"))
                _op.Press("btnOpen");
            Assert.Equal("P1.XML", Text("lblProgramName"));
            Assert.Equal(new[] { 800, 2000.0 }, new[] { Program.Width, Program.Height });
            Assert.Equal(new[] { 10.0 }, Program.ProgramFront.Select(r => r.Zvalue));

            using (OperatorSession.Pick(@"SpotProgram\Door\P2.XML"))
                _op.Press("btnSaveAs");
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PRODUCT", "SpotProgram", "Door", "P2.XML");
            Assert.Equal("P2.XML", Text("lblProgramName"));
            _op.Press("btnAddLine", "editorCtrl");
            bool saveAs = false;
            using (Ui.OnDialog<Form>(d => { saveAs = true; d.Close(); }, "OpenSaveFileDialog"))
                _op.Press("btnSave");
            Assert.False(saveAs);
            // header, front marker, the two front lines, back marker (the separators and markers are hidden strings)
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(5, lines.Length);
            Assert.StartsWith(StringTable.Get(24632) + StringTable.Get(1092) + "800" + StringTable.Get(1092) + "2000", lines[0]);
            Assert.Equal(new[] { StringTable.Get(24600), StringTable.Get(24614) }, new[] { lines[1], lines[4] });

            using (OperatorSession.Answer(DialogResult.Yes))
                _op.Press("BtnDelete");
            Assert.False(File.Exists(file));
            Assert.Equal("New program", Text("lblProgramName"));
            Assert.Equal(0, _table.Rows.Count);
        }

        [Fact]
        public void TheCornerMethodOfAShape_IsKeptInTheProgram_AndInTheSettingsOfTheCompile()
        {
            // the button shows for shape programs only (a permitted work that needs the hardware key)
            using (Ui.OnDialog<AnglesExecMethod>(d =>
            {
                ((ButtonX)d.Controls.Find("btnE2Selection", true)[0]).PerformClick();
                using (OperatorSession.Keys<NumericKeyBoard>("3"))
                    Ui.Raise(d.Controls.Find("tbShapeOverlap", true)[0], "OnMouseDown", Ui.Click);
                ((ButtonX)d.Controls.Find("btnFragmentedShapes", true)[0]).PerformClick();
                ((ButtonX)d.Controls.Find("btnOK", true)[0]).PerformClick();
            }))
                Ui.Raise(_op.Find<ButtonX>("btnAngles"), "OnClick", EventArgs.Empty);

            Assert.Equal(new[] { 0, 3.0 }, Program.ShapeOverlap);
            Assert.Equal(new[] { 0, 1 }, Program.SelectedMethod);
            Assert.True(NonVolatileData.E2_FragmentedShapes);
            Assert.Equal(3, NonVolatileData.E2_ShapeOverlapValue);
            Assert.True(_editor.IsModified);
        }

        [Fact]
        public void AnEmptyCornerValue_IsTypedAnewOnTheKeypad()
        {
            using (Ui.OnDialog<AnglesExecMethod>(d =>
            {
                Control surface = d.Controls.Find("tbSurfMinEmpty", true)[0];
                surface.Text = "";
                using (OperatorSession.Keys<NumericKeyBoard>("3"))
                    Ui.Raise(surface, "OnMouseDown", Ui.Click);
                ((ButtonX)d.Controls.Find("btnOK", true)[0]).PerformClick();
            }))
                Ui.Raise(_op.Find<ButtonX>("btnAngles"), "OnClick", EventArgs.Empty);

            Assert.Equal(3, Program.SurfMinEmpty);
        }

        [Fact]
        public void OpeningAProgramOfAnotherKind_Cancelled_LeavesTheKindOfTheEditedProgram()
        {
            using (OperatorSession.Kind("btnDoor"))
                _op.Press("btnNew");
            using (OperatorSession.Kind("btnWindow"))
            using (OperatorSession.Pick(null))
                _op.Press("btnOpen");

            Assert.Equal(TypePiece.Door, Program.Type);
        }

        [Fact]
        public void AProgram_WhoseHeaderEndsAfterTheShapeOverlaps_OpensWithoutTheCornerSettings()
        {
            string file = OperatorSession.Program("Door", "P1.XML", 800, 2000);
            File.WriteAllLines(file, new[] { ";800;2000;0;0;0;3;3" }.Concat(File.ReadAllLines(file).Skip(1)));
            using (OperatorSession.Kind("btnDoor"))
            using (OperatorSession.Pick(@"SpotProgram\Door\P1.XML"))
                _op.Press("btnOpen");

            Assert.Equal("P1.XML", Text("lblProgramName"));
            Assert.Equal(new[] { 800, 2000.0 }, new[] { Program.Width, Program.Height });
            Assert.Equal(new[] { 0, 0.0 }, Program.ShapeOverlap);
            Assert.Equal(new[] { 10.0 }, Program.ProgramFront.Select(r => r.Zvalue));
        }
    }
}
