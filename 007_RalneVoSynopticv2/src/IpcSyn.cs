/*
 * Connects one synoptic module's screens to a controller process through named GplIpc channels,
 * each named "<module number>:<channel>". Outgoing axis commands and device writes are packed with
 * a BinaryWriter into a byte stream, read back as 16-bit words and passed to SendData. A 50 ms
 * Windows Forms timer calls Check on the device status, quote and message channels. Their OnIpc
 * handlers reread fixed-size short buffers as doubles, ints, floats and strings, and push the
 * values into module.devList, module.axises and the synoptic pages. The message handler can also
 * append records to a monthly binary report file.
 */
using System;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar;
using RalneVo.Share.v2;
using RalneVo.DBConf.v2;
using RalneVo.CncInizialization.v2;
using RalneVo.DigitalSynoptic.v2;
using RalneVo.ClassLibraries;

namespace RalneVo.Synoptic.v2
{
	public class IpcSyn
	{
		// IPC code for Axis
		private const int	AXIS_ABSOLUTE = 1;
		private const int	AXIS_STEP     = 2;
		private const int	AXIS_JOG_POS  = 3;
		private const int	AXIS_JOG_NEG  = 4;
		private const int	AXIS_STOP     = 5;
		private const int	AXIS_FREE     = 6;
		private const int	AXIS_NORMAL   = 7;
		private const int	AXIS_SETVALUE = 8;

		// IPC file error version
		private const double FILE_ERR_VERSION = 1;
		//IPC name ipcSYN->axis
		private const string IPC_AXIS_WINDOWS = "IpcAxisWindow";

		//IPC name ipcSYN->dispositivi
		private const string IPC_DEVICE_WRITE  = "DeviceWrite";
		private const int	WM_START           = 0;
		private const int	VAL_NOTHING        = 0;
		private const int	VAL_START          = 1;
		private const int	VAL_STOP           = 2;
		private const int	VAL_END            = 4;
		private const int	VAL_SIMULATION_OFF = 0x8;
		private const int	VAL_SIMULATION_ON  = 0x88;

		//IPC name GPL->MAC
		private const string IPC_DEVICE_STATUS  = "DeviceStatus";
		private const string IPC_QUOTE          = "IpcQuote";
		private const string IPC_MESSAGE        = "IpcMessage";
		private const int	VAL_SETPOINT        = 0x10;

		/// <summary>
		/// The message buffer holds four fields of this many bytes: 4 × 256 = 1024 bytes, which is
		/// exactly the 256 * 2 shorts that ipcMessage_OnIpc waits for.
		/// </summary>
		private const int	IPC_STRING_LENGTH = 256;	// byte
		private const int	IPC_INT_LENGTH    = 2;	    // short
		private const int	IPC_DOUBLE_LENGTH = 4;	    // short
		private const int	IPC_FLOAT_LENGTH  = 2;	    // short

		private const int	VAL_MSGBOX_RETURN = 0x20;

		private const int	MS_ONNOTHING      = 0;
		private const int	MS_ONHOLD         = 1;
		private const int	MS_ONSTART        = 2;
		private const int	MS_ONSETPOINT     = 3;
		private const int	MS_ONDIAGN        = 4;
		private const int	MS_ONENDBEGIN     = 5;
		private const int	MS_ONENDLIST      = 7;
        private const int   MS_ONHOLDSETPOINT = 8;
        private const int   MS_ONHOLDDIAGN    = 9;
        private const int   MS_SIMULATION_OFF = 10;
        private const int   MS_SIMULATION_ON  = 11;

        private const int   MS_UPDATESTATUS       = 100;
        private const int   MS_MAXIMIZEGENESIS    = 200;
        private const int   MS_MAXIMIZECNCBOARD   = 201;
        private const int   MS_GETLISTDATA        = 255;
        private const int   MS_NEWP               = 256;
        private const int   MS_UPDATEMXLISTER     = 257;
        private const int   MS_STARTTIMER     = 258;
        private const int   MS_SETEXECUTION_ROW   = 259;

