/*
 * Stand-in for the controller's IPC channel COM library (GPLIPC2Lib.GplipcClass, the local channel).
 * The controller is a device and is not rebuilt: each named channel passes its blocks through one
 * file per channel in the folder named by the environment variable GPLIPC2_DIR (default: the
 * folder GPLIPC2 in the system temp folder), so a test or a script can play the controller.
 * A waiting block is the file <channel>.blk: the block's Int16 values, little-endian, nothing else.
 * A writer writes <channel>.tmp and renames it to <channel>.blk; a reader takes the block by
 * renaming it, then reads and deletes it.
 */
using System;
using System.IO;
using System.Threading;

namespace GPLIPC2Lib
{
	public class GplipcClass
	{
		string name = "";

		public event Action OnIpc;

		static string Folder
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("GPLIPC2_DIR");
				if (string.IsNullOrEmpty(dir))
					dir = Path.Combine(Path.GetTempPath(), "GPLIPC2");
				Directory.CreateDirectory(dir);
				return dir;
			}
		}

		string BlockFile
		{
			get { return Path.Combine(Folder, string.Join("_", name.Split(Path.GetInvalidFileNameChars())) + ".blk"); }
		}

		public void SetName(string Nome)
		{
			name = Nome;
		}

		public string GetName()
		{
			return name;
		}

		/// <summary>Raises OnIpc on the calling thread when a block for the channel is waiting.</summary>
		public void Check()
		{
			if (File.Exists(BlockFile) && OnIpc != null)
				OnIpc();
		}

		/// <summary>Writes the block; with attesa = 1 it waits until the receiver has taken it.</summary>
		public unsafe void SendData(short attesa, ref short dati, int dimensione)
		{
			byte[] block = new byte[dimensione * 2];
			fixed (short* p = &dati)
				for (int i = 0; i < dimensione; i++)
				{
					block[2 * i] = (byte)p[i];
					block[2 * i + 1] = (byte)(p[i] >> 8);
				}
			string file = BlockFile;
			File.WriteAllBytes(Path.ChangeExtension(file, ".tmp"), block);
			File.Delete(file);
			File.Move(Path.ChangeExtension(file, ".tmp"), file);
			while (attesa != 0 && File.Exists(file))
				Thread.Sleep(10);
		}

		/// <summary>Takes a waiting block into dati (the rest of dati is zeroed); 1 if one was waiting, else 0.</summary>
		public unsafe int TestData(ref short dati, int dimensione)
		{
			string taken = BlockFile + "." + Guid.NewGuid().ToString("N");
			try
			{
				File.Move(BlockFile, taken);
			}
			catch (FileNotFoundException)
			{
				return 0;
			}
			byte[] block = File.ReadAllBytes(taken);
			File.Delete(taken);
			fixed (short* p = &dati)
				for (int i = 0; i < dimensione; i++)
					p[i] = 2 * i + 1 < block.Length ? (short)(block[2 * i] | block[2 * i + 1] << 8) : (short)0;
			return 1;
		}

		/// <summary>Waits until a block is waiting, then takes it as TestData does.</summary>
		public void WaitData(ref short dati, int dimensione)
		{
			while (TestData(ref dati, dimensione) == 0)
				Thread.Sleep(10);
		}

		public void Send(short attesa, int lDato)
		{
			short[] dati = { (short)lDato, (short)(lDato >> 16) };
			SendData(attesa, ref dati[0], 2);
		}

		public int Test(out int lpDato)
		{
			short[] dati = new short[2];
			int result = TestData(ref dati[0], 2);
			lpDato = (ushort)dati[0] | dati[1] << 16;
			return result;
		}

		public void Wait(out int lpDato)
		{
			short[] dati = new short[2];
			WaitData(ref dati[0], 2);
			lpDato = (ushort)dati[0] | dati[1] << 16;
		}
	}
}
