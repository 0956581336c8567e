using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using RalneVo.ClassLibraries;
using RoboPaint.Tests.RoboPaint;
using RoboPaint.Tests.Synoptic;

namespace RoboPaint.Tests.Ipc
{
    /// <summary>
    /// Plays the controller against a MainFormHost as a script does: writes the blocks of the
    /// program's inbound channels into the host's GPLIPC2 folder (write, then rename) and takes the
    /// blocks of its outbound channels (rename, read, delete). Also writes a three-row execution
    /// list and opens it through the Open button and the touch file dialog: row 1 a window of a
    /// 25-line program, row 2 a cabinet of the same program, a missing one and the same again,
    /// row 3 a door whose program is missing.
    /// </summary>
    sealed class Controller : IDisposable
    {
        public readonly MainFormHost Host;
        readonly string _programs = Path.Combine(Path.GetTempPath(), "Programs_" + Guid.NewGuid().ToString("N"));
        readonly string _list = "ipc_" + Guid.NewGuid().ToString("N") + ".lxp";
        readonly string _listPath;

        public Controller()
        {
            Host = new MainFormHost();
            _listPath = Path.Combine(Environment.CurrentDirectory, "PRODUCT", "Programs", _list);
            File.Delete(Block("Web_I_Ans_For_Gpl"));    // Board_Start, the last step of the start
        }

        public void Dispose()
        {
            Host.Dispose();
            File.Delete(_listPath);
            if (Directory.Exists(_programs))
                Directory.Delete(_programs, true);
        }

        string Block(string channel)
        {
            return Path.Combine(Host.Blocks, channel + ".blk");
        }

        public void Put(string channel, byte[] block)
        {
            string tmp = Path.Combine(Host.Blocks, channel + ".tmp");
            File.WriteAllBytes(tmp, block);
            File.Move(tmp, Block(channel));
        }

        /// <summary>A command on Gpl_I_Cmd_For_Web: the code and the parameters joined by ';', 256 bytes each; taken and done when this returns.</summary>
        public void Command(int code, params object[] parameters)
        {
            byte[] block = new byte[512];
            Encoding.ASCII.GetBytes(code.ToString()).CopyTo(block, 0);
            Encoding.ASCII.GetBytes(string.Join(";", parameters.Select(p => Convert.ToString(p, CultureInfo.InvariantCulture)))).CopyTo(block, 256);
            Put("Gpl_I_Cmd_For_Web", block);
            Check(Ui.Pump(() => !File.Exists(Block("Gpl_I_Cmd_For_Web"))), "command " + code + " not taken");
        }

        static byte[] TryTake(string file)
        {
            string taken = file + "." + Guid.NewGuid().ToString("N");
            try
            {
                File.Move(file, taken);
            }
            catch (FileNotFoundException)
            {
                return null;
            }
            byte[] block = File.ReadAllBytes(taken);
            File.Delete(taken);
            return block;
        }

        /// <summary>Takes the program's block on the channel, running the message loop until it comes.</summary>
        public BinaryReader Take(string channel)
        {
            byte[] block = null;
            Check(Ui.Pump(() => block != null || (block = TryTake(Block(channel))) != null), "nothing on " + channel);
            return new BinaryReader(new MemoryStream(block));
        }

        /// <summary>Takes the block from another thread: for a block the program sends with wait = 1 and waits on.</summary>
        public Task<BinaryReader> TakeLater(string channel)
        {
            string file = Block(channel);
            return Task.Run(() =>
            {
                Stopwatch watch = Stopwatch.StartNew();
                byte[] block;
                while ((block = TryTake(file)) == null && watch.ElapsedMilliseconds < 10000)
                    Thread.Sleep(10);
                return block == null ? null : new BinaryReader(new MemoryStream(block));
            });
        }

        /// <summary>An answer on Web_I_Ans_For_Gpl: the code, then the parameter (fields 1 and 3 stay empty).</summary>
        public string Answer()
        {
            BinaryReader r = Take("Web_I_Ans_For_Gpl");
            string[] fields = Enumerable.Range(0, 4).Select(i => Encoding.ASCII.GetString(r.ReadBytes(256)).TrimEnd('\0')).ToArray();
            Check(fields[1] == "" && fields[3] == "", "fields 1 and 3 not empty");
            return (fields[0] + " " + fields[2]).Trim();
        }

        /// <summary>A block of Web_I_Laser_Lista: 4 int, 5 double, 1 int.</summary>
        public string ListBlock()
        {
            BinaryReader r = Take("Web_I_Laser_Lista");
            return string.Join(" ", new object[] { r.ReadInt32(), r.ReadInt32(), r.ReadInt32(), r.ReadInt32(),
                r.ReadDouble(), r.ReadDouble(), r.ReadDouble(), r.ReadDouble(), r.ReadDouble(), r.ReadInt32() });
        }

        /// <summary>ASx_I_Device_Info: 256 doubles, device n at n - 1.</summary>
        public void Devices(params double[] values)
        {
            Put("ASx_I_Device_Info", Bytes(w => { for (int i = 0; i < 256; i++) w.Write(i < values.Length ? values[i] : 0); }));
        }

        /// <summary>Web_I_Slider_Info: 24 axes of double T, double R, float speed, double EA, int state, int normal, int enable; axis 1 as given.</summary>
        public void Axis1(double position, float speed, double ea, int state, int normal, int enable)
        {
            Put("Web_I_Slider_Info", Bytes(w =>
            {
                w.Write(position); w.Write(position); w.Write(speed); w.Write(ea); w.Write(state); w.Write(normal); w.Write(enable);
                w.Write(new byte[23 * 40]);
            }));
        }

        static byte[] Bytes(Action<BinaryWriter> write)
        {
            MemoryStream ms = new MemoryStream();
            write(new BinaryWriter(ms));
            return ms.ToArray();
        }

        /// <summary>Writes the list and its program, then opens the list as the operator does.</summary>
        public void OpenList()
        {
            Directory.CreateDirectory(_programs);
            string door = Path.Combine(_programs, "door.prg"), missing = Path.Combine(_programs, "missing.prg");
            // header: type letter (hidden string, empty), W, H, inner W, inner H, edges height; an empty line starts the front side
            File.WriteAllLines(door, new[] { ";800;600;700;500;30", "" }.Concat(Enumerable.Range(1, 25).Select(i =>
                i + ";" + (1 + (i - 1) % 12) + ";" + (100 + i) + ";10;0;50;5;6;7;8;1;3;1;2;200;0")).ToArray());
            File.WriteAllLines(_listPath, new[]
            {
                door + "%%;1;3;1;800;600;0;0;0;0;0;0;",
                door + "%" + missing + "%" + door + ";0;1;2;300;400;310;410;320;420;0;0;",
                missing + "%%;0;2;0;500;700;0;0;0;0;0;0;",
            });

            Ui.OnDialog<Form>(dialog =>
            {
                dialog.Controls.Find("fileNameTb", true)[0].Text = _list;
                ((Button)dialog.Controls.Find("btnOk", true)[0]).PerformClick();
            }, "OpenSaveFileDialog");
            Ui.Raise(Host.Find<ImageBtn>("btnOpen"), "OnMouseDown", Ui.Click);
            Check(Host.Find<DataGridView>("listTable").Rows.Count == 3, "list not opened");
        }

        static void Check(bool condition, string message)
        {
            if (!condition)
                throw new InvalidOperationException(message);
        }
    }
}