		//Ipc su cui inviare i messaggi relativi ai device
		GplIpc ipcDeviceStatus;
		GplIpc ipcQuote;
		GplIpc ipcMessage;
		GplIpc ipcDeviceWrite;
		GplIpc ipcAxisWindows;
		Synoptic synoptic;
		/// <summary>
		/// Every SendAxis/SendDeviceValue call replaces ms, bw and br with new objects, and bw is
		/// also reused for the report file, so none of these keeps state between calls. sw is
		/// reopened and closed for each debug line.
		/// </summary>
		MemoryStream ms;
		BinaryWriter bw;
		BinaryReader br;
		Module module;
		StreamWriter sw;
        /// <summary>
        /// Chooses how the message strings are decoded: UTF-8 when true, otherwise the ANSI code
        /// page of the current thread's culture.
        /// </summary>
        bool unicodeConversion;

        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the thread that runs the form's message loop
        /// rather than on a pool thread.
        /// </summary>
        System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();
		/// <summary>
		/// Raised once after a quote packet has been fully decoded into module.axises, so
		/// subscribers see every axis updated together.
		/// </summary>
		public event axisUpdateDelegate axisUpdate;

		/// <summary>
		/// Needs a Module whose modNum gives the channel prefix and whose devList and axises are
		/// indexed by the controller's device and axis numbers. The timer starts polling as soon as
		/// the constructor returns.
		/// </summary>
		public IpcSyn(Synoptic s, Module m)
		{
            this.unicodeConversion = TpaIni.IsAlbatrosVer3p2();
			synoptic = s;
			module = m;
			bool clipperHW = TpaIni.IsClipperHW();
			ipcDeviceStatus = new GplIpc(clipperHW);
			ipcQuote = new GplIpc(clipperHW);
			ipcMessage = new GplIpc(clipperHW);
			ipcDeviceWrite = new GplIpc(clipperHW);
			ipcAxisWindows = new GplIpc(clipperHW);
			//setto i nomi degli Ipc corrett per il modulo
			ipcDeviceStatus.SetName(module.modNum.ToString() + ":" + IPC_DEVICE_STATUS);
			ipcQuote.SetName(module.modNum.ToString() + ":" + IPC_QUOTE);
			ipcMessage.SetName(module.modNum.ToString() + ":" + IPC_MESSAGE);
			ipcDeviceWrite.SetName(module.modNum.ToString() + ":" + IPC_DEVICE_WRITE);
			ipcAxisWindows.SetName(module.modNum.ToString() + ":" + IPC_AXIS_WINDOWS);

			// The WSC16AXIS key limits the quote block to VAL_SETPOINT (16) axes. Otherwise it
			// covers 128 axes. ipcQuote_OnIpc repeats this same test, so the two sizes match.
			int quoteLen;
			if (TpaIni.GetIniStringInSection("CNCBOARD", "WSC16AXIS", "0") == "1")
				quoteLen = VAL_SETPOINT;
			else 
				quoteLen = 128;
			// Sizes in shorts. Device status is 128 doubles (128 × 8 bytes = 512 shorts). Quotes
			// take 40 bytes per axis (quoteLen × 20 shorts, so 320 shorts for 16 axes or 2560
			// shorts for 128). Messages take 512 shorts.
			short[] deviceStatus = new short[128 * 2 * 2];
			short[] vChan = new short[quoteLen * 5 * 2 * 2];
			short[] mess = new short[256 * 2];
			// Each inbound channel gets a buffer of the same length that its OnIpc handler later
			// passes to WaitData; if either size changes, the other must change too.
			ipcDeviceStatus.TestData(ref deviceStatus[0], deviceStatus.Length);
			ipcQuote.TestData(ref vChan[0], vChan.Length);
			ipcMessage.TestData(ref mess[0], mess.Length);

			ipcDeviceStatus.OnIpc +=new OnIpcEventHandler(ipcDeviceStatus_OnIpc);
			ipcQuote.OnIpc +=new OnIpcEventHandler(ipcQuote_OnIpc);
			ipcMessage.OnIpc +=new OnIpcEventHandler(ipcMessage_OnIpc);
			timer1.Interval = 50;
			timer1.Tick += new EventHandler(timer1_Tick);
			timer1.Enabled = true;
		}

