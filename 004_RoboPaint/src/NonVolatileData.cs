/*
 * Keeps the program's machine settings in static fields and saves part of them as XML in two files
 * under the TpaIni system directory. The options file holds `<data id=...>` entries. The defaults
 * file holds twelve groups of numbers. The first access to any property whose accessor calls Read
 * loads both files, or creates a missing one from the current field values, then marks the class
 * as loaded so later accesses use memory only. Setters of those properties load first, assign,
 * then rewrite the whole options file through SaveNewData, WriteOptions and XmlFileWriter. The
 * E1_/E2_ tuning values, SurfMinEmpty, SurfMinLine and ExecutePointsConversion live only in memory
 * and are neither loaded nor saved.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Runtime.CompilerServices;
using RalneVo.ClassLibraries;

namespace RoboPaint
                {
    /// <summary>
    /// Every member is static, so the whole process shares one copy of each setting and one _readed
    /// flag; whichever caller first touches a persisted property pays for loading both files.
    /// </summary>
    public static class NonVolatileData
    {
        /// <summary>
        /// Memory only: the accessors call neither Read nor SaveNewData, the value starts false on
        /// each run, and WriteOptions has no entry for it.
        /// </summary>
        public static bool ExecutePointsConversion
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return _executePointConversion; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { _executePointConversion = value; }
        }

        /// <summary>
        /// Stored under id DoorsEnabled. The setter calls Read before assigning so that a file
        /// never loaded yet is read first; without that, SaveNewData would write the field
        /// initializers for every other setting over the saved file.
        /// </summary>
        public static bool DoorsEnabled
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _doorsEnabled; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _doorsEnabled = value; SaveNewData(); }
        }

        /// <summary>
        /// Stored under id WindowsEnabled. Each assignment rewrites the whole options file, so
        /// setting five persisted properties in a row writes the file five times.
        /// </summary>
        public static bool WindowsEnabled
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _windowsEnabled; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _windowsEnabled = value; SaveNewData(); }
        }

        /// <summary>
        /// Stored under id SpareEnabled; if the file lacks that id the field keeps its initial
        /// false, because ReadOptions only assigns fields whose id it meets.
        /// </summary>
        public static bool SpareEnabled
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _spareEnabled; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _spareEnabled = value; SaveNewData(); }
        }

        /// <summary>
        /// Stored under id BoxEnabled. When this getter is the first access and the options file
        /// holds text that a Parse call in ReadOptions rejects, that exception comes out of this
        /// getter through Read.
        /// </summary>
        public static bool BoxEnabled
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _boxEnabled; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _boxEnabled = value; SaveNewData(); }
        }

        /// <summary>
        /// Stored under id ShapeEnabled; once the options file exists, the value after loading is
        /// what the file holds, not the false initializer.
        /// </summary>
        public static bool ShapeEnabled
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _shapeEnabled; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _shapeEnabled = value; SaveNewData(); }
        }

        /// <summary>
        /// Stored under id RotaryLoading, the first entry WriteOptions writes; ReadOptions
        /// dispatches on id, so the order of entries in the file does not matter when reading.
        /// </summary>
        public static bool RotaryLoading
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _rotaryLoading; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _rotaryLoading = value; SaveNewData(); }
        }

        /// <summary>
        /// Stored under id ConveyorLoading, independently of RotaryLoading; nothing here ties the
        /// two values together.
        /// </summary>
        public static bool ConveyorLoading
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _conveyorLoading; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _conveyorLoading = value; SaveNewData(); }
        }

        /// <summary>
        /// The E1_ group, like the E2_ group further down, is memory only: reading it does not
        /// trigger Read, writing it does not call SaveNewData, and every value starts at 0 or false
        /// on each run.
        /// </summary>
        public static double E1_ShapeOverlapValue
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return _E1_shapeOverlapValue; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { _E1_shapeOverlapValue = value; }
        }

        public static double E1_ShapePulseDSpace
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return _E1_shapePulseDSpace; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { _E1_shapePulseDSpace = value; }
        }

        public static double E1_ShapePulseDAngle
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return _E1_shapePulseDAngle; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { _E1_shapePulseDAngle = value; }
        }

        public static bool E1_FragmentedShapes
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return _E1_fragmentedShapes; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { _E1_fragmentedShapes = value; }
        }

        public static bool E1_BAngleShapes
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return _E1_bAngleShapes; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { _E1_bAngleShapes = value; }
        }


        public static bool E1_PulseShapes
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return _E1_pulseShapes; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { _E1_pulseShapes = value; }
        }

        /// <summary>
        /// The property name differs from its backing field _E1_speedUpOnAngles, which is the name
        /// to search when tracing writes inside this class.
        /// </summary>
        public static bool E1_SpeedUp
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return _E1_speedUpOnAngles; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { _E1_speedUpOnAngles = value; }
        }

        public static double E1_PulseDelay
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return _E1_pulseDelay; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { _E1_pulseDelay = value; }
        }

        public static double E1_BAxisStep
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return _E1_bAxisStep; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { _E1_bAxisStep = value; }
        }

        /// <summary>
        /// Mirrors the E1_ property of the same name with its own field; changing a value in one
        /// group never changes the other.
        /// </summary>
        public static double E2_ShapeOverlapValue
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return _E2_shapeOverlapValue; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { _E2_shapeOverlapValue = value; }
        }
       
        public static double E2_ShapePulseDSpace
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return _E2_shapePulseDSpace; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { _E2_shapePulseDSpace = value; }
        }

        public static double E2_ShapePulseDAngle
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return _E2_shapePulseDAngle; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { _E2_shapePulseDAngle = value; }
        }

        public static bool E2_FragmentedShapes
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return _E2_fragmentedShapes; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { _E2_fragmentedShapes = value; }
        }

        public static bool E2_BAngleShapes
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return _E2_bAngleShapes; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { _E2_bAngleShapes = value; }
        }

        public static bool E2_PulseShapes
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return _E2_pulseShapes; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { _E2_pulseShapes = value; }
        }

        /// <summary>
        /// Backed by _E2_speedUpOnAngles, matching the naming of E1_SpeedUp.
        /// </summary>
        public static bool E2_SpeedUp
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return _E2_speedUpOnAngles; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { _E2_speedUpOnAngles = value; }
        }

        public static double E2_PulseDelay
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return _E2_pulseDelay; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { _E2_pulseDelay = value; }
        }

        public static double E2_BAxisStep
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return _E2_bAxisStep; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { _E2_bAxisStep = value; }
        }

        /// <summary>
        /// Memory only, like SurfMinLine: both start at 0 and neither is loaded from nor written to
        /// the options file.
        /// </summary>
        public static double SurfMinEmpty
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return _surfMinEmpty; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { _surfMinEmpty = value; }
        }

        public static double SurfMinLine
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return _surfMinLine; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { _surfMinLine = value; }
        }

        /// <summary>
        /// Not stored in the options file, because WriteOptions and ReadOptions have no entry for
        /// it. On the first load Read sets it from TpaIni.GetDebug(). An explicit assignment
        /// overrides that for the rest of the run, including the assignment that triggers the first
        /// load: the setter's Read runs the load first, and then the new value is stored.
        /// </summary>
        public static bool DebugEnabled
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _debugEnabled; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _debugEnabled = value; SaveNewData(); }
        }

        /// <summary>
        /// Stored under id PRESENCE_OVEN, a name that differs from the property.
        /// </summary>
        public static bool OvenPresence
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _ovenPresence; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _ovenPresence = value; SaveNewData(); }
        }

        /// <summary>
        /// Loads on access and saves on set, but WriteOptions has no entry for it, so each run
        /// starts from the initializer 50 and the save does not record a new value.
        /// </summary>
        public static double MinLineToPaint
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _minLineToPaint; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _minLineToPaint = value; SaveNewData(); }
        }


        /// <summary>
        /// Like MinLineToPaint, it is not written by WriteOptions, so at each start it holds the
        /// initializer: shape_paint.bmp appended to TpaIni.GetDirTmp().
        /// </summary>
        public static string DebugCompileShape
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _debugCompileShape; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _debugCompileShape = value; SaveNewData(); }
        }

        /// <summary>
        /// Stored under id CAMERA_SYSTEM through the field _cameraSystem.
        /// </summary>
        public static bool CameraSystemEnabled
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _cameraSystem; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _cameraSystem = value; SaveNewData(); }
        }

        /// <summary>
        /// Stored as raw text under id LAST_PARAM_TYPE, with no parsing. WriteOptions calls
        /// ToString on it, so assigning null here makes that call throw a NullReferenceException.
        /// WriteOptions then rethrows it as a plain Exception out of this setter.
        /// </summary>
        public static string LastCameraSettings
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _lastCameraSettings; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _lastCameraSettings = value; SaveNewData(); }
        }

        /// <summary>
        /// Stored under id CAMERA_PARM_NUM and read with Int32.Parse, so text that is not a whole
        /// number, such as 3.0, throws FormatException during the load.
        /// </summary>
        public static int CameraSettingNumber
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _cameraParamNumber; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _cameraParamNumber = value; SaveNewData(); }
        }

        /// <summary>
        /// The four grid values use ids with the same names as the properties (FF_GridX_A,
        /// FF_GridY_A, FF_GridX_B, FF_GridY_B). Their backing fields put the letter first, as in
        /// _A_FFGridX.
        /// </summary>
        public static int FF_GridX_A
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _A_FFGridX; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _A_FFGridX = value; SaveNewData(); }
        }

        public static int FF_GridY_A
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _A_FFGridY; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _A_FFGridY = value; SaveNewData(); }
        }

        public static int FF_GridX_B
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _B_FFGridX; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _B_FFGridX = value; SaveNewData(); }
        }

        public static int FF_GridY_B
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _B_FFGridY; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _B_FFGridY = value; SaveNewData(); }
        }

        /// <summary>
        /// Stored under id FF_SHADOW_ON through the field _shadowRemoving.
        /// </summary>
        public static bool FF_ShadowManagement
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _shadowRemoving; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _shadowRemoving = value; SaveNewData(); }


        }

        /// <summary>
        /// Stored under id FF_MAXIMUM_BRIGHTNESS. It is written with double.ToString() and read
        /// with double.Parse, both in the current culture. For example, 0.5 is written as 0,5 on a
        /// machine whose culture uses a decimal comma, and it reads back as 0.5 under that same
        /// culture.
        /// </summary>
        public static double FF_ShadowBrightness
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _brightnessForShadow; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _brightnessForShadow = value; SaveNewData(); }


        }

        /// <summary>
        /// The four simulation offsets are stored under SIMULATION_XOFS, SIMULATION_YOFS,
        /// SIMULATION_XOFSFLIP and SIMULATION_YOFSFLIP and are read back with int.Parse.
        /// </summary>
        public static int SimulationXOfs
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _simulOfsX; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _simulOfsX = value; SaveNewData(); }


        }

        public static int SimulationYOfs
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _simulOfsY; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _simulOfsY = value; SaveNewData(); }


        }

        public static int SimulationXOfsFlip
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _simulOfsXFlip; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _simulOfsXFlip = value; SaveNewData(); }


        }

        public static int SimulationYOfsFlip
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _simulOfsYFlip; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _simulOfsYFlip = value; SaveNewData(); }


        }

        /// <summary>
        /// Stored as raw text under id LAST_HOME_PAGE, with no parsing on load; XmlFileWriter
        /// escapes characters such as &lt; and &amp; when it is saved.
        /// </summary>
        public static string LastHomePage
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _lastHomePage; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _lastHomePage = value; SaveNewData(); }


        }

        /// <summary>
        /// Stored under id MIN_FRAGMENTED_LINE as a double, with the same current-culture text form
        /// as FF_ShadowBrightness.
        /// </summary>
        public static double MinimumFragmentedLine
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _minFragmentedLine; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _minFragmentedLine = value; SaveNewData(); }


        }

        /// <summary>
        /// Stored under id JIG_ON; JigRemovalColors below is stored separately under JIG_ONCOLORS.
        /// </summary>
        public static bool JigRemoval
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _jigRemoval; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _jigRemoval = value; SaveNewData(); }
        }


        public static bool JigRemovalColors
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _colorJigRemoval; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _colorJigRemoval = value; SaveNewData(); }
        }


        /// <summary>
        /// The six saturation values are stored under JIG_SATRED, JIG_SATYELLOW, JIG_SATGREEN,
        /// JIG_SATCYAN, JIG_SATBLUE and JIG_SATMAGENTA. No range is enforced here: any int is kept
        /// and written back unchanged.
        /// </summary>
        public static int SatRed
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _sat_red_val; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _sat_red_val = value; SaveNewData(); }
        }


        public static int SatYellow
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _sat_yellow_val; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _sat_yellow_val = value; SaveNewData(); }
        }


        public static int SatGreen
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _sat_green_val; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _sat_green_val = value; SaveNewData(); }
        }

        public static int SatCyan
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _sat_cyan_val; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _sat_cyan_val = value; SaveNewData(); }
        }


        public static int SatBlue
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _sat_blue_val; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _sat_blue_val = value; SaveNewData(); }
        }


        public static int SatMagenta
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _sat_magenta_val; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _sat_magenta_val = value; SaveNewData(); }
        }


        /// <summary>
        /// Stored under id JIG_TICKNESS. The switch in ReadOptions compares ids case-sensitively,
        /// so the id in the file must match that exact text.
        /// </summary>
        public static int JigRemovalTickness
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { Read(); return _jigREmovalTickness; }
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set { Read(); _jigREmovalTickness = value; SaveNewData(); }
        }


        /// <summary>
        /// Built once, when the class is initialized, by appending the file name to
        /// TpaIni.GetDirSystem() with no separator added. Read uses this field, while SaveNewData
        /// rebuilds the same path itself. Reassigning this public field therefore changes where
        /// Read looks but not where saves go.
        /// </summary>
        public static string PATH_OPTIONS_FILE = TpaIni.GetDirSystem() + "TimOptions.txt";
        /// <summary>
        /// Within this class the defaults file is written only by Read, and only when it is missing
        /// at the first load; later changes to the default arrays are not saved here.
        /// </summary>
        public static string PATH_DEFAULT_FILE = TpaIni.GetDirSystem() + "TimDefaults.txt";

        public static System.Text.Encoding FileEncoding = System.Text.Encoding.UTF8;

        /// <summary>
        /// Set by Read once both files are handled. While it is false, every accessor that calls
        /// Read attempts the whole load again. That includes the accesses after a load that threw
        /// partway.
        /// </summary>
        static bool _readed = false;





        /// <summary>
        /// Initializer 50 is the value MinLineToPaint has at every start, since the options file
        /// does not carry it.
        /// </summary>
        static double _minLineToPaint = 50;
        static string _debugCompileShape = TpaIni.GetDirTmp() + "shape_paint.bmp";
       /// <summary>
       /// Start values of the memory-only E1_ group; each run begins from these zeros and falses.
       /// </summary>
       static double _E1_shapeOverlapValue = 0;
       static double _E1_shapePulseDSpace = 0;
       static double _E1_shapePulseDAngle = 0;

       static bool _E1_fragmentedShapes = false;
       static bool _E1_bAngleShapes = false;
       static bool _E1_pulseShapes = false;
       static bool _E1_speedUpOnAngles = false;
       static double _E1_pulseDelay = 0;
       static double _E1_bAxisStep = 0;       
       /// <summary>
       /// Start values of the memory-only E2_ group, independent of the E1_ fields above.
       /// </summary>
       static double _E2_shapeOverlapValue = 0;
       static double _E2_shapePulseDSpace = 0;
       static double _E2_shapePulseDAngle = 0;

       static bool _E2_fragmentedShapes = false;
       static bool _E2_bAngleShapes = false;
       static bool _E2_pulseShapes = false;
       static bool _E2_speedUpOnAngles = false;
       static double _E2_pulseDelay = 0;
       static double _E2_bAxisStep = 0;


       /// <summary>
       /// No initializer, so it starts false; Read replaces it with TpaIni.GetDebug() at the first
       /// load.
       /// </summary>
       static bool _debugEnabled;
       /// <summary>
       /// Start values of the persisted settings. When no options file exists at the first load,
       /// WriteOptions writes these into the new file. They also stay in effect for any id the file
       /// lacks.
       /// </summary>
       static bool _ovenPresence = false;
       static bool _cameraSystem = false;
       static bool _doorsEnabled = false;
       static bool _windowsEnabled = false;
       static bool _spareEnabled = false;
       static bool _boxEnabled = false;
       static bool _shapeEnabled = false;
       static bool _rotaryLoading = false;
       static bool _conveyorLoading = false;
       static string _lastCameraSettings = String.Empty;
       static int _cameraParamNumber = 0;
       static int _A_FFGridX = 0;
       static int _A_FFGridY = 0;
       static int _B_FFGridX = 0;
       static int _B_FFGridY = 0;
       static bool _shadowRemoving = false;
       static double _brightnessForShadow = 0;
       static int _simulOfsX = 0;
       static int _simulOfsY = 0;
       static int _simulOfsXFlip = 0;
       static int _simulOfsYFlip = 0;
       static double _surfMinEmpty = 0;
       static double _surfMinLine = 0;
       static string _lastHomePage = String.Empty;
       static double _minFragmentedLine = 0;
       static bool _jigRemoval = false;
       static bool _colorJigRemoval = false;
       static int _sat_red_val = 0;
       static int _sat_yellow_val = 0;
       static int _sat_green_val = 0;
       static int _sat_cyan_val = 0;
       static int _sat_blue_val = 0;
       static int _sat_magenta_val = 0;
       static int _jigREmovalTickness = 0;

       /// <summary>
       /// Backs the memory-only ExecutePointsConversion property.
       /// </summary>
       static bool _executePointConversion = false;

        /// <summary>
        /// Writes one options entry as `&lt;data id="index"&gt;value&lt;/data&gt;`, the shape
        /// ReadOptions looks for. It must be called between the varlist start and end elements, and
        /// the value text is escaped by the writer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private static void XmlFileWriter(XmlWriter writer, string index, string value)
        {
            writer.WriteStartElement("data");
            writer.WriteAttributeString("id", index);
            writer.WriteValue(value);
            writer.WriteEndElement();

        }

        /// <summary>
        /// Rewrites the entire options file from the current fields, not just the value that
        /// changed. The path is rebuilt from TpaIni.GetDirSystem() instead of being read from
        /// PATH_OPTIONS_FILE.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        static void SaveNewData()
        {
            WriteOptions(TpaIni.GetDirSystem() + "TimOptions.txt");
        }

        /// <summary>
        /// One-time lazy load shared by every persisted accessor; once it has finished, later calls
        /// return at the first check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        static void Read()
        {

            if (_readed == false)
            {
                // A missing options file is created from the current fields. At this point those
                // are still the initializers, so a first-run file holds False, 0 and empty text.
                if (System.IO.File.Exists(PATH_OPTIONS_FILE))
                { ReadOptions(PATH_OPTIONS_FILE); }
                else
                { WriteOptions(PATH_OPTIONS_FILE); }

                // The defaults file is handled the same way. When it is missing, WriteDefault
                // writes the twelve arrays, which are all zeros unless other code has filled them
                // before the first load.
                if (File.Exists(PATH_DEFAULT_FILE))
                { ReadDefault(PATH_DEFAULT_FILE); }
                else
                { WriteDefault(PATH_DEFAULT_FILE); }

                // The flag must be set before the next line, because the DebugEnabled setter calls
                // Read again; with the flag still false, that nested call would restart the load
                // and recurse without end. If ReadOptions or ReadDefault throws, this line is not
                // reached, and the next access retries the load.
                _readed = true;

                // Assigning through the property rather than the field also calls SaveNewData, so
                // every first load ends by rewriting the options file.
                DebugEnabled = TpaIni.GetDebug();
            }
        }



        /// <summary>
        /// Creates the shared reader and writer settings on the first call only. The check parses
        /// as (readSett is null) == false, so it returns once readSett exists. IgnoreWhitespace
        /// matters because the writer indents its output. Without it, the parse loops would meet
        /// whitespace nodes between elements, and their Element-only conditions would end early.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private static void Init()
        {
            if (readSett is null == false) return;

            readSett = new XmlReaderSettings();
            writeSett = new XmlWriterSettings();

            readSett.IgnoreWhitespace = true;
            writeSett.Indent = true;
            writeSett.NewLineOnAttributes = false;
        }

        /// <summary>
        /// Twelve arrays of 15 doubles, one per value group E1 to E8 and S9 to S12. ReadDefault
        /// fills them and WriteDefault writes them. WriteDefault saves only indexes 0 to 13,
        /// because DefaultValues has 14 names.
        /// </summary>
        public static double[] E1_Default = new double[15];
        public static double[] E2_Default = new double[15];
        public static double[] E3_Default = new double[15];
        public static double[] E4_Default = new double[15];
        public static double[] E5_Default = new double[15];
        public static double[] E6_Default = new double[15];
        public static double[] E7_Default = new double[15];
        public static double[] E8_Default = new double[15];
        public static double[] S9_Default = new double[15];
        public static double[] S10_Default = new double[15];
        public static double[] S11_Default = new double[15];
        public static double[] S12_Default = new double[15];

        /// <summary>
        /// Shared by every read and write method; stays null until Init runs.
        /// </summary>
        static XmlReaderSettings readSett = null;
        static XmlWriterSettings writeSett = null;

        /// <summary>
        /// Element names for the entries of each value group in index order, so DefaultValue01
        /// holds index 0. On reading, these names are not checked: ReadValuesForDefault fills slots
        /// by position.
        /// </summary>
        static string[] DefaultValues = new string[]
        {
            "DefaultValue01", "DefaultValue02", "DefaultValue03", "DefaultValue04",
            "DefaultValue05", "DefaultValue06", "DefaultValue07", "DefaultValue08",
            "DefaultValue09", "DefaultValue10", "DefaultValue11", "DefaultValue12",
            "DefaultValue13", "DefaultValue14"
        };
        /// <summary>
        /// Called with the reader inside a `&lt;value&gt;` group. It copies each text node into
        /// defContainer at the next index, starting from 0, until the group's end tag. For example,
        /// a group whose texts are 1.5 and 2 sets slot 0 to 1.5 and slot 1 to 2 and leaves the
        /// other slots untouched. More than 15 texts would run past the array and throw
        /// IndexOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadValuesForDefault(XmlReader reader, double[] defContainer)
        {
            int i = 0;
            while (reader.Read())
            {
                
                // Look for the end tag.
                if (reader.NodeType == XmlNodeType.EndElement
                    && reader.Name=="value")
                {
                    // Leaving here puts the reader on `</value>`, whose empty Value tells
                    // ReadDefault not to make an extra Read before moving to the next group.
                    break;
                }
                else if (reader.NodeType == XmlNodeType.Text)
                {
                    // XmlConvert reads the number in the invariant form that WriteDefault writes.
                    defContainer[i] = XmlConvert.ToDouble(reader.Value);

                    // Only text nodes advance the index, so the DefaultValueNN element names
                    // around them never shift the positions.
                    i++;


                }
            }

            // The following statement must be there to reset the reader
            // back to the Element node type.
            reader.MoveToElement();

        }

        /// <summary>
        /// Parses a `&lt;values&gt;` root holding `&lt;value id="..."&gt;` groups and fills the
        /// array that matches each id. It returns true whenever it finishes. Malformed XML or
        /// numbers come out as exceptions after the finally block has closed the reader.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ReadDefault(string fileDefault)
        {
            string currE = "";
            Init();

            // XmlReader.Create runs before the try, so a file that cannot be opened throws from
            // here with no reader to close.
            XmlReader reader = XmlReader.Create(fileDefault, readSett);

            try
            {
                while (reader.Read())
                {
                    // Only detect start elements.
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        // Get element name and switch on it.
                        if (reader.Name == "values")
                        {

                            reader.MoveToElement();
                            // search in the document
                            while (reader.Read() && reader.NodeType == XmlNodeType.Element && reader.Name == "value")
                            {

                                if (reader.HasAttributes)
                                {
                                    // Scans the attributes until it finds id, leaving the reader
                                    // positioned on that attribute.
                                    while (reader.MoveToNextAttribute())
                                    {
                                        if (reader.Name == "id")
                                        {
                                            currE = reader.Value;
                                            break;
                                        }
                                    }

                                    // From the attribute, Read moves past the start tag to the
                                    // group's first child, the DefaultValue01 element.
                                    // ReadValuesForDefault starts reading from there.
                                    reader.Read();

                                    //after this read __reader.Value has the current value ----------
                                    switch(currE)
                                    {
                                        case "E1":
                                            {ReadValuesForDefault(reader, E1_Default);}break;

                                        case "E2":
                                            {ReadValuesForDefault(reader, E2_Default);}break;

                                        case "E3":
                                            {ReadValuesForDefault(reader, E3_Default);}break;

                                        case "E4":
                                            {ReadValuesForDefault(reader, E4_Default);}break;

                                        case "E5":
                                            {ReadValuesForDefault(reader, E5_Default);}break;

                                        case "E6":
                                            {ReadValuesForDefault(reader, E6_Default);}break;

                                       case "E7":
                                            {ReadValuesForDefault(reader, E7_Default);}break;

                                       case "E8":
                                            {ReadValuesForDefault(reader, E8_Default);}break;

                                       case "S9":
                                            {ReadValuesForDefault(reader, S9_Default);}break;

                                       case "S10":
                                            {ReadValuesForDefault(reader, S10_Default);}break;

                                       case "S11":
                                            {ReadValuesForDefault(reader, S11_Default);}break;

                                       case "S12":
                                            {ReadValuesForDefault(reader, S12_Default);}break;

                                    }


                                }

                                // After a known group the reader is on `</value>`, whose Value is
                                // empty, so no extra Read is made and the loop's own Read reaches
                                // the next `<value>`.
                                if (reader.Value != "")
                                    reader.Read();


                            }

                            reader.MoveToElement();
                        }
                    }
                }
            }
            finally
            {
                // Runs whether parsing succeeded or threw, so the file is not left open.
                reader.Close();
            }

            return true;
        }

        /// <summary>
        /// Parses the `&lt;varlist&gt;` of `&lt;data id&gt;` entries that WriteOptions writes. Each
        /// value is assigned straight into its field rather than through the property setters, so
        /// loading never triggers a save. Entries with an id it does not know are skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ReadOptions(string fileOptions)
        {
            string currE = "";
            Init();

            // Like ReadDefault, the reader is created before the try, so a file that cannot be
            // opened throws here directly.
            XmlReader reader = XmlReader.Create(fileOptions, readSett);

            try
            {
                while (reader.Read())
                {
                    // Only detect start elements.
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        // Get element name and switch on it.
                        if (reader.Name == "varlist")
                        {

                            reader.MoveToElement();
                            // search in the document
                            while (reader.Read() && reader.NodeType == XmlNodeType.Element && reader.Name == "data")
                            {

                                if (reader.HasAttributes)
                                {
                                    // Stops on the id attribute, which is where the following Read
                                    // starts from.
                                    while (reader.MoveToNextAttribute())
                                    {
                                        if (reader.Name == "id")
                                        {
                                            currE = reader.Value;
                                            break;
                                        }
                                    }

                                    // Moves from the id attribute to the element's text node. For
                                    // `<data id="DoorsEnabled">True</data>`, reader.Value below is
                                    // then True.
                                    reader.Read();

                                    //dopo il reader.Read() reader.Value contiene il valore corrente-----
                                    switch (currE)
                                    {
                                        
                                        // Boolean.Parse ignores case and surrounding white space,
                                        // so True, true and TRUE all load as true; any other text
                                        // throws FormatException.
                                        case "RotaryLoading":
                                            {                                                _rotaryLoading = System.Boolean.Parse(reader.Value);                                                
                                            } break;

                                        case "ConveyorLoading":
                                            {
                                                _conveyorLoading = System.Boolean.Parse(reader.Value);
                                            } break;

                                        case "DoorsEnabled":
                                            {
                                                _doorsEnabled = System.Boolean.Parse(reader.Value);
                                            } break;

                                        case "WindowsEnabled":
                                            {
                                                _windowsEnabled = System.Boolean.Parse(reader.Value);
                                            } break;

                                        case "SpareEnabled":
                                            {
                                                _spareEnabled = System.Boolean.Parse(reader.Value);
                                            } break;

                                        case "BoxEnabled":
                                            {
                                                _boxEnabled = System.Boolean.Parse(reader.Value);
                                            } break;

                                        case "ShapeEnabled":
                                            {
                                                _shapeEnabled = System.Boolean.Parse(reader.Value);
                                            } break;

                                        case "PRESENCE_OVEN":
                                            {
                                                _ovenPresence = System.Boolean.Parse(reader.Value);
                                            } break;

                                        case "CAMERA_SYSTEM":
                                            {
                                                _cameraSystem = System.Boolean.Parse(reader.Value);
                                            } break;

                                        // Copied as raw text with no parsing, so any string
                                        // round-trips.
                                        case "LAST_PARAM_TYPE":
                                            {
                                                _lastCameraSettings = reader.Value;
                                            } break;
                                        // Int32.Parse here and int.Parse further down are the same
                                        // call; both accept only whole numbers in the current
                                        // culture.
                                        case "CAMERA_PARM_NUM":
                                            {
                                                _cameraParamNumber = System.Int32.Parse(reader.Value);
                                            } break;
                                        case "FF_GridX_A":
                                            {
                                                _A_FFGridX = System.Int32.Parse(reader.Value);
                                            } break;
                                        case "FF_GridY_A":
                                            {
                                                _A_FFGridY = System.Int32.Parse(reader.Value);
                                            } break;
                                        
                                        case "FF_GridX_B":
                                            {
                                                _B_FFGridX = System.Int32.Parse(reader.Value);
                                            } break;
                                        case "FF_GridY_B":
                                            {
                                                _B_FFGridY = System.Int32.Parse(reader.Value);
                                            }
                                            break;

                                        case "FF_SHADOW_ON": { _shadowRemoving = bool.Parse(reader.Value); } break;
                                        // double.Parse uses the current culture, matching the
                                        // ToString call that WriteOptions uses for this entry.
                                        case "FF_MAXIMUM_BRIGHTNESS": { _brightnessForShadow = double.Parse(reader.Value); } break;

                                        case "SIMULATION_XOFS": { _simulOfsX = int.Parse(reader.Value); } break;
                                        case "SIMULATION_YOFS": { _simulOfsY = int.Parse(reader.Value); } break;
                                        case "SIMULATION_XOFSFLIP": { _simulOfsXFlip = int.Parse(reader.Value); } break;
                                        case "SIMULATION_YOFSFLIP": { _simulOfsYFlip = int.Parse(reader.Value); } break;

                                        // Raw text like LAST_PARAM_TYPE; no parsing can fail here.
                                        case "LAST_HOME_PAGE": { _lastHomePage = reader.Value; } break;

                                        case "MIN_FRAGMENTED_LINE": { _minFragmentedLine = double.Parse(reader.Value); } break;

                                        case "JIG_ON": { _jigRemoval = bool.Parse(reader.Value); } break;

                                        case "JIG_ONCOLORS": { _colorJigRemoval = bool.Parse(reader.Value); } break;

                                        case "JIG_SATRED": { _sat_red_val = int.Parse(reader.Value); } break;

                                        case "JIG_SATYELLOW": { _sat_yellow_val = int.Parse(reader.Value); } break;

                                        case "JIG_SATGREEN": { _sat_green_val = int.Parse(reader.Value); } break;

                                        case "JIG_SATCYAN": { _sat_cyan_val = int.Parse(reader.Value); } break;

                                        case "JIG_SATBLUE": { _sat_blue_val = int.Parse(reader.Value); } break;

                                        case "JIG_SATMAGENTA": { _sat_magenta_val = int.Parse(reader.Value); } break;
                                        // Last id in the switch; a new persisted setting needs a
                                        // case here and a matching XmlFileWriter call in
                                        // WriteOptions, with identical id text.
                                        case "JIG_TICKNESS": { _jigREmovalTickness = int.Parse(reader.Value); } break;
                                       


                                    }


                                }

                                // On a text node Value is non-empty, so this Read steps onto
                                // `</data>` and the loop's Read reaches the next `<data>`. When
                                // the reader is already on an end tag, its empty Value skips this
                                // extra step.
                                if (reader.Value != "")
                                    reader.Read();


                            }

                            reader.MoveToElement();
                        }
                    }
                }
            }
            finally
            {
                // Always releases the file, including when a Parse call above threw.
                reader.Close();
            }

            return true;
        }

        /// <summary>
        /// Creates or overwrites the options file and writes every persisted field as a
        /// `&lt;data&gt;` entry under `&lt;varlist&gt;`. Fields not listed below, such as
        /// _debugEnabled, _minLineToPaint and _debugCompileShape, are not stored. It returns true
        /// or throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static bool WriteOptions(string fileOptions)
        {
            // Init must run first. With writeSett still null, XmlWriter.Create would use default
            // settings and produce unindented output.
            Init();
            XmlWriter writer = null;

            try
            {
                // Creating the writer on a path replaces the file's previous content, so the old
                // options are gone once this call succeeds.
                writer = XmlWriter.Create(fileOptions, writeSett);

                // Start the XmlDocument.
                writer.WriteStartDocument();

                // write the root element
                writer.WriteStartElement("varlist");

                // bool.ToString writes True or False, which Boolean.Parse in ReadOptions reads
                // back.
                XmlFileWriter(writer, "RotaryLoading", _rotaryLoading.ToString());
                XmlFileWriter(writer, "ConveyorLoading", _conveyorLoading.ToString());

                XmlFileWriter(writer, "DoorsEnabled", _doorsEnabled.ToString());
                XmlFileWriter(writer, "WindowsEnabled", _windowsEnabled.ToString());
                XmlFileWriter(writer, "SpareEnabled", _spareEnabled.ToString());
                XmlFileWriter(writer, "BoxEnabled", _boxEnabled.ToString());
                XmlFileWriter(writer, "ShapeEnabled", _shapeEnabled.ToString());
              
                XmlFileWriter(writer, "PRESENCE_OVEN", _ovenPresence.ToString());


                XmlFileWriter(writer, "CAMERA_SYSTEM", _cameraSystem.ToString());
                // ToString returns the same text for a string. With a null field this line throws
                // NullReferenceException, which the catch below wraps.
                XmlFileWriter(writer, "LAST_PARAM_TYPE", _lastCameraSettings.ToString());
                // int.ToString uses the current culture, the same culture that int.Parse reads
                // back with.
                XmlFileWriter(writer, "CAMERA_PARM_NUM", _cameraParamNumber.ToString());

                XmlFileWriter(writer, "FF_GridX_A", _A_FFGridX.ToString());
                XmlFileWriter(writer, "FF_GridY_A", _A_FFGridY.ToString());
                XmlFileWriter(writer, "FF_GridX_B", _B_FFGridX.ToString());
                XmlFileWriter(writer, "FF_GridY_B", _B_FFGridY.ToString());
                XmlFileWriter(writer, "FF_SHADOW_ON", _shadowRemoving.ToString());
                // Written with the current culture's decimal separator, matching the double.Parse
                // call in ReadOptions.
                XmlFileWriter(writer, "FF_MAXIMUM_BRIGHTNESS", _brightnessForShadow.ToString());

                XmlFileWriter(writer, "SIMULATION_XOFS", _simulOfsX.ToString());
                XmlFileWriter(writer, "SIMULATION_YOFS", _simulOfsY.ToString());
                XmlFileWriter(writer, "SIMULATION_XOFSFLIP", _simulOfsXFlip.ToString());
                XmlFileWriter(writer, "SIMULATION_YOFSFLIP", _simulOfsYFlip.ToString());

                // Passed without ToString; XmlFileWriter writes it as escaped text.
                XmlFileWriter(writer, "LAST_HOME_PAGE", _lastHomePage);
                XmlFileWriter(writer, "MIN_FRAGMENTED_LINE", _minFragmentedLine.ToString());

                XmlFileWriter(writer, "JIG_ON", _jigRemoval.ToString());
                XmlFileWriter(writer, "JIG_ONCOLORS", _colorJigRemoval.ToString());
                XmlFileWriter(writer, "JIG_SATRED", _sat_red_val.ToString());
                XmlFileWriter(writer, "JIG_SATYELLOW", _sat_yellow_val.ToString());
                XmlFileWriter(writer, "JIG_SATGREEN", _sat_green_val.ToString());
                XmlFileWriter(writer, "JIG_SATCYAN", _sat_cyan_val.ToString());
                XmlFileWriter(writer, "JIG_SATBLUE", _sat_blue_val.ToString());
                XmlFileWriter(writer, "JIG_SATMAGENTA", _sat_magenta_val.ToString());
                // Last entry; WriteOptions and ReadOptions must list the same ids for a value to
                // round-trip.
                XmlFileWriter(writer, "JIG_TICKNESS", _jigREmovalTickness.ToString());


                
                

                // End the file.
                writer.WriteEndElement();



                // End the XmlDocument.
                writer.WriteEndDocument();


                // Returned only when the whole document has been written; the finally block still
                // flushes and closes afterwards.
                return true;

            }
            catch (Exception err)
            {
                // Any failure is rethrown as a plain Exception whose message joins the path and
                // the original message with @. The original exception object and its stack trace
                // are not attached.
                throw new Exception("Error inside WriteOptions " + fileOptions + "@" + err.Message);
            }
            finally
            {
                // Runs on success and on failure. After a failure the file, already emptied by
                // Create, holds at most what was written before the error.
                if (writer != null)
                {
                    writer.Flush();
                    writer.Close();
                }
            }


        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static bool WriteDefault(string fileDefault)
        {
           
            // Same precondition as in WriteOptions: the shared writer settings must exist before
            // the writer is created.
            Init();
            XmlWriter writer = null;

            try
            {
                writer = XmlWriter.Create(fileDefault, writeSett);

                // Start the XmlDocument.
                writer.WriteStartDocument();

                // write the root element
                writer.WriteStartElement("values");


                // Each group is opened, filled and closed in turn. The arrays are public fields
                // and can be replaced, and one with fewer than 14 elements would make its loop
                // throw IndexOutOfRangeException.
                writer.WriteStartElement("value");
                writer.WriteAttributeString("id", "E1");

                // Writes indexes 0 to 13 only, so index 14 of each 15-slot array is never saved.
                for (int i = 0; i < DefaultValues.Length; ++i)
                {
                    writer.WriteStartElement(DefaultValues[i]);
                    writer.WriteValue((double)E1_Default[i]);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();



                // Same layout for E2; ReadDefault finds each group by this id text, which must
                // match its switch case exactly.
                writer.WriteStartElement("value");
                writer.WriteAttributeString("id", "E2");

                for (int i = 0; i < DefaultValues.Length; ++i)
                {
                    writer.WriteStartElement(DefaultValues[i]);
                    writer.WriteValue((double)E2_Default[i]);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();


                writer.WriteStartElement("value");
                writer.WriteAttributeString("id", "E3");

                for (int i = 0; i < DefaultValues.Length; ++i)
                {
                    writer.WriteStartElement(DefaultValues[i]);
                    writer.WriteValue((double)E3_Default[i]);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();


                writer.WriteStartElement("value");
                writer.WriteAttributeString("id", "E4");

                for (int i = 0; i < DefaultValues.Length; ++i)
                {
                    writer.WriteStartElement(DefaultValues[i]);
                    writer.WriteValue((double)E4_Default[i]);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();


                // E5 to E8 repeat the same 14-entry layout with their own arrays.
                writer.WriteStartElement("value");
                writer.WriteAttributeString("id", "E5");

                for (int i = 0; i < DefaultValues.Length; ++i)
                {
                    writer.WriteStartElement(DefaultValues[i]);
                    writer.WriteValue((double)E5_Default[i]);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();


                writer.WriteStartElement("value");
                writer.WriteAttributeString("id", "E6");

                for (int i = 0; i < DefaultValues.Length; ++i)
                {
                    writer.WriteStartElement(DefaultValues[i]);
                    writer.WriteValue((double)E6_Default[i]);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();


                writer.WriteStartElement("value");
                writer.WriteAttributeString("id", "E7");

                for (int i = 0; i < DefaultValues.Length; ++i)
                {
                    writer.WriteStartElement(DefaultValues[i]);
                    writer.WriteValue((double)E7_Default[i]);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                writer.WriteStartElement("value");
                writer.WriteAttributeString("id", "E8");

                for (int i = 0; i < DefaultValues.Length; ++i)
                {
                    writer.WriteStartElement(DefaultValues[i]);
                    writer.WriteValue((double)E8_Default[i]);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                // The S9 to S12 groups follow the E groups with the same 14-entry layout;
                // ReadDefault accepts groups in any order.
                writer.WriteStartElement("value");
                writer.WriteAttributeString("id", "S9");

                for (int i = 0; i < DefaultValues.Length; ++i)
                {
                    writer.WriteStartElement(DefaultValues[i]);
                    writer.WriteValue((double)S9_Default[i]);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                writer.WriteStartElement("value");
                writer.WriteAttributeString("id", "S10");

                for (int i = 0; i < DefaultValues.Length; ++i)
                {
                    writer.WriteStartElement(DefaultValues[i]);
                    writer.WriteValue((double)S10_Default[i]);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                writer.WriteStartElement("value");
                writer.WriteAttributeString("id", "S11");

                for (int i = 0; i < DefaultValues.Length; ++i)
                {
                    writer.WriteStartElement(DefaultValues[i]);
                    writer.WriteValue((double)S11_Default[i]);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();

                writer.WriteStartElement("value");
                writer.WriteAttributeString("id", "S12");

                for (int i = 0; i < DefaultValues.Length; ++i)
                {
                    writer.WriteStartElement(DefaultValues[i]);
                    writer.WriteValue((double)S12_Default[i]);
                    writer.WriteEndElement();
                }

                // Closes the S12 group; the next WriteEndElement closes the `<values>` root.
                writer.WriteEndElement();

                // End the file.
                writer.WriteEndElement();


                // End the XmlDocument.
                writer.WriteEndDocument();


                // Returned only after the root and document have been closed.
                return true;

            }
            catch (Exception err)
            {
                // Wraps failures as WriteOptions does, with the defaults path in the message and
                // the original exception not attached.
                throw new Exception("Error inside WriteOptions " + fileDefault + "@" + err.Message);
            }
            finally
            {
                // As in WriteOptions, flush and close run on both paths, so the file handle is
                // released even after an error.
                if (writer != null)
                {
                    writer.Flush();
                    writer.Close();
                }
            }


        }
    }
}
