using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using RoboPaint.Tests.Camera;
using RoboPaint.Tests.RoboPaint;
using RoboPaint.Tests.Synoptic;
using Xunit;

namespace RoboPaint.Tests.Options
{
    [Collection("RalneVo.ini")]
    public class LensCalibrationTests : IDisposable
    {
        readonly CameraCell _cell = new CameraCell();
        readonly string _board = Path.Combine(Path.GetTempPath(), "board_" + Guid.NewGuid().ToString("N") + ".JPG");

        public void Dispose()
        {
            _cell.Dispose();
            File.Delete(_board);
            File.Delete("SYSTEM/chessboard.JPG");
        }

        static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// The chessboard picture chosen in the system's open dialog (Options, camera tab; the
        /// options page stays hidden, so the button is clicked through its OnClick) goes to the SYSTEM folder,
        /// where the camera calibrates on it, and the operator is told so.
        /// </summary>
        [Fact]
        public void ChessboardPicture_IsCopiedForTheCamera_WhichRecordsTheCalibration()
        {
            using (Bitmap board = new Bitmap(80, 80))
            {
                for (int x = 0; x < 80; x++)
                    for (int y = 0; y < 80; y++)
                        board.SetPixel(x, y, (x / 10 + y / 10) % 2 == 0 ? Color.Black : Color.White);
                board.Save(_board, ImageFormat.Jpeg);
            }
            string message = null;
            Ui.OnDialog<Form>(dialog =>
            {
                object files = Field(dialog, "owner");
                ((ComboBox)files.GetType().BaseType.GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(files)).Text = _board;
                Ui.OnDialog<Form>(box => { message = (string)Field(box, "msgbox_text"); box.Close(); }, "MessageBoxForm");
                ((Button)files.GetType().BaseType.GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(files)).PerformClick();
            }, "DialogForm");
            OptionCtrl options = _cell.Host.Find<OptionCtrl>("optionCtrl");
            Ui.Raise(MainFormHost.Field<Button>(options, "btnCessCalibration"), "OnClick", EventArgs.Empty);
            Ui.Pump(() => message != null);

            Assert.Equal(File.ReadAllBytes(_board), File.ReadAllBytes("SYSTEM/chessboard.JPG"));
            Assert.Equal("Chessboard detected, recorded the new calibration situation", message);
        }
    }
}