		//display gauge e display numerici
		private void timer1_Tick(object sender, EventArgs e)
		{
			// Polls the three inbound channels on each 50 ms tick. The outbound channels
			// ipcDeviceWrite and ipcAxisWindows are only used by the Send methods.
			ipcDeviceStatus.Check();
			ipcQuote.Check();
			ipcMessage.Check();
		}
		// pulsantiere assi
		public void SendAxisJogPos(int axis, float speed)
		{
			// Packet layout, little-endian: Int32 axis, Int32 command, double value, float speed,
			// 20 bytes in all, read back as 10 shorts. For example, axis 3 with AXIS_JOG_POS
			// starts with the shorts 3, 0, 3, 0, then four zero shorts for the double, then two
			// shorts for the speed.
			ms = new MemoryStream();
			bw = new BinaryWriter(ms);
			bw.Write((Int32)axis);
			bw.Write((Int32)AXIS_JOG_POS);
			bw.Write((double)0);
			bw.Write((float)speed);
			bw.Seek(0, System.IO.SeekOrigin.Begin);
			br = new BinaryReader(ms);
			short[] axisMac = new short[10];
			for (int n=0; n<axisMac.Length; n++)
			{
				axisMac[n] = br.ReadInt16();
			}
			// The short array is sent as a whole starting at its first element, with 0 as the
			// first SendData argument.
			ipcAxisWindows.SendData((short)0, ref axisMac[0], axisMac.Length);
			// In debug mode, appends one line per command to "<product>_axis_mod<modNum>.log" in
			// the temp directory, opening and closing the file each time.
			if (synoptic.debug)
			{
                sw = new StreamWriter(TpaIni.GetDirTmp() + "\\" + Application.ProductName + "_axis_mod" + module.modNum + ".log", true);
				sw.WriteLine("axisToGpl mod:" + module.modNum + " axis:" + axis + " AXIS_JOG_POS");
				sw.Close();
			}
		}

		public void SendAxisJogNeg(int axis, float speed)
		{
			// Same 20-byte packet as SendAxisJogPos; only the command code (AXIS_JOG_NEG) differs.
			ms = new MemoryStream();
			bw = new BinaryWriter(ms);
			bw.Write((Int32)axis);
			bw.Write((Int32)AXIS_JOG_NEG);
			bw.Write((double)0);
			bw.Write((float)speed);
			bw.Seek(0, System.IO.SeekOrigin.Begin);
			br = new BinaryReader(ms);
			short[] axisMac = new short[10];
			for (int n=0; n<axisMac.Length; n++)
			{
				axisMac[n] = br.ReadInt16();
			}
			ipcAxisWindows.SendData((short)0, ref axisMac[0], axisMac.Length);
			if (synoptic.debug)
			{
                sw = new StreamWriter(TpaIni.GetDirTmp() + "\\" + Application.ProductName + "_axis_mod" + module.modNum + ".log", true);
				sw.WriteLine("axisToGpl mod:" + module.modNum + " axis:" + axis + " AXIS_JOG_NEG");
				sw.Close();
			}
		}

		public void SendAxisStep(int axis, float speed, double val)
		{
			// Unlike the jog commands, the double field carries the step amount val instead of
			// zero.
			ms = new MemoryStream();
			bw = new BinaryWriter(ms);
			bw.Write((Int32)axis);
			bw.Write((Int32)AXIS_STEP);
			bw.Write((double)val);
			bw.Write((float)speed);
			bw.Seek(0, System.IO.SeekOrigin.Begin);
			br = new BinaryReader(ms);
			short[] axisMac = new short[10];
			for (int n=0; n<axisMac.Length; n++)
			{
				axisMac[n] = br.ReadInt16();
			}
			ipcAxisWindows.SendData((short)0, ref axisMac[0], axisMac.Length);
			if (synoptic.debug)
			{
                sw = new StreamWriter(TpaIni.GetDirTmp() + "\\" + Application.ProductName + "_axis_mod" + module.modNum + ".log", true);
				sw.WriteLine("axisToGpl mod:" + module.modNum + " axis:" + axis + " AXIS_STEP val:" + val);
				sw.Close();
			}
		}

		public void SendAxisAbsolute(int axis, float speed, double val)
		{
			// The double field carries the absolute target val, and the float field carries the
			// speed.
			ms = new MemoryStream();
			bw = new BinaryWriter(ms);
			bw.Write((Int32)axis);
			bw.Write((Int32)AXIS_ABSOLUTE);
			bw.Write((double)val);
			bw.Write((float)speed);
			bw.Seek(0, System.IO.SeekOrigin.Begin);
			br = new BinaryReader(ms);
			short[] axisMac = new short[10];
			for (int n=0; n<axisMac.Length; n++)
			{
				axisMac[n] = br.ReadInt16();
			}
			ipcAxisWindows.SendData((short)0, ref axisMac[0], axisMac.Length);
			if (synoptic.debug)
			{
                sw = new StreamWriter(TpaIni.GetDirTmp() + "\\" + Application.ProductName + "_axis_mod" + module.modNum + ".log", true);
				sw.WriteLine("axisToGpl mod:" + module.modNum + " axis:" + axis + " AXIS_ABSOLUTE val:" + val);
				sw.Close();
			}
		}

