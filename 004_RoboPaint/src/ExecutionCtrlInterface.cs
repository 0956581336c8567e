using System.Collections.Generic;

namespace RoboPaint
{
    /// <summary>
    /// A page that holds the execution list the controller works through (the list page and the
    /// camera page): MainForm hands the controller's requests to the page shown last.
    /// </summary>
    public interface ExecutionCtrlInterface
    {
        void LockForStart();
        void UnockFromStart();
        void ResetExeRow();
        void RequestListRowInfo(int nLine, out int repetition, out int executed, out int framesFront, out int framesBack,
                                out double widthPiece, out double heightPiece,
                                out double innerWidthPiece, out double innerHeightPiece, out double edgesHeightPiece,
                                out int programType);
        void RequestMaskInternalPiece(int nLine, out int mask, out int cabinet);
        bool IsTrueShape(int line);
        bool CompileTrueShape(int line, bool backSide, out int worksCount);
        List<PaintRecord> RequestProgramFrame(bool front, int frameId);
        void UpdateExecuted(int index, int newExe);
        void SetExecutionRow(int index);
        void SetScannerPieceDImension(double width, double height);
    }
}
