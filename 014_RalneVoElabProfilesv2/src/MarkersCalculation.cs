/*
 * Fits a shift and a rotation that carry programmed marker positions onto measured ones, driven
 * through string commands. A caller starts a list with START_MARKER_LIST, adds each marker as four
 * semicolon-separated numbers with ADD_MARKER, runs COMPILE, then reads the X offset, Y offset and
 * angle back as formatted strings through ReceiveInfo. COMPILE averages the turn between the real
 * and programmed directions over every pair of markers. It then rotates the first programmed
 * marker about a fixed piece origin by that angle and takes the remaining gap to its real position
 * as the offset. The results live in instance fields shared by the two public methods, so reads
 * reflect the last COMPILE. A second route pairs a programmed point with the first real point by
 * matching sequences of distances between consecutive points.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;

using RalneVo.PrinefenMath;


namespace RalneVo.ElabProfiles.v2
{
    // ---------------------------------------------------------------------------
    //  Struttura per la gestione di fori
    // ---------------------------------------------------------------------------
    internal struct MarkerStruct
    {
        # region Private Fields
        /// <summary>
        /// Holds one marker as a measured (real) position and an intended (programmed) position.
        /// </summary>
        private double _XProgrammed;
        private double _YProgrammed;
        private double _XReal;
        private double _YReal;
        # endregion Private Fields

        # region Internal Properties
        internal double XProgrammed
        {
            get { return _XProgrammed; }
            set { _XProgrammed = value; }
        }

        internal double YProgrammed
        {
            get { return _YProgrammed; }
            set { _YProgrammed = value; }
        }

        internal double XReal
        {
            get { return _XReal; }
            set { _XReal = value; }
        }

        internal double YReal
        {
            get { return _YReal; }
            set { _YReal = value; }
        }
        # endregion Internal Properties

        # region Internal Constructors
        /// <summary>
        /// Arguments run real X, real Y, then programmed X, programmed Y, which is also the field
        /// order ADD_MARKER text must follow.
        /// </summary>
        internal MarkerStruct(double xReal, double yReal, double xProgrammed, double yProgrammed)
        {
            _XReal = xReal;
            _YReal = yReal;
            _XProgrammed = xProgrammed;
            _YProgrammed = yProgrammed;
        }
        # endregion Internal Constructors
    }//MarkerStruct




    /// <summary>
    /// Exposed to COM with a dual class interface, so outside callers drive it through the two
    /// string-command methods.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class MarkersCalculation
    {
        /// <summary>
        /// Two gap lengths count as equal when they differ by less than this, in the same units as
        /// the coordinates.
        /// </summary>
        private const double _APPROX_FACTOR = 0.01;
        /// <summary>
        /// Pivot about which COMPILE rotates the first programmed marker; the offset is measured
        /// after that rotation, so changing these changes the reported offset.
        /// </summary>
        private const double _X_PROG_PIECE_ORIGIN = -100;
        private const double _Y_PROG_PIECE_ORIGIN = -50;

        # region Constants
        /// <summary>
        /// Commands are compared after ToUpperInvariant, so these names must stay upper case;
        /// SendInfo ignores any other command.
        /// </summary>
        private const string CMD_START_MARKER_LIST = "START_MARKER_LIST";
        private const string CMD_ADD_MARKER = "ADD_MARKER";
        private const string CMD_COMPILE = "COMPILE";

        /// <summary>
        /// Read commands; any other name makes ReceiveInfo return zero in FORMAT.
        /// </summary>
        private const string CMD_GET_OFFSET_X = "GET_OFFSET_X";
        private const string CMD_GET_OFFSET_Y = "GET_OFFSET_Y";
        private const string CMD_GET_ALFA_ANGLE = "GET_ALFA_ANGLE";

        /// <summary>
        /// Four decimal places; ToString(string) uses the current culture, so the decimal separator
        /// follows the host settings.
        /// </summary>
        private const string FORMAT = "0.0000";

       # endregion Constants

        # region Private fields
        /// <summary>
        /// Null until START_MARKER_LIST. ADD_MARKER before that fails inside its try block and adds
        /// nothing, and COMPILE before that fails and zeroes the results.
        /// </summary>
        List<MarkerStruct> _Markers;

        /// <summary>
        /// Results of the last COMPILE, zero on a new instance and after a failed COMPILE;
        /// _Alfa_Rotation is in radians and is turned into degrees only when read.
        /// </summary>
        double _XOffset;
        double _YOffset;
        double _Alfa_Rotation;
        # endregion Private fields

        # region Public Constructors

        public MarkersCalculation()
        {

        }

        ~MarkersCalculation()
        {
        }
        # endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// The bool results of the helpers are dropped, so a caller learns of a rejected marker or
        /// a failed compile only through the values read back.
        /// </summary>
        public void SendInfo(string cmd, string value)
        {
            switch (cmd.ToUpperInvariant())
            {
                # region START_MARKER_LIST
                case CMD_START_MARKER_LIST:
                    // Starts a fresh list and discards earlier markers; earlier results stay
                    // readable until the next COMPILE.
                    _Markers = new List<MarkerStruct>();
                    break;
                # endregion START_MARKER_LIST

                # region ADD_MARKER
                case CMD_ADD_MARKER:
                    Add_Marker_To_List(value);
                    break;
                # endregion ADD_MARKER

                # region COMPILE
                case CMD_COMPILE:
                    // Recomputes all three results from the markers added since the last
                    // START_MARKER_LIST.
                    Calculate_SortedMarkers(value);
                    break;
                # endregion COMPILE
            }
        }

        public string ReceiveInfo(string cmd)
        {
            switch (cmd.ToUpperInvariant())
            {
                case CMD_GET_OFFSET_X:
                    return _XOffset.ToString(FORMAT);

                case CMD_GET_OFFSET_Y:
                    return _YOffset.ToString(FORMAT);

                case CMD_GET_ALFA_ANGLE:
                    // Radians to degrees, e.g. π/2 gives 90.0000.
                    double rotAlpha = _Alfa_Rotation * 180 / Math.PI;
                    return rotAlpha.ToString(FORMAT);

            }
            return 0.0.ToString(FORMAT);
        }
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Expects exactly four non-empty fields after splitting on ';', e.g. "12.5;3;10;0" gives
        /// real (12.5, 3) and programmed (10, 0). Empty fields are dropped before counting, so
        /// "12.5;;3;10;0" is accepted too. Parsing follows the current culture, and a field that
        /// does not parse lands in the catch, which returns false without adding.
        /// </summary>
        private bool Add_Marker_To_List(string markerInfo)
        {
            string[] parameters;
            try
            {
                parameters = markerInfo.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                if (parameters.Length != 4)
                    return false;

                _Markers.Add(new MarkerStruct(double.Parse(parameters[0]), double.Parse(parameters[1]), double.Parse(parameters[2]), double.Parse(parameters[3])));

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// With one marker, the offset is the plain real-minus-programmed difference and no
        /// rotation is assumed. With no markers, _Markers[0] throws and the catch resets all
        /// results to zero.
        /// </summary>
        private bool Calculate_SortedMarkers(string deformation)
        {
            double scaleFactor;
            try
            {
                scaleFactor = 1.0;

                if (_Markers.Count == 1)
                {
                    _XOffset = _Markers[0].XReal - _Markers[0].XProgrammed;
                    _YOffset = _Markers[0].YReal - _Markers[0].YProgrammed;
                    _Alfa_Rotation = 0;
                    scaleFactor = 1;
                }
                else
                {
                    Point2D offsetPoint = new Point2D((_Markers[0].XReal - _Markers[0].XProgrammed) / scaleFactor, (_Markers[0].YReal - _Markers[0].YProgrammed) / scaleFactor);

                    // One slot per unordered pair: n markers give n(n-1)/2 angles, e.g. 4 markers
                    // give 6.
                    double[] combAngles = new double[CalculateCombinations(_Markers.Count, 2)];

                    int index = 0;

                    // Pairs are taken with i before j, so each angle compares the direction from
                    // the earlier marker to the later one in both the real and the programmed set.
                    for (int i = 0; i < _Markers.Count; i++)
                    {
                        for (int j = i + 1; j < _Markers.Count; j++)
                        {
                            combAngles[index] = CalculateRotationalAngle(_Markers[i], _Markers[j]);
                            index++;
                        }
                    }

                    double calcOffset = 0;

                    foreach (double diff in combAngles)
                    {
                        calcOffset = calcOffset + diff;
                    }

                    // Plain arithmetic mean of the pair angles, in radians; this becomes the
                    // reported rotation.
                    calcOffset = calcOffset / combAngles.Length;

                    _Alfa_Rotation = calcOffset;

                    // Turns the first programmed point counterclockwise by the mean angle about
                    // (-100, -50). Example: programmed (0,0) and (10,0), real (0,0) and (0,10)
                    // give alpha = π/2, the rotated point (-150, 50), and offsets 150 and -50.
                    double calcRealXpos = _X_PROG_PIECE_ORIGIN + ((_Markers[0].XProgrammed - _X_PROG_PIECE_ORIGIN) * Math.Cos(-_Alfa_Rotation) + (_Markers[0].YProgrammed - _Y_PROG_PIECE_ORIGIN) * Math.Sin(-_Alfa_Rotation));
                    double calcRealYpos = _Y_PROG_PIECE_ORIGIN + (-(_Markers[0].XProgrammed - _X_PROG_PIECE_ORIGIN) * Math.Sin(-_Alfa_Rotation) + (_Markers[0].YProgrammed - _Y_PROG_PIECE_ORIGIN) * Math.Cos(-_Alfa_Rotation));

                    // The offset is what remains after rotation; scaleFactor is fixed at 1, so the
                    // division does not change it.
                    _XOffset = (_Markers[0].XReal - calcRealXpos) / scaleFactor;
                    _YOffset = (_Markers[0].YReal - calcRealYpos) / scaleFactor;
                }
                

                return true;
            }
            catch (Exception)
            {
                _XOffset = 0;
                _YOffset = 0;
                _Alfa_Rotation = 0;
                return false;
            }
        }

        /// <summary>
        /// Multiplies number down to 1; 0 and negative input return 1 because the loop does not
        /// run, and results above 12! do not fit in an int.
        /// </summary>
        private int CalculateFactorial(int number)
        {
            int factorial = 1;

            if (number == 1)
                return factorial;

            for (int i = number; i > 0; i--)
            {
                factorial = factorial * i;
            }

            return factorial;
        }

        /// <summary>
        /// Computes n choose k in multiplicative form. Each step stays whole because a product of i
        /// consecutive integers divides by i: n = 4, k = 2 goes 3, then 3*4/2 = 6. n = 1 with k = 2
        /// gives 0. The long running value is cast back to int.
        /// </summary>
        private int CalculateCombinations(int number, int choiches)
        {
            long combinations = 1;
            for (int i = 1; i <= choiches; i++)
                combinations = combinations * (number - choiches + i) / i;
            return (int)combinations;
        }

        /// <summary>
        /// Returns how far the real direction from marker1 to marker2 is turned from the programmed
        /// direction, in radians, positive counterclockwise.
        /// </summary>
        private double CalculateRotationalAngle (MarkerStruct marker1, MarkerStruct marker2)
        {
            double realAngle = Math.Atan2(marker2.YReal - marker1.YReal, marker2.XReal - marker1.XReal);
            double progAngle = Math.Atan2(marker2.YProgrammed - marker1.YProgrammed, marker2.XProgrammed - marker1.XProgrammed);

            // When the two Atan2 results sit on opposite sides of the ±π cut, one is raised by a
            // full turn so both are compared on the same side; the 0.0001 band leaves angles near
            // zero alone.
            if (progAngle > 0.0001 && realAngle < -0.0001)
                realAngle = realAngle + 2 * Math.PI;
            else if (progAngle < -0.0001 && realAngle > 0.0001)
                progAngle = progAngle + 2 * Math.PI;

            // A last wrap keeps the result within half a turn either way, e.g. programmed 170° and
            // real -170° end as +20°, not -340°.
            double diffAngle = realAngle - progAngle;
            if (diffAngle > Math.PI)
                diffAngle = diffAngle - 2 * Math.PI;
            else if (diffAngle < -Math.PI)
                diffAngle = diffAngle + 2 * Math.PI;

            return diffAngle;
        }
        /// <summary>
        /// Calcola lo spostamento per sistemare i riferimenti in posizione reale
        /// </summary>
        private bool Calculate(List<Point2D> realPoints, List<Point2D> programmedPoints, ref double scaleFactor, out Point2D pntOffset, out double rotAlfa)
        {
            // scaleFactor comes in by ref but is reset to 1, and rotAlfa stays 0, so only
            // pntOffset carries a result. This offset is programmed minus real, the opposite sign
            // of COMPILE's offset.
            scaleFactor = 1.0;
            rotAlfa = 0.0;
            pntOffset = new Point2D();

            try
            {
                if (realPoints.Count == 1)
                {
                    pntOffset = new Point2D(programmedPoints[0].X - realPoints[0].X, programmedPoints[0].Y - realPoints[0].Y);
                    rotAlfa = 0;
                    scaleFactor = 1.0;
                }
                else
                {

#region Calcolo arco/i distanza tra 2 punti consecutivi
                    List<double> realPntsDist;
                    if (!CalculateDistancesBetweenConsecutivePoints(realPoints, out realPntsDist))
                        return false;

                    List<double> programmedPntsDist;
                    if (!CalculateDistancesBetweenConsecutivePoints(programmedPoints, out programmedPntsDist))
                        return false;
#endregion Calcolo arco/i distanza tra 2 punti consecutivi

                    Point2D pntProgrammed;
                    int programmedPntIndex;
                    bool positiveProgrammingDirection;
#region Ricerca programmato rispetto primo punto reale
                    // Two points leave one gap, so gap order cannot settle which programmed point
                    // comes first. The first programmed point is kept when the first real point
                    // lies nearer to it than the second real point lies to the second programmed
                    // one; otherwise the second is taken.
                    if (realPntsDist.Count == 1)
                    {
                        Point2D rP0 = realPoints[0];
                        if (rP0.DistanceFromPoint(programmedPoints[0]) < realPoints[1].DistanceFromPoint(programmedPoints[1]))
                        {
                            pntProgrammed = new Point2D(programmedPoints[0].X, programmedPoints[0].Y);
                            programmedPntIndex = 0;
                            positiveProgrammingDirection = true;
                        }
                        else
                        {
                            pntProgrammed = new Point2D(programmedPoints[1].X, programmedPoints[1].Y);
                            programmedPntIndex = 1;
                            positiveProgrammingDirection = false;
                        }
                            
                    }
                    else
                    {
                        // With three or more points, the returned gap index is used directly as
                        // the index of the matching programmed point.
                        if (!FindProgrammedPointReferencedToFirstRealPoint(realPntsDist, programmedPntsDist, out programmedPntIndex, out positiveProgrammingDirection))
                            return false;

                        pntProgrammed = new Point2D(programmedPoints[programmedPntIndex].X, programmedPoints[programmedPntIndex].Y);
                    }
#endregion Ricerca programmato rispetto primo punto reale

                    pntOffset = new Point2D(pntProgrammed.X - realPoints[0].X, pntProgrammed.Y - realPoints[0].Y);
                    
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// n points give n-1 gaps, where gap i-1 lies between points i-1 and i. A null or
        /// single-point list returns false, while an empty list returns true with no gaps.
        /// </summary>
        private bool CalculateDistancesBetweenConsecutivePoints(List<Point2D> pntList, out List<double> distancesList)
        {
            distancesList = new List<double>();

            try
            {
                if (pntList == null || pntList.Count == 1)
                    return false;

                for (int i = 1; i < pntList.Count; i++)
                {
                    distancesList.Add(pntList[i].DistanceFromPoint(pntList[i - 1]));
                }
                return true;
            }
            catch (Exception)
            {

                return false;
            }
        }


        /// <summary>
        /// Looks for the real gap sequence inside the programmed one, treating the programmed one
        /// as a closed loop. It needs at least two real gaps, because realPntsDist[1] is read and a
        /// shorter list ends in the catch with false.
        /// </summary>
        private bool FindProgrammedPointReferencedToFirstRealPoint(List<double> realPntsDist, List<double> programmedPntsDist, out int programmendPntIndex, out bool positiveDirection)
        {
            try
            {
                double rD0 = realPntsDist[0];
                double rD1 = realPntsDist[1];

                int idxP;
                bool found = false;
                for (int i = 0; i < programmedPntsDist.Count; i++)
                {
                    // Only programmed gaps that match the first real gap within _APPROX_FACTOR
                    // start a search.
                    if (Math.Abs(rD0 - programmedPntsDist[i]) < _APPROX_FACTOR)
                    {
                        int j;
                        idxP = i;
                        // Walks forward from gap i, wrapping past the last programmed gap back to
                        // 0, and stops at the first real gap that does not match; found is set by
                        // any single match, not only by a full run.
                        for (j = 0; j < realPntsDist.Count; j++)
                        {
                            if (idxP == programmedPntsDist.Count)
                                idxP = 0;
                            if (Math.Abs(realPntsDist[j] - programmedPntsDist[idxP]) < _APPROX_FACTOR)
                            {
                                idxP++;
                                found = true;
                            }
                            else
                                break;
                        }
                        if (found)
                        {
                            programmendPntIndex = i;
                            positiveDirection = true;
                            return true;
                        }

                        int z;
                        idxP = i;
                        // Same walk, going backwards from gap i and wrapping from -1 to the last
                        // programmed gap.
                        for (z = 0; z < realPntsDist.Count; z++)
                        {
                            if (idxP == -1)
                                idxP = programmedPntsDist.Count - 1;
                            if (Math.Abs(realPntsDist[z] - programmedPntsDist[idxP]) < _APPROX_FACTOR)
                            {
                                idxP--;
                                found = true;
                            }
                            else
                                break;
                        }
                        if (found)
                        {
                            programmendPntIndex = i;
                            positiveDirection = false;
                            return true;
                        }
                    }
                }
                // No starting gap matched, so the method gives index 0 and a negative direction
                // with false.
                programmendPntIndex = 0;
                positiveDirection = false;
                return false;
            }
            catch (Exception)
            {
                programmendPntIndex = 0;
                positiveDirection = false;
                return false;
            }
        }
        #endregion Private Methods
    }
}