		public void SendAxisStop(int axis)
		{
			// Stop carries no value and no speed, so both the double and the float fields are
			// zero.
			ms = new MemoryStream();
			bw = new BinaryWriter(ms);
			bw.Write((Int32)axis);
			bw.Write((Int32)AXIS_STOP);
			bw.Write((double)0);
			bw.Write((float)0);
			bw.Seek(0, System.IO.SeekOrigin.Begin);
			br = new BinaryReader(ms);
			short[] axisMac = new short[10];
			for (int n=0; n<axisMac.Length; n++)
			{
				axisMac[n] = br.ReadInt16();
			}
			ipcAxisWindows.SendData((short)0, ref axisMac[0], axisMac.Length);
			if (synoptic.debug)
			{
                sw = new StreamWriter(TpaIni.GetDirTmp() + "\\" + Application.ProductName + "_axis_mod" + module.modNum + ".log", true);
				sw.WriteLine("axisToGpl mod:" + module.modNum + " axis:" + axis + " AXIS_STOP");
				sw.Close();
			}
		}

		public void SendAxisFree(int axis)
		{
			// Same zero-filled layout as SendAxisStop, with AXIS_FREE as the command.
			ms = new MemoryStream();
			bw = new BinaryWriter(ms);
			bw.Write((Int32)axis);
			bw.Write((Int32)AXIS_FREE);
			bw.Write((double)0);
			bw.Write((float)0);
			bw.Seek(0, System.IO.SeekOrigin.Begin);
			br = new BinaryReader(ms);
			short[] axisMac = new short[10];
			for (int n=0; n<axisMac.Length; n++)
			{
				axisMac[n] = br.ReadInt16();
			}
			ipcAxisWindows.SendData((short)0, ref axisMac[0], axisMac.Length);
			if (synoptic.debug)
			{
                sw = new StreamWriter(TpaIni.GetDirTmp() + "\\" + Application.ProductName + "_axis_mod" + module.modNum + ".log", true);
				sw.WriteLine("axisToGpl mod:" + module.modNum + " axis:" + axis + " AXIS_FREE");
				sw.Close();
			}
		}

		public void SendAxisNormal(int axis)
		{
			// Same zero-filled layout as SendAxisStop, with AXIS_NORMAL as the command.
			ms = new MemoryStream();
			bw = new BinaryWriter(ms);
			bw.Write((Int32)axis);
			bw.Write((Int32)AXIS_NORMAL);
			bw.Write((double)0);
			bw.Write((float)0);
			bw.Seek(0, System.IO.SeekOrigin.Begin);
			br = new BinaryReader(ms);
			short[] axisMac = new short[10];
			for (int n=0; n<axisMac.Length; n++)
			{
				axisMac[n] = br.ReadInt16();
			}
			ipcAxisWindows.SendData((short)0, ref axisMac[0], axisMac.Length);
			if (synoptic.debug)
			{
                sw = new StreamWriter(TpaIni.GetDirTmp() + "\\" + Application.ProductName + "_axis_mod" + module.modNum + ".log", true);
				sw.WriteLine("axisToGpl mod:" + module.modNum + " axis:" + axis + " AXIS_NORMAL");
				sw.Close();
			}
		}

		public void SendAxisSetValue(int axis, double val)
		{
			// Carries val in the double field but a zero speed.
			ms = new MemoryStream();
			bw = new BinaryWriter(ms);
			bw.Write((Int32)axis);
			bw.Write((Int32)AXIS_SETVALUE);
			bw.Write((double)val);
			bw.Write((float)0);
			bw.Seek(0, System.IO.SeekOrigin.Begin);
			br = new BinaryReader(ms);
			short[] axisMac = new short[10];
			for (int n=0; n<axisMac.Length; n++)
			{
				axisMac[n] = br.ReadInt16();
			}
			ipcAxisWindows.SendData((short)0, ref axisMac[0], axisMac.Length);
			if (synoptic.debug)
			{
                sw = new StreamWriter(TpaIni.GetDirTmp() + "\\" + Application.ProductName + "_axis_mod" + module.modNum + ".log", true);
				sw.WriteLine("axisToGpl mod:" + module.modNum + " axis:" + axis + " AXIS_SETVALUE val:" + val);
				sw.Close();
			}
		}

