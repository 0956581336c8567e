/*
 * Exchanges data between the PC application and the CNC/PLC side through ten named GplIpc
 * channels. Outgoing requests are packed with a BinaryWriter into a MemoryStream in a fixed field
 * order, read back as little-endian 16-bit words and passed to SendData. Incoming channels are
 * polled by a 100 ms Windows Forms timer; their OnIpc handlers pull words into fixed buffers with
 * WaitData, turn them back into bytes and decode ints, doubles and zero-terminated strings.
 * Controller commands then go to MainForm.ProcessCommand, axis and device states to the
 * UpdateAxisEv and UpdateDevicesEv events, and laser frames to the TrueShapeOptimizer, which also
 * supplies the program records sent back in 100-record frames. No layout carries a header or a
 * length, so each buffer size must equal exactly the byte count of the fields written or read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;

using RalneVo.ClassLibraries;
using RalneVo.Synoptic.v2;
using RalneVo.Language.v2;

namespace RoboPaint
{
    #region Class IpcComm
    // ****************************************************************************
    /// <summary>
    /// Classe di interscambio tra CNC e PLC
    /// </summary>
    // ----------------------------------------------------------------------------
    class IpcComm
    {
        //  Oggetti
        private GplIpc mIPCDeviceStatus;    // Stato delle risorse
        /// <summary>
        /// Each channel is bound to a named exchange area in the constructor. Four of them are read
        /// and polled by timer1: device status, quote, GplToPC and laser info. The rest are only
        /// used to send.
        /// </summary>
        private GplIpc mIPCDeviceWrite;     // Scrittura di una risorsa
        private GplIpc mIPCQuote;           // Stato assi
        private GplIpc mIPCAxisWindows;     // Scrittura posizionamento assi
        private GplIpc mIPCGplToPC;         // Comando da Linguaggio ad applicativo PC
        private GplIpc mIPCPcToGpl;         // Risposta applicativo a linguaggio
        private GplIpc mIPCListerMex;       // Lister
        private GplIpc mIPCPezzo;           // Invio singolo pezzo
        private GplIpc mReceiveLaserInfo;   // Ricezione informazioni dal laser (posizione)
        private GplIpc mSendWorksInfo;      // Invio informazioni a Works (comandi movimento)

        //  Array di dati
        private short[] _devices        = new short[1024];      // Stato delle risorse dal PLC
        /// <summary>
        /// 16 * 30 = 480 words = 960 bytes, which is exactly 24 axes of 40 bytes each as decoded in
        /// mIPCQuote_OnIpc.
        /// </summary>
        private short[] _axStatus       = new short[16 * 30];   // Stato assi dal PLC
        /// <summary>
        /// 6 words = 12 bytes: one int resource index plus one double value, as packed by
        /// SendDeviceWrite.
        /// </summary>
        private short[] _devWrite       = new short[6];         // Dati di scrittura risorsa su PLC
        /// <summary>
        /// 256 words = 512 bytes, read as two 256-byte text blocks (command and parameters) in
        /// mIPCGplToPC_OnIpc.
        /// </summary>
        private short[] _gplCommand     = new short[256];       // Messaggio da GPL ad applicativo
        /// <summary>
        /// 20 * 100 = 2000 words = 4000 bytes, which is 100 laser records of 40 bytes each.
        /// </summary>
        private short[] _laserReceiveData = new short[20 * 100];    // Array fotogrammi arrivo laser
        /// <summary>
        /// 62 * 100 = 6200 words, which is 100 program records of 62 words (124 bytes) each; it is
        /// overwritten by every SendTrueShapeProgramFrame call.
        /// </summary>
        private short[] _programSendData = new short[62 * 100]; // Array fotogrammi trueshape

        //  Commands of the controller (first field of Gpl_I_Cmd_For_Web), apart from GplCommandEnum
        public const int BOARD_NOTHING = 100;
        /// <summary>
        /// The command codes run consecutively from 100 (BOARD_NOTHING) to 119. They appear as the
        /// leading number in the command text decoded by mIPCGplToPC_OnIpc.
        /// </summary>
        public const int BOARD_HOLD = 101;
        public const int BOARD_START = 102;
        public const int BOARD_SETPOINT = 103;
        public const int BOARD_CHANGE = 104;
        public const int BOARD_END = 105;
        public const int BOARD_END_100 = 106;
        public const int GET_LIST_ROW = 107;
        public const int GET_MASK_INFO = 108;
        public const int GET_PROG_FRAME = 109;
        public const int GET_EXE = 110;
        public const int GET_EXE_ROW = 111;
        public const int GET_COMPILE = 112;
        public const int GET_LASER_READ = 113;
        public const int GET_SCAN_DIM = 114;
        public const int GET_CS_TAKE_PH1 = 115;
        public const int GET_CS_TAKE_PH2 = 116;
        public const int GET_CS_SIM_FLIP = 117;
        public const int GET_AXIS_A_LIMITS = 118;
        public const int GET_CS_X_ORIGIN = 119;

        //  Timer
        Timer timer1 = new Timer();

        /// <summary>
        /// Set once in the constructor. GetStringFromBytes uses it to choose UTF-8 over code page
        /// 1252 when decoding controller text.
        /// </summary>
        bool _unicodeConversion;
        /// <summary>
        /// Supplies the debug flag and file name used by SendGplIPCValueMessage. It also supplies
        /// the ProcessCommand delegate invoked for every controller command.
        /// </summary>
        MainForm _mainForm;

        /// <summary>
        /// Receives decoded laser frames in mReceiveLaserInfo_OnIpc and supplies the ProgramPLC
        /// records for SendTrueShapeProgramFrame(int). It can be replaced through LaserInfo.
        /// </summary>
        private TrueShapeOptimizer _trueShapeOPT;

        //  Flussi di lavoro
        private MemoryStream ms;
        /// <summary>
        /// Scratch stream objects reassigned by each send method. They carry nothing from one call
        /// to the next, and several methods declare locals with the same names instead of using
        /// them.
        /// </summary>
        private BinaryWriter bw;
        private BinaryReader br;

        #region Proprietà

        /// <summary>
        /// Impostazione trueshape optimizer
        /// </summary>
        public TrueShapeOptimizer LaserInfo
        {
            // Write-only. Because both users read the field at call time, a new optimizer takes
            // effect on the next laser batch received and the next frame sent by
            // SendTrueShapeProgramFrame(int).
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                _trueShapeOPT = value;
            }
        }
        #endregion Proprietà

        #region Costruttori
        // ---------------------------------------------------------------------------
        /// <summary>
        /// Crea una nuova istanza di IpcComm
        /// </summary>
        /// <param name="mainForm">Form principale</param>
        // ---------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IpcComm(MainForm mainForm, TrueShapeOptimizer trueShapeOPT)
        {
            //  Informazione se il plc è hw o sw
            bool isPLCHW = TpaIni.IsClipperHW();

            // Both references are stored before any channel or timer exists. This means the
            // handlers, which dereference them, can never see them unset.
            _mainForm = mainForm;

            _trueShapeOPT = trueShapeOPT;

            //  Controllo per la conversione dei caratteri
            var methodInfo = typeof(TpaLanguageClass).GetMethod("IsLangCharacterMultiByte");
            // The language method is looked up by name. If TpaLanguageClass lacks it, controller
            // text is decoded with code page 1252.
            if (methodInfo == null)
            {
                _unicodeConversion = false;
            }
            else
            {
                _unicodeConversion = (bool)methodInfo.Invoke(typeof(TpaLanguageClass), new object[] { });
            }

            // Every channel is created with the same hardware/software flag read from TpaIni.
            mIPCDeviceStatus = new GplIpc(isPLCHW);
            mIPCDeviceWrite = new GplIpc(isPLCHW);
            mIPCQuote = new GplIpc(isPLCHW);
            mIPCAxisWindows = new GplIpc(isPLCHW);
            mIPCGplToPC = new GplIpc(isPLCHW);
            mIPCPcToGpl = new GplIpc(isPLCHW);
            mIPCListerMex = new GplIpc(isPLCHW);
            mIPCPezzo = new GplIpc(isPLCHW);
            mSendWorksInfo = new GplIpc(isPLCHW);
            mReceiveLaserInfo = new GplIpc(isPLCHW);

            // SetName binds each object to its named exchange area. This pairing decides which
            // buffer layout travels on which channel.
            mIPCDeviceStatus.SetName("ASx_I_Device_Info");
            mIPCDeviceWrite.SetName("Web_I_Device_Write");
            mIPCQuote.SetName("Web_I_Slider_Info");
            mIPCAxisWindows.SetName("Web_I_Slider_Move");
            mIPCGplToPC.SetName("Gpl_I_Cmd_For_Web");
            mIPCPcToGpl.SetName("Web_I_Ans_For_Gpl");
            mIPCListerMex.SetName("Web_I_Laser_Lista");
            mIPCPezzo.SetName("Web_I_Laser_Pezzi");
            mSendWorksInfo.SetName("ASx_P_Job_Order");
            mReceiveLaserInfo.SetName("ASx_D_Laser_Info"); 

            // TestData receives the receive buffer and its length in words for the four reading
            // channels. These are the same buffers that WaitData later fills in the handlers.
            mIPCDeviceStatus.TestData(ref _devices[0], _devices.Length);
            mIPCQuote.TestData(ref _axStatus[0], _axStatus.Length);
            mIPCGplToPC.TestData(ref _gplCommand[0], _gplCommand.Length);
            mReceiveLaserInfo.TestData(ref _laserReceiveData[0], _laserReceiveData.Length);

            //  Informazioni dallo stato delle macchine
            mIPCDeviceStatus.OnIpc += new OnIpcEventHandler(mIPCDeviceStatus_OnIpc);

            //  Informazioni stato degli assi del gantry
            mIPCQuote.OnIpc += new OnIpcEventHandler(mIPCQuote_OnIpc);

            //  Dati da GPL a applicativo
            mIPCGplToPC.OnIpc += new OnIpcEventHandler(mIPCGplToPC_OnIpc);

            //  Ricezione segnale laser
            mReceiveLaserInfo.OnIpc += new OnIpcEventHandler(mReceiveLaserInfo_OnIpc);

            //  Timer per controlli
            timer1.Interval = 100;
            timer1.Tick += new EventHandler(timer1_Tick);
            // The timer is enabled at construction, so polling starts at once. Handlers may
            // therefore run before anyone subscribes to UpdateAxisEv or UpdateDevicesEv, which is
            // why those handlers test for null.
            timer1.Enabled = true;
        }
        #endregion Costruttori

        #region Metodi Pubblici

        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio comando posizionamento assi bloccato su jog positivo
        /// </summary>
        /// <param name="axis">Asse</param>
        /// <param name="speed">Velocità</param>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendAxisJogPos(int axis, float speed)
        {
            // This packet layout is shared by all axis commands: int axis (4 bytes), int motion
            // type (4), double value (8), float speed (4). That totals 20 bytes, exactly the 10
            // words read back below.
            ms = new MemoryStream();
            bw = new BinaryWriter(ms);
            bw.Write(axis);
            bw.Write((int)MotionTypeEnum.JOG_POSITIVE);
            // A jog has no target, so the double value slot is sent as zero.
            bw.Write(0.0);
            bw.Write(speed);
            // Rewinding lets the reader start from the first byte written; without it the first
            // ReadInt16 would hit the end of the stream.
            bw.Seek(0, SeekOrigin.Begin);
            br = new BinaryReader(ms);
            short[] axisWindows = new short[10];
            for (int i = 0; i < axisWindows.Length; i++)
            {
                // Each ReadInt16 takes two bytes, low byte first. The axis int becomes words 0-1,
                // the motion type words 2-3, the value words 4-7 and the speed words 8-9.
                axisWindows[i] = br.ReadInt16();
            }
            // All axis commands use the same channel and the same first SendData argument, 0.
            mIPCAxisWindows.SendData(0, ref axisWindows[0], axisWindows.Length);
        }
        
        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio comando posizionamento assi bloccato su jog negativo
        /// </summary>
        /// <param name="axis">Asse</param>
        /// <param name="speed">Velocità</param>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendAxisJogNeg(int axis, float speed)
        {
            // Same 20-byte packet as SendAxisJogPos; only the motion type differs.
            ms = new MemoryStream();
            bw = new BinaryWriter(ms);
            bw.Write(axis);
            bw.Write((int)MotionTypeEnum.JOG_NEGATIVE);
            bw.Write(0.0);
            bw.Write(speed);
            bw.Seek(0, SeekOrigin.Begin);
            br = new BinaryReader(ms);
            short[] axisWindows = new short[10];
            for (int i = 0; i < axisWindows.Length; i++)
            {
                axisWindows[i] = br.ReadInt16();
            }
            mIPCAxisWindows.SendData(0, ref axisWindows[0], axisWindows.Length);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio comando posizionamento assi incrementale
        /// </summary>
        /// <param name="axis">Asse</param>
        /// <param name="speed">Velocità</param>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendAxisStep(int axis, float speed, double val)
        {
            // Only STEP_POSITIVE is sent. The step size val fills the double slot, which the jog
            // commands leave at zero.
            ms = new MemoryStream();
            bw = new BinaryWriter(ms);
            bw.Write(axis);
            bw.Write((int)MotionTypeEnum.STEP_POSITIVE);
            bw.Write(val);
            bw.Write(speed);
            bw.Seek(0, SeekOrigin.Begin);
            br = new BinaryReader(ms);
            short[] axisWindows = new short[10];
            for (int i = 0; i < axisWindows.Length; i++)
            {
                axisWindows[i] = br.ReadInt16();
            }
            mIPCAxisWindows.SendData(0, ref axisWindows[0], axisWindows.Length);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio comando posizionamento assi assoluto
        /// </summary>
        /// <param name="axis">Asse</param>
        /// <param name="speed">Velocità</param>
        /// <param name="val">Valore assoluto da impostare</param>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendAxisAbsolute(int axis, float speed, double val)
        {
            // The target position val goes in the double slot and the speed in the float slot. The
            // layout is otherwise as in SendAxisJogPos.
            ms = new MemoryStream();
            bw = new BinaryWriter(ms);
            bw.Write(axis);
            bw.Write((int)MotionTypeEnum.ABSOLUTE);
            bw.Write(val);
            bw.Write(speed);
            bw.Seek(0, SeekOrigin.Begin);
            br = new BinaryReader(ms);
            short[] axisWindows = new short[10];
            for (int i = 0; i < axisWindows.Length; i++)
            {
                axisWindows[i] = br.ReadInt16();
            }
            mIPCAxisWindows.SendData(0, ref axisWindows[0], axisWindows.Length);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Stop asse
        /// </summary>
        /// <param name="axis">Asse</param>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendAxisStop(int axis)
        {
            // Value and speed are both zero. The speed is written as 0.0f rather than 0.0 so it
            // stays a 4-byte float and the packet stays at 20 bytes; a double would add four bytes
            // that the 10-word read never takes.
            ms = new MemoryStream();
            bw = new BinaryWriter(ms);
            bw.Write(axis);
            bw.Write((int)MotionTypeEnum.STOP);
            bw.Write(0.0);
            bw.Write(0.0f);
            bw.Seek(0, SeekOrigin.Begin);
            br = new BinaryReader(ms);
            short[] axisWindows = new short[10];
            for (int i = 0; i < axisWindows.Length; i++)
            {
                axisWindows[i] = br.ReadInt16();
            }
            mIPCAxisWindows.SendData(0, ref axisWindows[0], axisWindows.Length);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Libera asse su PLC
        /// </summary>
        /// <param name="axis">Asse</param>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendAxisFree(int axis)
        {
            // Same zero-filled packet as SendAxisStop, with motion type FREE.
            ms = new MemoryStream();
            bw = new BinaryWriter(ms);
            bw.Write(axis);
            bw.Write((int)MotionTypeEnum.FREE);
            bw.Write(0.0);
            bw.Write(0.0f);
            bw.Seek(0, SeekOrigin.Begin);
            br = new BinaryReader(ms);
            short[] axisWindows = new short[10];
            for (int i = 0; i < axisWindows.Length; i++)
            {
                axisWindows[i] = br.ReadInt16();
            }
            mIPCAxisWindows.SendData(0, ref axisWindows[0], axisWindows.Length);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Riporta l'asse su PLC in Normale
        /// </summary>
        /// <param name="axis">Asse</param>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendAxisNormal(int axis)
        {
            // Same zero-filled packet as SendAxisStop, with motion type NORMAL.
            ms = new MemoryStream();
            bw = new BinaryWriter(ms);
            bw.Write(axis);
            bw.Write((int)MotionTypeEnum.NORMAL);
            bw.Write(0.0);
            bw.Write(0.0f);
            bw.Seek(0, SeekOrigin.Begin);
            br = new BinaryReader(ms);
            short[] axisWindows = new short[10];
            for (int i = 0; i < axisWindows.Length; i++)
            {
                axisWindows[i] = br.ReadInt16();
            }
            mIPCAxisWindows.SendData(0, ref axisWindows[0], axisWindows.Length);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Imposta il valore assoluto della assi
        /// </summary>
        /// <param name="axis">Asse</param>
        /// <param name="val">Posizione da impostare</param>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendAxisSetValue(int axis, double val)
        {

            // val goes in the double slot as the position to set. The speed slot is a 4-byte zero
            // float, which keeps the packet at 20 bytes.
            ms = new MemoryStream();
            bw = new BinaryWriter(ms);
            bw.Write(axis);
            bw.Write((int)MotionTypeEnum.SET_DATA);
            bw.Write(val);
            bw.Write(0.0f);
            bw.Seek(0, SeekOrigin.Begin);
            br = new BinaryReader(ms);
            short[] axisWindows = new short[10];
            for (int i = 0; i < axisWindows.Length; i++)
            {
                axisWindows[i] = br.ReadInt16();
            }
            mIPCAxisWindows.SendData(0, ref axisWindows[0], axisWindows.Length);
            
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Scrittura valore su risorsa plc
        /// </summary>
        /// <param name="index">Indice della risorsa</param>
        /// <param name="value">Valore</param>
        /// <param name="attesa">True = aspettiamo la risposta</param>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendDeviceWrite(int index, double value, bool attesa)
        {
            // An int index (4 bytes) plus a double value (8 bytes) makes 12 bytes, which is the 6
            // words of _devWrite. The shared buffer is overwritten on every call.
            ms = new MemoryStream();
            bw = new BinaryWriter(ms);
            bw.Write(index); // Indirizzo della risorsa
            bw.Write(value); // Valore della risorsa
            bw.Seek(0, SeekOrigin.Begin);
            br = new BinaryReader(ms);
            for (int i = 0; i < _devWrite.Length; i++)
            {
                _devWrite[i] = br.ReadInt16();
            }
            // attesa is passed as the first SendData argument: 1 when true, 0 when false.
            mIPCDeviceWrite.SendData(attesa == true ? (short)1 : (short)0, ref _devWrite[0], _devWrite.Length);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio info maschera a soft Lister_Mex_Spa
        /// </summary>
        /// <param name="mask">Maschera utilizzata</param>
        /// <param name="cabinet">Cabinato utilizzato</param>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SenListMaskInfo(int mask, int cabinet)
        {
            string name = string.Empty;
            string job = string.Empty;
            string glass = string.Empty;

            ms = new MemoryStream();
            bw = new BinaryWriter(ms);

            // Four ints (mask, cabinet, Repeat, NumSlices) take 16 bytes, five doubles take 40 and
            // ExWait takes 4, for 60 bytes = the 30 words of iD. Only mask and cabinet carry data;
            // every other field is sent as zero.
            bw.Write(mask);                                     // Maschera
            bw.Write(cabinet);                                  // Cabinato
            bw.Write(0);                                        // Repeat
            bw.Write(0);                                        // NumSlices
            bw.Write(0.0);                                      // Height
            bw.Write(0.0);                                      // GlsOffset
            bw.Write(0.0);                                      // SegOffset
            bw.Write(0.0);                                      // ZSegOffset
            bw.Write(0.0);                                      // ZGlsOffset
            bw.Write(0);                                        // ExWait

            bw.Seek(0, SeekOrigin.Begin);
            br = new BinaryReader(ms);
            // The 30-word read must match the 60 bytes written. A shorter write would make
            // ReadInt16 throw EndOfStreamException, and a longer one would leave bytes unsent.
            short[] iD = new short[30];
            for (int i = 0; i < iD.Length; i++)
            {
                iD[i] = br.ReadInt16();
            }
            mIPCListerMex.SendData(0, ref iD[0], iD.Length);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio info maschera a soft Lister_Mex_Spa
        /// </summary>
        /// <param name="repetition">Repetita</param>
        /// <param name="executed">Done</param>
        /// <param name="frameFront">Frame front</param>
        /// <param name="frameBack">Frame_Back</param>
        /// <param name="widthPiece">Width</param>
        /// <param name="heightPiece">Height</param>
        /// <param name="innerWidthPiece">Inner_Width</param>
        /// <param name="innerHeightPiece">Inner_Height</param>
        /// <param name="edgesHeightPiece">Edges_Height</param>
        /// <param name="programType">Program_Type</param>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SenListRowInfo(int repetition, int executed, int frameFront, int frameBack, double widthPiece, double heightPiece,
            double innerWidthPiece, double innerHeightPiece, double edgesHeightPiece, int programType)
        {
            string name = string.Empty;
            string job = string.Empty;
            string glass = string.Empty;

            ms = new MemoryStream();
            bw = new BinaryWriter(ms);

            // Four ints (16 bytes), five doubles (40) and one int (4) give 60 bytes, the same size
            // as the mask packet. Both therefore travel on mIPCListerMex as 30 words.
            bw.Write(repetition);                               // Repetita       
            bw.Write(executed);                                 // Done       
            bw.Write(frameFront);                               // Frame_Front       
            bw.Write(frameBack);                                // Frame_Back         
            bw.Write(widthPiece);                               // WIDTH       
            bw.Write(heightPiece);                              // HEIGHT       
            bw.Write(innerWidthPiece);                          // Inner_Width       
            bw.Write(innerHeightPiece);                         // Inner_Height       
            bw.Write(edgesHeightPiece);                         // Edges_Height       
            bw.Write(programType);                              // Program_Type       

            bw.Seek(0, SeekOrigin.Begin);
            br = new BinaryReader(ms);
            short[] iD = new short[30];
            for (int i = 0; i < iD.Length; i++)
            {
                iD[i] = br.ReadInt16();
            }

            mIPCListerMex.SendData(0, ref iD[0], iD.Length);

        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio informazione al laser
        /// </summary>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SendFrame(List<PaintRecord> frame)
        {
            // The buffer holds 54 words = 108 bytes per record, so the fields written for each
            // PaintRecord must add up to exactly that. The list must also hold at least one
            // record, because the final SendData takes a reference to element 0.
            short[] datoArrivo = new short[frame.Count * 54];
            ms = new MemoryStream();
            bw = new BinaryWriter(ms);

            foreach (PaintRecord p in frame)
            {
                // EdgeSurface is narrowed to short and then widened back to int. Only its low 16
                // bits survive, sign-extended into a 4-byte field; for example 70000 becomes 4464.
                bw.Write((int)(short)p.EdgeSurface);
                bw.Write(p.Zvalue);
                bw.Write(p.Avalue);
                bw.Write(p.Bvalue);
                bw.Write(p.Step);
                bw.Write(p.Right);
                bw.Write(p.Left);
                bw.Write(p.Offset);
                bw.Write(p.Edge);
                // Repeat and MaskGuns are always written as 4-byte ints, whatever their declared
                // types.
                bw.Write((int)p.Repeat);
                bw.Write((int)p.MaskGuns);
                bw.Write(p.Open);
                bw.Write(p.Close);
                bw.Write(p.Speed);
                bw.Write(p.Delay);
            }

            bw.Seek(0, SeekOrigin.Begin);
            br = new BinaryReader(ms);
            for (int i = 0; i < datoArrivo.Length; i++)
            {
                datoArrivo[i] = br.ReadInt16();
            }
            // Unlike the other sends, this passes 1 as the first SendData argument, the same value
            // SendDeviceWrite uses when attesa is true.
            mIPCPezzo.SendData(1, ref datoArrivo[0], datoArrivo.Length);

        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio risposta al softare che ha generato il comando
        /// </summary>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendPhotoAfterOK()
        {
            // This reply has no parameter, so the p2 block is all zeros. GetNameAnswer has no case
            // for Photo_Ok, so the debug log shows its fallback text for this reply.
            SendGplIPCValueMessage((int)GplGenerationEnum.Photo_Ok);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio risposta al softare che ha generato il comando
        /// </summary>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendPhotoNONOK()
        {
            // In the debug log this code is named only if its value equals -3, the literal case
            // GetNameAnswer uses for the Photo_NoOk label.
            SendGplIPCValueMessage((int)GplGenerationEnum.Photo_NoOk);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio risposta al softare che ha generato il comando
        /// </summary>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendTSCompilationOK(int numTotalLines)
        {
            //  Numero di chiamate in caso di valori > 100
            int numRequest = numTotalLines / 100;
            // This rounds up to whole blocks of 100 lines, matching the 100 records per frame in
            // SendTrueShapeProgramFrame. For example, 250 gives 2 then 3, 200 gives exactly 2, and
            // 0 gives 0.
            if ((numTotalLines % 100) > 0) numRequest += 1;

            // The request count travels as decimal text in the p2 block.
            SendGplIPCValueMessage((int)GplGenerationEnum.Ts_Optimizer_Compilation, numRequest.ToString());
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio risposta al softare che ha generato il comando
        /// </summary>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendCommandFailed()
        {
            // Sends the Command_Failed code with an empty parameter block.
            SendGplIPCValueMessage((int)GplGenerationEnum.Command_Failed);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio risposta al softare che ha generato il comando
        /// </summary>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendBoardClose()
        {
            SendGplIPCValueMessage((int)GplGenerationEnum.Board_Close);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio al software che ha generato il comando
        /// </summary>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendBoardStart()
        {
            // The matching close reply is SendBoardClose; both travel on mIPCPcToGpl with no
            // parameter.
            SendGplIPCValueMessage((int)GplGenerationEnum.Board_Start);
        }
        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio al software che ha generato il comando
        /// </summary>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendExeStart()
        {
            SendGplIPCValueMessage((int)GplGenerationEnum.Exe_Start);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio al software che ha generato il comando
        /// </summary>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendExeStart(int line)
        {
            // This overload differs from the one above: it sends Exe_Start_Req rather than
            // Exe_Start and puts the line number as decimal text in p2.
            SendGplIPCValueMessage((int)GplGenerationEnum.Exe_Start_Req, line.ToString());
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio al software che ha generato il comando
        /// </summary>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendSetpoint()
        {
            // SendSetpoint sends the Exe_Cycle code.
            SendGplIPCValueMessage((int)GplGenerationEnum.Exe_Cycle);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio al software che ha generato il comando
        /// </summary>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendEnd()
        {
            // Sends Exe_End with an empty parameter block.
            SendGplIPCValueMessage((int)GplGenerationEnum.Exe_End);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio al software che ha generato il comando
        /// </summary>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendHold()
        {
            // Sends Exe_Hold with an empty parameter block.
            SendGplIPCValueMessage((int)GplGenerationEnum.Exe_Hold);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio comando al software trueshape programma programmato
        /// </summary>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendTrueShapeProgramFrame(int nFrame)
        {
            //  Record di stop
            ProgramRecord stop = new ProgramRecord();
            // nFrame is 1-based: frame 1 covers records 0-99 and frame 3 covers records 200-299.
            // An nFrame of 0 or less gives a negative start, and indexing ProgramPLC then throws.
            nFrame = (nFrame - 1) * 100;

            // Local stream objects shadow the shared fields, so this method leaves ms, bw and br
            // untouched.
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            for (int i = 0; i < 100; i++)
            {
                // Past the end of ProgramPLC the block is padded with default ProgramRecord
                // entries, so every frame carries exactly 100 records. With 250 records, for
                // example, frame 3 sends 50 real and 50 default records.
                if (nFrame + i < _trueShapeOPT.ProgramPLC.Count)
                    _trueShapeOPT.ProgramPLC[nFrame + i].WriteData(bw);
                else
                    stop.WriteData(bw);
            }

            bw.Seek(0, SeekOrigin.Begin);
            BinaryReader br = new BinaryReader(ms);
            // The read takes 6200 words = 12400 bytes, so each WriteData must emit exactly 124
            // bytes. The whole frame is copied into the shared _programSendData before sending.
            for (int i = 0; i < _programSendData.Length; i++)
            {
                _programSendData[i] = br.ReadInt16();
            }
            mSendWorksInfo.SendData(0, ref _programSendData[0], _programSendData.Length);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio comando al software trueshape.
        /// </summary>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendTrueShapeProgramFrame(int nFrame, TrueShapeOptimizer opt)
        {
            //  Record di stop
            ProgramRecord stop = new ProgramRecord();
            // Same as the overload above, but records come from opt instead of _trueShapeOPT, and
            // the stored optimizer is not changed.
            nFrame = (nFrame - 1) * 100;

            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            for (int i = 0; i < 100; i++)
            {
                if (nFrame + i < opt.ProgramPLC.Count)
                    opt.ProgramPLC[nFrame + i].WriteData(bw);
                else
                    stop.WriteData(bw);
            }

            bw.Seek(0, SeekOrigin.Begin);
            BinaryReader br = new BinaryReader(ms);
            for (int i = 0; i < _programSendData.Length; i++)
            {
                _programSendData[i] = br.ReadInt16();
            }
            mSendWorksInfo.SendData(0, ref _programSendData[0], _programSendData.Length);
        }
        #endregion Metodi Pubblici

        #region Metodi Privati

        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio messaggio al PLC 
        /// </summary>
        /// <param name="value">Messaggio da inviare</param>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SendGplIPCValueMessage(int value)
        {
            // The parameterless form sends an empty p2.
            SendGplIPCValueMessage(value, string.Empty);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Invio messaggio al PLC 
        /// </summary>
        /// <param name="value">Messaggio da inviare</param>
        /// <param name="p2">Valore da inviare</param>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SendGplIPCValueMessage(int value, string p2)
        {
            // Se siamo in debug scrive sul file
            if (_mainForm.Debug == true)
            {
                // In debug mode each reply is appended to the file named by MainForm, with date,
                // time, its name from GetNameAnswer and p2. The file is opened and closed once per
                // message.
                using (StreamWriter w = new StreamWriter(_mainForm.DebugFilename, true))
                {
                    string data = string.Format("{0} - {1} Send -> {2} - Value = {3}", DateTime.Now.ToShortDateString(),
                        DateTime.Now.ToShortTimeString(), GetNameAnswer(value), p2);
                    w.WriteLine(data);
                    w.Close();
                }
            }

            // p1 and p3 are always empty, so blocks two and four are all zero bytes.
            string p1 = string.Empty;
            string p3 = string.Empty;

            ms = new MemoryStream();
            bw = new BinaryWriter(ms);

            // BinaryWriter's default UTF-8 encoding writes each ASCII char as one byte, so each
            // padded string fills one 256-byte block. Code, p1, p2 and p3 together make 1024
            // bytes; value 5, for example, gives '5' followed by 255 NULs. A non-ASCII char or a
            // string longer than 256 would add bytes and shift the later blocks.
            foreach (char c in value.ToString().PadRight(256, '\0').ToCharArray())
                bw.Write(c);

            foreach (char c in p1.PadRight(256, '\0').ToCharArray())
                bw.Write(c);

            foreach (char c in p2.PadRight(256, '\0').ToCharArray())
                bw.Write(c);

            foreach (char c in p3.PadRight(256, '\0').ToCharArray())
                bw.Write(c);

            bw.Seek(0, SeekOrigin.Begin);
            br = new BinaryReader(ms);
            // 512 words read back exactly the four 256-byte blocks.
            short[] datoArrivo = new short[512];
            for (int i = 0; i < datoArrivo.Length; i++)
            {
                datoArrivo[i] = br.ReadInt16();
            }
            mIPCPcToGpl.SendData(0, ref datoArrivo[0], datoArrivo.Length);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Restituisce un nome per la stringa di risposta GPL
        /// </summary>
        /// <param name="value">Valore da decodificare</param>
        /// <returns>Nome</returns>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetNameAnswer(int value)
        {
            // Used only for the debug log line. Any code without a case here, Photo_Ok included,
            // is logged with the fallback text.
            switch (value)
            {
                case (int)GplGenerationEnum.Board_Close:
                    return "Board_Close";
                case (int)GplGenerationEnum.Board_Start:
                    return "Board_Start";
                case (int)GplGenerationEnum.Command_Failed:
                    return "Command_Failed";
                // This case is matched as a bare literal rather than an enum member.
                case -3:
                    return "Photo_NoOk";
                case (int)GplGenerationEnum.Ts_Optimizer_Compilation:
                    return "Ts_Optimizer_Compilation";
                case (int)GplGenerationEnum.Exe_Start:
                    return "Exe_Start";
                case (int)GplGenerationEnum.Exe_Hold:
                    return "Exe_Hold";
                case (int)GplGenerationEnum.Exe_End:
                    return "Exe_End";
                case (int)GplGenerationEnum.Exe_Start_Req:
                    return "Exe_Start_Req";
                case (int)GplGenerationEnum.Exe_Cycle:
                    return "Exe_Cycle";
                default:
                    return "Valore non individuato";
            }
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Restituisce un nome per la stringa di risposta GPL
        /// </summary>
        /// <param name="value">Valore da decodificare</param>
        /// <returns>Nome</returns>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetNameCommand(int value)
        {
            // Maps controller command codes to Italian descriptions. It is static and internal, so
            // other code can call it without an instance.
            switch (value)
            {
                case (int)GplCommandEnum.VAR_MENU:
                    return "Chiama finestra stato controllo";
                case (int)GplCommandEnum.SET_PHOTO_POS:
                    return "Imposta una posizione foto";
                case (int)GplCommandEnum.PHOTO:
                    return "Foto ad asse definito";
                case (int)GplCommandEnum.MOVE_TO_POS:
                    return "Portar l'asse in posizione specificata";
                case (int)GplCommandEnum.SET_AXIS_ZERO:
                    return "Imposta asse a zero (reset)";
                case (int)GplCommandEnum.MOVE_TO_FREE:
                    return "Imposta l'asse libero su plc";
                case (int)GplCommandEnum.RIPRISTINA_ASSE:
                    return "Ripristina asse";
                case (int)GplCommandEnum.INTERFACE_CLOSE:
                    return "Interfaccia Web";
                case (int)GplCommandEnum.WAIT_AXIS:
                    return "Attendere asse da fermo";
                case (int)GplCommandEnum.MASK_DECISION:
                    return "Selezione maschera";
                case (int)GplCommandEnum.ASPIRAZIONE_ESCLUDI:
                    return "Esclusione aspirazione";
                case (int)GplCommandEnum.ASPIRAZIONE_INCLUDI:
                    return "Inclusione aspirazione";
                // Codes 270, 303, 304 and 305 have no enum member here and get generic labels.
                case 270:
                    return "Comando 270";
                case 303:
                    return "Comando 303";
                case (int)GplCommandEnum.TES_CMD_EXE_AUTO:
                    return "Richiesta inizio ciclo asse X";
                case (int)GplCommandEnum.TES_CMD_HOLD_ALL:
                    return "Richiesta sospensione ciclo";
                case (int)GplCommandEnum.TES_CMD_FINE_PZ:
                    return "Richiesta fine pezzo";
                case 304:
                    return "Comando 304";
                case 305:
                    return "Comando 305";
                default:
                    return "Valore non individuato";
            }
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Estrae una stringa da un array di byte con encoding secondo la lingua attiva da software
        /// </summary>
        /// <param name="datoBytes">Array di byte</param>
        /// <returns>Ritorna una stringa</returns>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetStringFromBytes(byte[] datoBytes)
        {
            string dato;

            // The flag set in the constructor picks UTF-8 for multibyte languages and Windows code
            // page 1252 otherwise.
            if (_unicodeConversion == true)
                dato = Encoding.UTF8.GetString(datoBytes);
            else
                dato = Encoding.GetEncoding(1252).GetString(datoBytes);

            // The text ends at the first NUL because blocks are zero-padded to 256 bytes. For
            // example, '107;2' followed by NULs yields '107;2'. Trim then drops surrounding
            // whitespace.
            int endIndex = dato.IndexOf('\0');
            if (endIndex >= 0)
                dato = dato.Remove(endIndex);
            dato = dato.Trim();

            return dato;
        }
        #endregion Metodi Privati

        #region Eventi
        // ------------------------------------------------------------------------
        /// <summary>
        /// Evento tick di timer1
        /// </summary>
        /// <param name="sender">Oggetto che ha generato l'evento</param>
        /// <param name="e">Argomenti dell'evento</param>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The four channels are checked in a fixed order on every tick. They are the same four
            // whose OnIpc handlers were attached in the constructor.
            mIPCDeviceStatus.Check();
            mIPCQuote.Check();
            mIPCGplToPC.Check();
            mReceiveLaserInfo.Check();
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Evento Ipc da GPL per modifica applicativo
        /// </summary>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mIPCGplToPC_OnIpc()
        {
            // dati[0] receives the command text and dati[1] the parameter text.
            string[] dati = new string[2];
            // WaitData fills the shared _gplCommand buffer with 256 words = 512 bytes.
            mIPCGplToPC.WaitData(ref _gplCommand[0], _gplCommand.Length);
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            // Words are written back little-endian, so the bytes come out in their original order
            // for decoding.
            foreach (short value in _gplCommand)
            {
                bw.Write(value);
            }

            bw.Seek(0, SeekOrigin.Begin);
            BinaryReader br = new BinaryReader(ms);
            // The first 256 bytes hold the command line and the next 256 the parameter line.
            dati[0] = GetStringFromBytes(br.ReadBytes(256));
            dati[1] = GetStringFromBytes(br.ReadBytes(256));

            // Both strings are split on ';'. For example, '107;2' gives cmd = {'107','2'} and
            // theCmd = 107, the value of GET_LIST_ROW.
            string[] cmd = dati[0].Split(';');
            string[] pars = dati[1].Split(';');

            // cmd[0] must be integer text. An empty or non-numeric field makes int.Parse throw
            // FormatException, and this handler has no catch.
            int theCmd = int.Parse(cmd[0]);

            // Control.Invoke runs ProcessCommand on the form's UI thread and blocks until it
            // returns. It receives the numeric code plus both split arrays.
            _mainForm.Invoke(_mainForm.ProcessCommand, theCmd, cmd, pars);
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Evento Ipc dal PLC relativo allo stato degli assi associati al gantry mix
        /// </summary>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mIPCQuote_OnIpc()
        {
            // Assi/quote
            SingleStateAx[] outAxis = new SingleStateAx[24];

            // The buffer is read on every event even with no subscriber, so the channel is always
            // consumed; decoding happens only when someone listens.
            mIPCQuote.WaitData(ref _axStatus[0], _axStatus.Length);
            if (UpdateAxisEv != null)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                foreach (short value in _axStatus)
                {
                    bw.Write(value);
                }

                bw.Seek(0, SeekOrigin.Begin);
                BinaryReader br = new BinaryReader(ms);
                // Each axis takes 40 bytes: two doubles, a float, a double and three ints. 24 * 40
                // = 960 bytes, exactly the 480 words of _axStatus.
                for (int i = 0; i < 24; i++)
                {
                    outAxis[i] = new SingleStateAx();
                    outAxis[i].PositionT = br.ReadDouble();
                    outAxis[i].PositionR = br.ReadDouble();
                    outAxis[i].Speed = br.ReadSingle();
                    outAxis[i].EA = br.ReadDouble();
                    // Stato is read as a raw int and cast; a value outside StateAxEnum is kept as
                    // the number received.
                    outAxis[i].Stato = (StateAxEnum)br.ReadInt32();
                    outAxis[i].IsNormal = br.ReadInt32();
                    outAxis[i].Enable = br.ReadInt32();
                }
                // A new array is built on each event, so subscribers may keep it.
                UpdateAxisEv(outAxis);
            }
        }

        // ------------------------------------------------------------------------
        /// <summary>
        /// Evento Ipc dal PLC relativo al ciclo attivo
        /// </summary>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mIPCDeviceStatus_OnIpc()
        {
            // Risorse (canali)
            double[] outDevice = new double[256];
            // _devices holds 1024 words = 2048 bytes, decoded below as 256 doubles of four words
            // each.
            mIPCDeviceStatus.WaitData(ref _devices[0], _devices.Length);
            if (UpdateDevicesEv != null)
            {
                MemoryStream ms = new MemoryStream();
                BinaryWriter bw = new BinaryWriter(ms);
                foreach (short value in _devices)
                {
                    bw.Write(value);
                }

                bw.Seek(0, SeekOrigin.Begin);
                BinaryReader br = new BinaryReader(ms);
                for (int i = 0; i < outDevice.Length; i++)
                {
                    outDevice[i] = br.ReadDouble();
                }
                // Subscribers get a fresh 256-element array on each event.
                UpdateDevicesEv(outDevice);
            }
        }        

        // ------------------------------------------------------------------------
        /// <summary>
        /// Evento Ipc dal PLC relativo ai dati inviati lato laser per aggiornare
        /// trueshape optimizer
        /// </summary>
        // ------------------------------------------------------------------------
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void mReceiveLaserInfo_OnIpc()
        {
            int[] gun;

            // frame collects one 8-int channel array per record, and encoderFrame the matching
            // double, index for index.
            List<int[]> frame = new List<int[]>();
            List<double> encoderFrame = new List<double>();

            // WaitData sits outside the try, so only failures in decoding and in AddNextFrame are
            // caught.
            mReceiveLaserInfo.WaitData(ref _laserReceiveData[0], _laserReceiveData.Length);
            try
            {
                MemoryStream m = new MemoryStream();
                BinaryWriter w = new BinaryWriter(m);
                foreach (short value in _laserReceiveData)
                {
                    w.Write(value);
                }

                w.Seek(0, SeekOrigin.Begin);
                BinaryReader br = new BinaryReader(m);
                // Each record has 8 ints (32 bytes) plus one double (8 bytes) = 40 bytes. 100
                // records make 4000 bytes, exactly the 2000 words of _laserReceiveData.
                for (int j = 0; j < 100; j++)
                {
                    LaserRecord newFrame = new LaserRecord();

                    //  Canali
                    gun = new int[8];
                    for (int i = 0; i < 8; i++)
                    {
                        gun[i] = br.ReadInt32();
                    }
                    // The double comes after the eight ints of the same record, so the reads must
                    // keep the ints first.
                    encoderFrame.Add(br.ReadDouble());
                    frame.Add(gun);
                }

                // All 100 records and their encoder values are passed in one call.
                _trueShapeOPT.AddNextFrame(frame, encoderFrame);
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and the handler returns. The next WaitData
                // overwrites the buffer.
                MessageBox.Show(ex.Message);
                return;
            }
        }
        #endregion Eventi

        #region Delegati
        /// <summary>
        /// Raised from mIPCQuote_OnIpc with 24 decoded axes, and only while a handler is attached.
        /// </summary>
        public delegate void UpdateAxisDel(SingleStateAx[] values);
        public event UpdateAxisDel UpdateAxisEv;

        /// <summary>
        /// Raised from mIPCDeviceStatus_OnIpc with 256 doubles, and only while a handler is
        /// attached.
        /// </summary>
        public delegate void UpdateDevicesDel(double[] values);
        public event UpdateDevicesDel UpdateDevicesEv;

        #endregion Delegati
    }
    #endregion Class IpcComm
}