		// switch e possibilita di scrivere il valore di un gauge
		public void SendDeviceValue(short attesa, int dev, double val)
		{
			// Device packet: Int32 device index followed by a double value, 12 bytes, read back as
			// 6 shorts. There is no command code, since the channel itself identifies the
			// operation.
			ms = new MemoryStream();
			bw = new BinaryWriter(ms);
			bw.Write((Int32) dev);
			bw.Write((double) val);
			bw.Seek(0, System.IO.SeekOrigin.Begin);
			br = new BinaryReader(ms);
			short[] shortDev = new short[6];
			for (int n=0; n<shortDev.Length; n++)
			{
				shortDev[n] = br.ReadInt16();
			}
			// attesa is passed through as the first SendData argument; the two-argument overload
			// always passes 0.
			ipcDeviceWrite.SendData(attesa, ref shortDev[0], shortDev.Length);
			if (synoptic.debug)
			{
                sw = new StreamWriter(TpaIni.GetDirTmp() + "\\" + Application.ProductName + "_dev_mod" + module.modNum + ".log", true);
				sw.WriteLine("synToGpl mod:" + module.modNum + " dev:" + dev + " val:" + val);
				sw.Close();
			}
		}
		/// <summary>
		/// Convenience overload that passes 0 as attesa.
		/// </summary>
		public void SendDeviceValue(int dev, double val)
		{
			this.SendDeviceValue((short)0, dev, val);
		}

        //MESSAGGIO DA GPL->MACHMITTE
		private void ipcDeviceStatus_OnIpc()
		{
			// 512 shorts = 1024 bytes = 128 doubles, one per device index from 0 to 127.
			short[] devices = new short[128 * 2 * 2];
			ipcDeviceStatus.WaitData(ref devices[0], devices.Length);
			double v;
			// cast short[] -> double[]
			MemoryStream msd = new MemoryStream();
			BinaryWriter bwd = new BinaryWriter(msd);
			foreach (short s in devices)
			{
				bwd.Write(s);
			}
			bwd.Seek(0, System.IO.SeekOrigin.Begin);
			BinaryReader brd = new BinaryReader(msd);
			for (int index=0; index<128; index++)
			{
				v = brd.ReadDouble();
				// module.devList[index] may hold several DeviceStruct entries or none. All of them
				// receive the same value. module.devList must have at least 128 entries.
				foreach (DeviceStruct dd in module.devList[index])
				{
					if (dd.Type == DeviceStruct.DeviceType.LED)
					{
						// LEDs are lit only for the exact value 1.0. Any other value, such as 0.5
						// or 2, turns them off.
						dd.On = ( v==1 ? true : false);
					}
					else
					{
						dd.Value = v;
					}
				}
			}
		}

		//MESSAGGIO DA GPL->MACHMITTE
		private void ipcQuote_OnIpc()
		{
			int axisQty;
			// Must give the same axis count as the constructor's quoteLen, because the buffer
			// length has to match what the channel was prepared with.
			if (TpaIni.GetIniStringInSection("CNCBOARD", "WSC16AXIS", "0") == "1")
				axisQty = VAL_SETPOINT;
			else 
				axisQty = 128;
			// Each axis record is 40 bytes: quotaT, QuotaR (double, double), vel (float), ea
			// (double), stato, modo and the enable flag (three Int32).
			short[] axisQuota = new short[axisQty * 5 * 2 * 2];
			ipcQuote.WaitData(ref axisQuota[0], axisQuota.Length);
						
			// cast short[] -> double[]
			MemoryStream msd = new MemoryStream();
			BinaryWriter bwd = new BinaryWriter(msd);
			foreach (short s in axisQuota)
			{
				bwd.Write(s);
			}
			bwd.Seek(0, System.IO.SeekOrigin.Begin);
			BinaryReader brd = new BinaryReader(msd);
			for (int n=0; n < axisQty; n++)
			{
				// Axis slots with no entry still consume their 40 bytes, which keeps every later
				// record aligned. Without the else branch, axis n+1 would be read from axis n's
				// bytes.
				if (module.axises[n] != null)
				{
                    module.axises[n].quotaT = brd.ReadDouble();
					module.axises[n].QuotaR = brd.ReadDouble();
					module.axises[n].vel = brd.ReadSingle();
					module.axises[n].ea = brd.ReadDouble();
					module.axises[n].stato = brd.ReadInt32();
					module.axises[n].modo = brd.ReadInt32();
					// The fields are toggled only when the flag changes. A flag of 1 while already
					// enabled does nothing more, and values other than 0 or 1 leave the state
					// unchanged.
					int enab = brd.ReadInt32();
					if (enab == 1)
					{
						if (module.axises[n].enabled == false)
						{
							// The panel's type depends on the axis type: ROTATIVE axes have an
							// AxisControl, and all others a StepAxisControl. A panel of the other
							// type makes the cast throw.
							if (module.axises[n].axis.Type == CncAxis.AxisType.ROTATIVE)
							{
								((AxisControl)module.axises[n].plancetta).EnableFields(true);
							}
							else
							{
								((StepAxisControl)module.axises[n].plancetta).EnableFields(true);
							}
						}
						module.axises[n].enabled = true;
					}
					else if (enab == 0)
					{
						if (module.axises[n].enabled == true)
						{
							if (module.axises[n].axis.Type == CncAxis.AxisType.ROTATIVE)
							{
								((AxisControl)module.axises[n].plancetta).EnableFields(false);
							}
							else
							{
								((StepAxisControl)module.axises[n].plancetta).EnableFields(false);
							}
						}
						module.axises[n].enabled = false;
					}
				}
				else
				{
					// Skips one record: seven reads totalling 40 bytes, in the same order as the
					// branch above.
					brd.ReadDouble();
					brd.ReadDouble();
					brd.ReadSingle();
					brd.ReadDouble();
					brd.ReadInt32();
					brd.ReadInt32();
					brd.ReadInt32();
				}
			}
			// Raised even when every slot was null, so subscribers refresh once per received
			// packet.
			if (axisUpdate!=null)
				axisUpdate();
		}

		//MESSAGGIO DA GPL->MACHMITTE
		private void ipcMessage_OnIpc()
		{
			// Decodes a 1024-byte message packet into four strings and applies it to the synoptic
			// pages. It can then switch the visible tab and append a record to the monthly report
			// file.
			int	typeMsg = 0;

			int	numMsg = 0,
				posMsg = 0,
				actionMsg = 0,
				showSynpPage = 0,
				timestampMsg = 0;
			string machMsg = "",
					guidMsg = "",
					msgLangMsg = null;

			string[] msg = new string[4];
			short[] ipcShort = new short[256 * 2];
			ipcMessage.WaitData(ref ipcShort[0], ipcShort.Length);

			// cast short[] -> double[]
			MemoryStream msd = new MemoryStream();
			BinaryWriter bwd = new BinaryWriter(msd);
			foreach (short sv in ipcShort)
			{
				bwd.Write(sv);
			}
			bwd.Seek(0, System.IO.SeekOrigin.Begin);
			BinaryReader brd = new BinaryReader(msd);
			byte[] b;
            System.Text.Encoding ecode;
		    // The same setting also decides the encoding of all four fields.
		    if (unicodeConversion) {
                ecode = System.Text.Encoding.UTF8;
            } else {
                int i = System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ANSICodePage; // Ansi = 1252
			    ecode = System.Text.Encoding.GetEncoding(i);
            }
			// Each field must contain a NUL character; only the text before the first one is kept.
			// Field 0 is the numeric header, field 1 the task text, field 2 the page key and field
			// 3 an optional ready-made message text.
			b = brd.ReadBytes(IPC_STRING_LENGTH);
			string s = ecode.GetString(b);
			msg[0] = s.Remove(s.IndexOf('\0'));
			b = brd.ReadBytes(IPC_STRING_LENGTH);
			s = ecode.GetString(b);
			msg[1] = s.Remove(s.IndexOf('\0'));
			b = brd.ReadBytes(IPC_STRING_LENGTH);
			s = ecode.GetString(b);
			msg[2] = s.Remove(s.IndexOf('\0'));
			b = brd.ReadBytes(IPC_STRING_LENGTH);
			s = ecode.GetString(b);
			msg[3] = s.Remove(s.IndexOf('\0'));
			// The header must hold at least six integer fields separated by ';'. For example,
			// "1;42;0;1;1;1" is a cycle error number 42 at position 0, shown on its page, added,
			// and logged to the report file.
			typeMsg = Int32.Parse(msg[0].Split(';')[0]);
			numMsg = Int32.Parse(msg[0].Split(';')[1]);
			posMsg = Int32.Parse(msg[0].Split(';')[2]);
			showSynpPage = Int32.Parse(msg[0].Split(';')[3]);
			actionMsg = Int32.Parse(msg[0].Split(';')[4]);
			timestampMsg = Int32.Parse(msg[0].Split(';')[5]);

			machMsg = msg[1];
			guidMsg = msg[2];
			msgLangMsg = msg[3];
			
			Message m = new Message();
			if (actionMsg != -1)
			{
				// The message text is set for every action except clear-all (-1). If field 3 is
				// non-empty it is used as the text; otherwise the text comes from msgLang by
				// message number.
				m.message = ((msgLangMsg != null) && (!msgLangMsg.Equals(String.Empty)) ? msgLangMsg : synoptic.msgLang.GetMessage(numMsg));
			}
			m.messNum = numMsg;
			m.task = machMsg;
			m.module = module.modNum;
			m.pos = posMsg;
			//se abilito il debug scrivo i messagggi IPC in un file di testo per il debug
			if (synoptic.debug)
			{
                // This log file is named from module.ToString(), not from modNum as in the axis
                // and device logs.
                sw = new StreamWriter(TpaIni.GetDirTmp() + "\\" + Application.ProductName + "_message_mod" + module.ToString() + ".log", true);
				sw.WriteLine("IpcMessage Macchine:" + guidMsg + " Message:[" + msg[0] + "][" + msg[1] + "][" + msg[2] + "][" + msg[3] +"]"); 
				sw.Close();
			}

			//controllo che la pagina esista altrimenti sollevo un'eccezione
			if ((guidMsg != "-1") && !synoptic.synPageHash.ContainsKey(guidMsg))
			{
				if (synoptic.debug)
				{
                    sw = new StreamWriter(TpaIni.GetDirTmp() + "\\" + Application.ProductName + "_message_mod" + module.ToString() + ".log", true);
					sw.WriteLine("IpcMessage Invalid Machine Specified! Macchine:" + guidMsg + " Message:[" + msg[0] + "][" + msg[1] + "][" + msg[2] + "][" + msg[3] +"]"); 
					sw.Close();
				}
				throw new InvalidDataException("Invalid machine specified in ipcMessage command");
			}

			// Type 0 goes to the message lists and type 1 to the cycle-error lists. Any other type
			// changes no list, but the tab switch and the report logging below still run.
			switch (typeMsg)
			{
				case 0:
					m.type = Message.MessTypeEnum.Message;
					// Applies the action to every page in turn with the same Message object and
					// position.
					if (guidMsg == "-1") // "ShowInMainPage = -1"
					{
						foreach (SynopticPage s1 in synoptic.synPageHash.Values)
						{
							switch (actionMsg)
							{
								case (-1):		//remove all messages from all pages
									s1.ClearMessages(posMsg);
									break;
								case (1):		// add message
									s1.messList.Insert(0,m);
									s1.UpdateMessages(posMsg);
									break;
								case (0):		// remove message
									// Removal matches by text when field 3 is non-empty, otherwise
									// by message number; the list is redrawn either way.
									if ((msgLangMsg != null) && (!msgLangMsg.Equals(String.Empty)))
									{
										s1.RemoveMessage(msgLangMsg);
									}
									else
									{
										s1.RemoveMessage(numMsg);
									}
									s1.UpdateMessages(posMsg);
									break;
							}
						}
					}
					else
					{
						// Same actions as the broadcast branch, applied only to the page named by
						// the key. Action values other than -1, 0 and 1 do nothing.
						switch (actionMsg)
						{
							case (-1):		// remove all messages
								this.synoptic.synPageHash[guidMsg].ClearMessages(posMsg);
								break;
							case (1):		// add message
								this.synoptic.synPageHash[guidMsg].messList.Insert(0,m);
								this.synoptic.synPageHash[guidMsg].UpdateMessages(posMsg);
								break;
							case (0):		// remove message
								if ((msgLangMsg != null) && (!msgLangMsg.Equals(String.Empty)))
								{
									this.synoptic.synPageHash[guidMsg].RemoveMessage(msgLangMsg);
								}
								else
								{
									this.synoptic.synPageHash[guidMsg].RemoveMessage(numMsg);
								}
								this.synoptic.synPageHash[guidMsg].UpdateMessages(posMsg);
								break;
						}
					}
					break;
				case (1):
					// Mirrors the message case on the cycle-error list and its methods.
					m.type = Message.MessTypeEnum.CycleError;
					if (guidMsg == "-1") //hack for pages to be ignored from main page log
					{
						foreach (SynopticPage s1 in synoptic.synPageHash.Values)
						{
							switch (actionMsg)
							{
								case (-1):		//remove all cycle errors from all pages
									s1.ClearCycleErrors(posMsg);
									break;
								case (1):		// add cycle error
									s1.cycleList.Insert(0,m);
									s1.UpdateCycleErrors(posMsg);
									break;
								case (0):		// remove cycle error
									if ((msgLangMsg != null) && (!msgLangMsg.Equals(String.Empty)))
									{
										s1.RemoveCycleErrors(msgLangMsg);
									}
									else
									{
										s1.RemoveCycleErrors(numMsg);
									}
									s1.UpdateCycleErrors(posMsg);
									break;
							}
						}
					}
					else
					{
						switch (actionMsg)
						{
							case (-1):		// remove all cycle errors
								this.synoptic.synPageHash[guidMsg].ClearCycleErrors(posMsg);
								break;
							case (1):		// add cycle error
								this.synoptic.synPageHash[guidMsg].cycleList.Insert(0,m);
								this.synoptic.synPageHash[guidMsg].UpdateCycleErrors(posMsg);
								break;
							case (0):		// remove cycle error
								if ((msgLangMsg != null) && (!msgLangMsg.Equals(String.Empty)))
								{
									this.synoptic.synPageHash[guidMsg].RemoveCycleErrors(msgLangMsg);
								}
								else
								{
									this.synoptic.synPageHash[guidMsg].RemoveCycleErrors(numMsg);
								}
								this.synoptic.synPageHash[guidMsg].UpdateCycleErrors(posMsg);
								break;
						}
					}
					break;
			}
			//se devo visualizzare la pagina relativa al messaggio ed esistono piu' di una pagina visualizzo la pagina
			if (showSynpPage == 1 && guidMsg != "-1" && this.synoptic.tab.TabPages.Count > 1)
			{
				// The tab is switched only for a named page, and only when more than one tab
				// exists.
				this.synoptic.tab.SelectedIndex = this.synoptic.synPageHash[guidMsg].TabNumber;
			}
			//se devo loggare il messaggio
			if (timestampMsg == 1)
			{
                // One report file per calendar month, for example MONTH03.ERR for March. The year
                // is checked through the header stored inside the file.
                string file = TpaIni.GetDirReport() + "\\MONTH" + DateTime.Now.Month.ToString("00") + ".ERR";
				FileStream fs;
				if (File.Exists(file))
				{
					// Open file
					fs = new FileStream(file, System.IO.FileMode.Open, FileAccess.Read);
					BinaryReader r = new BinaryReader(fs);

					// The header is a double version followed by an Int32 year. If the file is too
					// short to hold it, the stream is closed and the read error propagates.
					double version;
					int year;
					try
					{
						// Read version
						version = r.ReadDouble();

						// Read year
						year = r.ReadInt32();
					}
					catch
					{
						fs.Close();
						throw;
					}

					// If not latest version on created file for current year -> overwrite
					if ((year != DateTime.Now.Year) || (version != FILE_ERR_VERSION))
					{
						// Close file
						fs.Close();
						// If the header comes from another year or another format version, the
						// file is deleted and recreated with a fresh header. A month file left
						// from an earlier year is therefore reset instead of being appended to.
						r.Close();

						// Delete file
						File.Delete(file);

						// Open for saving
						fs = new System.IO.FileStream(file, System.IO.FileMode.Create, FileAccess.Write);
						bw = new BinaryWriter(fs);

						// Save version
						bw.Write(FILE_ERR_VERSION);

						// Save year
						bw.Write(DateTime.Now.Year);
					}

					// Close file
					fs.Close();
					// The file is reopened in Append mode so the new record follows the header and
					// any earlier records, whether the header was kept or just rewritten.
					r.Close();

					// Open for saving
					fs = new System.IO.FileStream(file, System.IO.FileMode.Append, FileAccess.Write);
					bw = new BinaryWriter(fs);
				} 
				else
				{
					// Open for saving
					fs = new System.IO.FileStream(file, System.IO.FileMode.Create, FileAccess.Write);
					// A missing file is created with the same version-and-year header before the
					// first record is written.
					bw = new BinaryWriter(fs);

					// Save version
					bw.Write(FILE_ERR_VERSION);

					// Save year
					bw.Write(DateTime.Now.Year);
				}
				// Record layout: the timestamp, the string "Message" or "Cycle", the message
				// number, the task and the module, written with BinaryWriter's own encodings.
				bw.Write(m.TimeStamp);
				if (typeMsg == 0)
				{
					bw.Write("Message");
				}
				else
				{
					bw.Write("Cycle");
				}
				bw.Write(m.messNum);
				bw.Write(m.Task);
				bw.Write(m.Module);
				bw.Close();
				fs.Close();
			}
		}
		/// <summary>
		/// Signature of axisUpdate; it takes no arguments, so subscribers read the new values from
		/// module.axises.
		/// </summary>
		public delegate void axisUpdateDelegate();
	}
}
