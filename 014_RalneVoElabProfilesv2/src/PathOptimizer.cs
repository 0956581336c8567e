/*
 * Reorders the line and arc toolpath elements of a set of profiles to cut down travel between
 * cuts, and scores the input and the result with a time estimate. LinearPathOptimization first
 * flattens every profile into one element list. LinkAlignedProfiles then groups the elements whose
 * XY chords lie on one line, splits each group into chains of touching, overlapping or nearby
 * elements, and collapses or orders each chain. Starting from a point far beyond the chosen
 * corner, OptimizePath repeatedly takes the group end nearest the current position. It appends
 * that group to the last output profile when the group starts where the last one ended, or when
 * some existing element carries both points; otherwise it opens a new profile.
 * OrderPathFromStartToEndPoint orients each group from its entry point and sets it to its lowest
 * z, and CalculateExecutionTime scores both lists with fixed setup, exit, travel and feed rates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RalneVo.CadGeos.v2;

namespace RalneVo.ElabProfiles.v2
{
    /// <summary>
    /// Holds the two tuning distances and the time figures of the last run between calls; each
    /// LinearPathOptimization call resets both times before working, so one instance can be reused.
    /// </summary>
    public class PathOptimizer
    {
        #region attributes

        /// <summary>
        /// Default for AlignedMaxDistance: collinear elements whose chosen endpoints are closer
        /// than this (plus _EPSILON) in XY are joined by a bridging line in LinkAlignedProfiles.
        /// </summary>
        private const double _ALIGNED_MAX_DISTANCE_DEFAULT = 16;
        /// <summary>
        /// Default for MaxPathLengthIntoWood: OptimizePath only tries to reach the next group along
        /// existing work when the XY gap is shorter than this.
        /// </summary>
        private const double _MAX_PATH_LENGTH_INTO_WOOD_DEFAULT = 200;
        /// <summary>
        /// Tolerance for endpoint contact, point-on-segment tests and x ties in the grouping code;
        /// the other tests in this class use their own literal tolerances of 0.0001, 0.001 and
        /// 0.01.
        /// </summary>
        private const double _EPSILON = 0.00001;

        /// <summary>
        /// Debug log created by the constructor; it receives both time figures and the message of
        /// any exception caught in LinearPathOptimization.
        /// </summary>
        private GestFileDebug _FileDebug;

        /// <summary>
        /// Changed through AlignedMaxDistance and read on every gap test in LinkAlignedProfiles.
        /// </summary>
        private double _alignedMaxDistance = _ALIGNED_MAX_DISTANCE_DEFAULT;
        /// <summary>
        /// Changed through MaxPathLengthIntoWood and read by OptimizePath for each group it places.
        /// </summary>
        private double _maxPathLengthIntoWood = _MAX_PATH_LENGTH_INTO_WOOD_DEFAULT;

        /// <summary>
        /// Score of the optimized result from the last run; stays 0 when the run throws inside the
        /// try block.
        /// </summary>
        private int _executionTime;
        /// <summary>
        /// Score of the input profiles from the last run, computed before any grouping.
        /// </summary>
        private int _originalExecutionTime;

        #endregion attributes

        #region get-set

        /// <summary>
        /// Both time properties are 0 until LinearPathOptimization has run, and they use the units
        /// of CalculateExecutionTime.
        /// </summary>
        public int OriginalExecutionTime
        {
            get { return _originalExecutionTime; }
        }

        public int ExecutionTime
        {
            get { return _executionTime; }
        }

        /// <summary>
        /// No range check, so set it before calling LinearPathOptimization. A value of 0 adds no
        /// bridges, because its threshold of _EPSILON only admits pairs that the contact test has
        /// already taken; a negative value likewise adds none.
        /// </summary>
        public double AlignedMaxDistance
        {
            get { return _alignedMaxDistance; }
            set { _alignedMaxDistance = value; }
        }

        /// <summary>
        /// No range check. With 0 or less, OptimizePath never links across a gap, so every group
        /// that does not start exactly at the current point opens a new output profile.
        /// </summary>
        public double MaxPathLengthIntoWood
        {
            get { return _maxPathLengthIntoWood; }
            set { _maxPathLengthIntoWood = value; }
        }

        #endregion get-set

        #region constructor

        /// <summary>
        /// Each instance creates and opens its own debug log and writes a header line to it before
        /// any optimization; both time figures start at 0.
        /// </summary>
        public PathOptimizer()
        {
            _FileDebug = new GestFileDebug();
            _FileDebug.CreateFile();
            _FileDebug.WriteString("Creazione file debug classe PathOptimizer - Ottimizzazione profili lineari");

            _originalExecutionTime = 0;
            _executionTime = 0;
        }

        #endregion constructor

        #region methods

        /// <summary>
        /// Optimization of profile toolpaths in rectangular geometry slabs
        /// </summary>
        /// <param name="originalProfiles">Profiles toolpaths</param>
        /// <returns>Optimized profiles group</returns>
        public List<SingleProfile> LinearPathOptimization(List<SingleProfile> originalProfiles, Corner corner)
        {
            // Clears the figures of any previous run before this one starts.
            _executionTime = 0;
            _originalExecutionTime = 0;
            CAD_PNT3D currentPos = new CAD_PNT3D();

            // Calcolo tempo esecuzione originale
            _originalExecutionTime = CalculateExecutionTime(originalProfiles);
            // The input is scored before the try block, so an exception while scoring it, such as
            // a null list, reaches the caller instead of producing a null return.
            _FileDebug.WriteString("Execution Time: " + _originalExecutionTime.ToString());

            // Any exception from grouping or ordering, including the element-type and
            // ordering-failure exceptions thrown further down, is logged and turned into a null
            // return.
            try
            {
                // Preparazione variabili
                List<ArrayList> profilesToOptimize = LinkAlignedProfiles(originalProfiles);

                // Punto iniziale
                switch (corner)
                {
                    // The start point lies 10,000,000 units beyond the slab in x and y toward the
                    // chosen corner, so the first search picks the group end nearest that corner;
                    // z is ignored because every search distance is taken in XY. When the geometry
                    // lies far from that point, the first gap exceeds MaxPathLengthIntoWood and
                    // the first group opens a new output profile. The append branches of
                    // OptimizePath depend on such a profile already existing.
                    case Corner.LOWER_LEFT:
                        currentPos = new CAD_PNT3D(-10000000, -10000000, -10000000);
                        break;
                    case Corner.UPPER_LEFT:
                        currentPos = new CAD_PNT3D(-10000000, 10000000, -10000000);
                        break;
                    case Corner.LOWER_RIGHT:
                        currentPos = new CAD_PNT3D(10000000, -10000000, -10000000);
                        break;
                    case Corner.UPPER_RIGHT:
                        currentPos = new CAD_PNT3D(10000000, 10000000, -10000000);
                        break;
                    default:
                        throw new Exception("Angolo di inizio elaborazione profili non definito");
                }

                // Output list: OptimizePath either extends its last profile or adds a new one.
                List<SingleProfile> profilesPathOptimized = new List<SingleProfile>();
                // Each OptimizePath call removes exactly one group and returns the same list. The
                // loop therefore runs once per group, and currentPos carries the exit point of the
                // last placed group into the next search.
                while (profilesToOptimize.Count > 0)
                {
                    profilesToOptimize = OptimizePath(profilesToOptimize, ref currentPos, ref profilesPathOptimized);
                }

                // The result is scored at the same rates as the input, so the two figures can be
                // compared directly; the same value is also printed to the console.
                _executionTime = CalculateExecutionTime(profilesPathOptimized);
                _FileDebug.WriteString("Execution Time: " + _executionTime.ToString());
                Console.WriteLine("Execution Time: " + _executionTime.ToString());

                return profilesPathOptimized;
            }
            catch (Exception Ex)
            {
                // Only the exception message is logged, and the caller gets null and must check
                // for it. _executionTime stays 0 here, while _originalExecutionTime keeps the
                // input score.
                _FileDebug.WriteString("Errore nell'esecuzione del metodo: OptimizeProfiles_RectangularOptimization. " + Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// NB: This algorithm works only using TERRITORIAL_BANDING machine system!!
        /// </summary>
        /// <param name="origList"></param>
        /// <returns></returns>
        private List<ArrayList> LinkAlignedProfiles(List<SingleProfile> origList)
        {
            //New variables
            List<ArrayList> alignedTmpPath = new List<ArrayList>();
            // The elements of all input profiles go into one flat list in input order. Profile
            // boundaries are lost, and continuity is rebuilt from geometry alone.
            ArrayList pathList = new ArrayList();
            int pathCount = 0;

            // Inizializzazione variabili percorsi
            for (int i = 0; i < origList.Count; i++)
            {
                for (int j = 0; j < origList[i].ProfileElements.Count; j++)
                {
                    pathList.Add(origList[i].ProfileElements[j]);
                    ++pathCount;
                }
            }

            // Raggruppamento in lista di percorsi allineati
            ArrayList rightAlignedPath;
            CAD_LINE3D pathFoundCad = new CAD_LINE3D();
            CAD_LINE3D actualPathCad = new CAD_LINE3D();
            // pathCount shrinks as matched elements are removed, so each element either seeds the
            // group at position i or joins the group of an earlier element, never both. Every
            // group starts with element i, even when nothing else matches.
            for (int i = 0; i < pathCount; i++)
            {
                rightAlignedPath = new ArrayList();
                rightAlignedPath.Add(pathList[i]);
                for (int j = i + 1; j < pathCount; j++)
                {
                    // An arc is compared by the chord from its start point to its end point, so an
                    // arc whose chord lies on the line of element i joins that group.
                    if (pathList[j] is CAD_LINE3D)
                    {
                        pathFoundCad = (CAD_LINE3D)pathList[j];
                    }
                    else if (pathList[j] is CAD_ARC3D)
                    {
                        pathFoundCad = new CAD_LINE3D(((CAD_ARC3D)pathList[j]).sp, ((CAD_ARC3D)pathList[j]).ep);
                    }
                    else
                    {
                        throw new Exception("Profiles have to be made of 3DLINE or 3DARC elements");
                    }

                    if (pathList[i] is CAD_LINE3D)
                    {
                        actualPathCad = (CAD_LINE3D)pathList[i];
                    }
                    else if (pathList[i] is CAD_ARC3D)
                    {
                        actualPathCad = new CAD_LINE3D(((CAD_ARC3D)pathList[i]).sp, ((CAD_ARC3D)pathList[i]).ep);
                    }
                    else
                    {
                        throw new Exception("Profiles have to be made of 3DLINE or 3DARC elements");
                    }

                    // actualLine is built from element j and lineFound from element i, both in XY
                    // only. The test compares the a, b and c values of the two CAD_LINE objects
                    // within 0.001 each. When all three agree, the two elements are treated as
                    // lying on the same XY line.
                    CAD_LINE actualLine = new CAD_LINE(new CAD_PNT2D(pathFoundCad.p1.x, pathFoundCad.p1.y), new CAD_PNT2D(pathFoundCad.p2.x, pathFoundCad.p2.y));
                    CAD_LINE lineFound = new CAD_LINE(new CAD_PNT2D(actualPathCad.p1.x, actualPathCad.p1.y), new CAD_PNT2D(actualPathCad.p2.x, actualPathCad.p2.y));
                    if (Math.Abs(actualLine.a - lineFound.a) < 0.001 && Math.Abs(actualLine.b - lineFound.b) < 0.001 && Math.Abs(actualLine.c - lineFound.c) < 0.001)
                    {
                        // Percorsi sono sovrapposti
                        if (!(actualPathCad.p1.PntEQPnt(pathFoundCad.p1, 0.01) && actualPathCad.p2.PntEQPnt(pathFoundCad.p2, 0.01)))
                        {
                            // Percorsi non sono coincidenti
                            rightAlignedPath.Add(pathList[j]);
                        }
                        // Element j leaves pathList whether or not it was added, so an element
                        // whose endpoints match those of i within 0.01 in the same order is
                        // dropped as a duplicate. Decrementing j re-examines the element that slid
                        // into position j, and decrementing pathCount keeps both loops inside the
                        // shortened list.
                        pathList.RemoveAt(j);
                        --j;
                        --pathCount;
                        continue;
                    }
                    else
                    {
                        // Percorsi non sono sovrapposti con direzioni identiche
                        lineFound = new CAD_LINE(new CAD_LINE2D(new CAD_PNT2D(actualPathCad.p2.x, actualPathCad.p2.y), new CAD_PNT2D(actualPathCad.p1.x, actualPathCad.p1.y)));
                        // Second test: lineFound is rebuilt from element i with its endpoints
                        // swapped, through the CAD_LINE2D constructor, so an element j running the
                        // opposite way along the same line can match. The duplicate test then
                        // pairs i.p2 with j.p1 and i.p1 with j.p2.
                        if (Math.Abs(actualLine.a - lineFound.a) < 0.001 && Math.Abs(actualLine.b - lineFound.b) < 0.001 && Math.Abs(actualLine.c - lineFound.c) < 0.001)
                        {
                            // Percorsi sono sovrapposti
                            if (!(actualPathCad.p2.PntEQPnt(pathFoundCad.p1, 0.01) && actualPathCad.p1.PntEQPnt(pathFoundCad.p2, 0.01)))
                            {
                                // Percorsi non sono coincidenti
                                rightAlignedPath.Add(pathList[j]);
                            }
                            pathList.RemoveAt(j);
                            --j;
                            --pathCount;
                            continue;
                        }
                        // Nessun check positivo
                    }
                }
                // A copy of the group is stored; a group that matched nothing holds just element
                // i.
                alignedTmpPath.Add(new ArrayList(rightAlignedPath));
            }

            // Una volta raggruppati i percorsi in linea, è necessario effettuare un ulteriore check per 
            // verificare la presenza di percorsi consecutivi della stessa retta
            ArrayList tmpAlignedPathSorted;
            ArrayList separatePathListFound;
            // Collects the chains of one group; it is recreated for each group of more than one
            // element.
            List<ArrayList> listOfAlignedPath = new List<ArrayList>();
            int tmpPathsCount = 0;
            // tmpPathGroupsCount grows when a group is split, so the loop bound follows the list
            // as new groups are inserted.
            for (int i = 0, tmpPathGroupsCount = alignedTmpPath.Count; i < tmpPathGroupsCount; i++)
            {
                // Single-element groups stay as they are; only groups of two or more collinear
                // elements are split into chains and merged.
                if (alignedTmpPath[i].Count > 1)
                {
                    tmpAlignedPathSorted = new ArrayList(alignedTmpPath[i]);
                    tmpPathsCount = tmpAlignedPathSorted.Count;
                    listOfAlignedPath = new List<ArrayList>();
                    // Each element still at position j seeds a new chain. Elements absorbed into
                    // an earlier chain were removed, so each element ends up in exactly one chain.
                    for (int j = 0; j < tmpPathsCount; j++)
                    {
                        separatePathListFound = new ArrayList();
                        separatePathListFound.Add(tmpAlignedPathSorted[j]);
                        // Element k is compared with each current chain member n in turn, and the
                        // first test that passes decides how k joins.
                        for (int k = j + 1; k < tmpPathsCount; k++)
                        {
                            if (tmpAlignedPathSorted[k] is CAD_LINE3D)
                            {
                                actualPathCad = (CAD_LINE3D)tmpAlignedPathSorted[k];
                            }
                            else if (tmpAlignedPathSorted[k] is CAD_ARC3D)
                            {
                                actualPathCad = new CAD_LINE3D(((CAD_ARC3D)tmpAlignedPathSorted[k]).sp, ((CAD_ARC3D)tmpAlignedPathSorted[k]).ep);
                            }

                            // The tests run in this order. First, an endpoint of k within _EPSILON
                            // of an endpoint of n. Second, an endpoint of either element lying on
                            // the other segment per CadPnt.PntInLin, which covers overlaps. Third,
                            // the four endpoint pairs p1-p1, p2-p1, p1-p2 and p2-p2, each within
                            // AlignedMaxDistance plus _EPSILON; this step also adds a bridging
                            // line for the first pair that passes.
                            for (int n = 0; n < separatePathListFound.Count; n++)
                            {
                                if (separatePathListFound[n] is CAD_LINE3D)
                                {
                                    pathFoundCad = (CAD_LINE3D)separatePathListFound[n];
                                }
                                else if (separatePathListFound[n] is CAD_ARC3D)
                                {
                                    pathFoundCad = new CAD_LINE3D(((CAD_ARC3D)separatePathListFound[n]).sp, ((CAD_ARC3D)separatePathListFound[n]).ep);
                                }

                                // Allineati punto iniziale percorso corrente al punto finale del percorso trovato (Attivazione percorsi consecutivi)
                                if (CadGeo.GeoDistancePntToPnt(new CAD_PNT2D(pathFoundCad.p1.x, pathFoundCad.p1.y), new CAD_PNT2D(actualPathCad.p1.x, actualPathCad.p1.y)) < _EPSILON ||
                                    CadGeo.GeoDistancePntToPnt(new CAD_PNT2D(pathFoundCad.p2.x, pathFoundCad.p2.y), new CAD_PNT2D(actualPathCad.p1.x, actualPathCad.p1.y)) < _EPSILON ||
                                    CadGeo.GeoDistancePntToPnt(new CAD_PNT2D(pathFoundCad.p1.x, pathFoundCad.p1.y), new CAD_PNT2D(actualPathCad.p2.x, actualPathCad.p2.y)) < _EPSILON ||
                                    CadGeo.GeoDistancePntToPnt(new CAD_PNT2D(pathFoundCad.p2.x, pathFoundCad.p2.y), new CAD_PNT2D(actualPathCad.p2.x, actualPathCad.p2.y)) < _EPSILON)
                                {
                                    // Setting k back to j makes the for-increment resume at j + 1,
                                    // so the remaining elements are rescanned against the grown
                                    // chain; an element too far from the earlier members may touch
                                    // the new one. The break leaves the member loop.
                                    separatePathListFound.Add(tmpAlignedPathSorted[k]);
                                    tmpAlignedPathSorted.RemoveAt(k);
                                    k = j;
                                    --tmpPathsCount;
                                    break;
                                }
                                else if (CadPnt.PntInLin(new CAD_LINE2D(new CAD_PNT2D(pathFoundCad.p1.x, pathFoundCad.p1.y), new CAD_PNT2D(pathFoundCad.p2.x, pathFoundCad.p2.y)), new CAD_PNT2D(actualPathCad.p1.x, actualPathCad.p1.y), _EPSILON) ||
                                    CadPnt.PntInLin(new CAD_LINE2D(new CAD_PNT2D(pathFoundCad.p1.x, pathFoundCad.p1.y), new CAD_PNT2D(pathFoundCad.p2.x, pathFoundCad.p2.y)), new CAD_PNT2D(actualPathCad.p2.x, actualPathCad.p2.y), _EPSILON) ||
                                    CadPnt.PntInLin(new CAD_LINE2D(new CAD_PNT2D(actualPathCad.p1.x, actualPathCad.p1.y), new CAD_PNT2D(actualPathCad.p2.x, actualPathCad.p2.y)), new CAD_PNT2D(pathFoundCad.p1.x, pathFoundCad.p1.y), _EPSILON) ||
                                    CadPnt.PntInLin(new CAD_LINE2D(new CAD_PNT2D(actualPathCad.p1.x, actualPathCad.p1.y), new CAD_PNT2D(actualPathCad.p2.x, actualPathCad.p2.y)), new CAD_PNT2D(pathFoundCad.p2.x, pathFoundCad.p2.y), _EPSILON))
                                {
                                    // I percorsi sono sovrapposti e non consecutivi (ma se lo sono è uguale)
                                    separatePathListFound.Add(tmpAlignedPathSorted[k]);
                                    tmpAlignedPathSorted.RemoveAt(k);
                                    k = j;
                                    --tmpPathsCount;
                                    break;
                                }
                                else if (CadGeo.GeoDistancePntToPnt(new CAD_PNT2D(pathFoundCad.p1.x, pathFoundCad.p1.y), new CAD_PNT2D(actualPathCad.p1.x, actualPathCad.p1.y)) < _alignedMaxDistance + _EPSILON)
                                {
                                    // Link valido solo se non attraversa altro percorso
                                    bool validLink = CheckIfValidLinkingPath(new CAD_LINE2D(new CAD_PNT2D(pathFoundCad.p1.x, pathFoundCad.p1.y), new CAD_PNT2D(actualPathCad.p1.x, actualPathCad.p1.y)), alignedTmpPath);
                                    // CheckIfValidLinkingPath returns true for every input, so
                                    // each link that passes the distance test is taken; a false
                                    // result would move on to the next chain member.
                                    if (!validLink)
                                    {
                                        // Link non valido
                                        continue;
                                    }

                                    separatePathListFound.Add(tmpAlignedPathSorted[k]);
                                    tmpAlignedPathSorted.RemoveAt(k);
                                    // The bridge runs from the member's p1 to element k's p1,
                                    // keeping the z of both points, and joins the chain as an
                                    // ordinary element.
                                    separatePathListFound.Add(new CAD_LINE3D(new CAD_PNT3D(pathFoundCad.p1), new CAD_PNT3D(actualPathCad.p1)));
                                    k = j;
                                    --tmpPathsCount;
                                    break;
                                }
                                else if (CadGeo.GeoDistancePntToPnt(new CAD_PNT2D(pathFoundCad.p2.x, pathFoundCad.p2.y), new CAD_PNT2D(actualPathCad.p1.x, actualPathCad.p1.y)) < _alignedMaxDistance + _EPSILON)
                                {
                                    // Link valido solo se non attraversa altro percorso
                                    bool validLink = CheckIfValidLinkingPath(new CAD_LINE2D(new CAD_PNT2D(pathFoundCad.p2.x, pathFoundCad.p2.y), new CAD_PNT2D(actualPathCad.p1.x, actualPathCad.p1.y)), alignedTmpPath);
                                    if (!validLink)
                                    {
                                        // Link non valido
                                        continue;
                                    }

                                    separatePathListFound.Add(tmpAlignedPathSorted[k]);
                                    tmpAlignedPathSorted.RemoveAt(k);
                                    // Example with AlignedMaxDistance 16: member (0,0)-(10,0) and
                                    // element (20,0)-(30,0) fail the contact and overlap tests.
                                    // p1-p1 is 20 apart, so this branch takes p2-p1 at 10 and adds
                                    // the bridge (10,0)-(20,0).
                                    separatePathListFound.Add(new CAD_LINE3D(new CAD_PNT3D(pathFoundCad.p2), new CAD_PNT3D(actualPathCad.p1)));
                                    k = j;
                                    --tmpPathsCount;
                                    break;
                                }
                                else if (CadGeo.GeoDistancePntToPnt(new CAD_PNT2D(pathFoundCad.p1.x, pathFoundCad.p1.y), new CAD_PNT2D(actualPathCad.p2.x, actualPathCad.p2.y)) < _alignedMaxDistance + _EPSILON)
                                {
                                    // Link valido solo se non attraversa altro percorso
                                    bool validLink = CheckIfValidLinkingPath(new CAD_LINE2D(new CAD_PNT2D(pathFoundCad.p1.x, pathFoundCad.p1.y), new CAD_PNT2D(actualPathCad.p2.x, actualPathCad.p2.y)), alignedTmpPath);
                                    if (!validLink)
                                    {
                                        // Link non valido
                                        continue;
                                    }

                                    separatePathListFound.Add(tmpAlignedPathSorted[k]);
                                    tmpAlignedPathSorted.RemoveAt(k);
                                    separatePathListFound.Add(new CAD_LINE3D(new CAD_PNT3D(pathFoundCad.p1), new CAD_PNT3D(actualPathCad.p2)));
                                    k = j;
                                    --tmpPathsCount;
                                    break;

                                }
                                else if (CadGeo.GeoDistancePntToPnt(new CAD_PNT2D(pathFoundCad.p2.x, pathFoundCad.p2.y), new CAD_PNT2D(actualPathCad.p2.x, actualPathCad.p2.y)) < _alignedMaxDistance + _EPSILON)
                                {
                                    // Link valido solo se non attraversa altro percorso
                                    bool validLink = CheckIfValidLinkingPath(new CAD_LINE2D(new CAD_PNT2D(pathFoundCad.p2.x, pathFoundCad.p2.y), new CAD_PNT2D(actualPathCad.p2.x, actualPathCad.p2.y)), alignedTmpPath);
                                    if (!validLink)
                                    {
                                        // Link non valido
                                        continue;
                                    }

                                    separatePathListFound.Add(tmpAlignedPathSorted[k]);
                                    tmpAlignedPathSorted.RemoveAt(k);
                                    separatePathListFound.Add(new CAD_LINE3D(new CAD_PNT3D(pathFoundCad.p2), new CAD_PNT3D(actualPathCad.p2)));
                                    k = j;
                                    --tmpPathsCount;
                                    break;
                                }
                            }
                        }
                        // Each chain is merged before the next seed is taken: a chain of lines
                        // only collapses into one line, and a chain holding an arc is ordered end
                        // to end.
                        ArrayList separatePathListSorted = LinkAndOrderAlignedProfiles(separatePathListFound);
                        listOfAlignedPath.Add(new ArrayList(separatePathListSorted));
                    }

                    // The first chain replaces the group at position i, and any further chains are
                    // inserted before it.
                    alignedTmpPath[i] = new ArrayList(listOfAlignedPath[0]);
                    if (listOfAlignedPath.Count > 1)
                    {
                        // Inserimento di tutti i percorsi allineati indipendenti
                        for (int k = 1; k < listOfAlignedPath.Count; k++)
                        {
                            // Inserting at i pushes the current group one place on, and the
                            // increment moves i back onto it, so inserted chains are not scanned
                            // again. Example with chains A, B and C at position p: after the loop
                            // the list holds B at p, C at p+1 and A at p+2, with i at p+2.
                            alignedTmpPath.Insert(i, new ArrayList(listOfAlignedPath[k]));
                            ++i;
                            ++tmpPathGroupsCount;
                        }
                    }
                    else if (listOfAlignedPath.Count == 0)
                    {
                        // Reached only if a group of two or more elements produced no chain.
                        throw new Exception("Error: no profiles managed after searching for profiles aligned and consecutive");
                    }
                }
            }
            // Each entry is one group: a single element, one merged line, or an ordered chain that
            // may include bridging lines.
            return alignedTmpPath;
        }

        /// <summary>
        /// Checks if a pos-cad line is valid (doesn't cross any other path) to link aligned toolpaths
        /// </summary>
        /// <param name="lineToCheck">Possible linking pos-cad line</param>
        /// <param name="profilesToCheck">Profiles to search for linking to</param>
        /// <returns></returns>
        private bool CheckIfValidLinkingPath(CAD_LINE2D lineToCheck, List<ArrayList> profilesToCheck)
        {
            // Returns true for any line and profile list, so the gap bridges in
            // LinkAlignedProfiles are limited only by AlignedMaxDistance.
            return true;
        }

        /// <summary>
        /// Links aligned profiles of a small group & orderes path in growing x-y value
        /// </summary>
        /// <param name="alignedProfile"></param>
        /// <returns></returns>
        private ArrayList LinkAndOrderAlignedProfiles(ArrayList alignedProfile)
        {
            // Works on one chain of collinear elements. A single element comes back as a copy of
            // the list, and longer chains are reduced as below.
            ArrayList retList = new ArrayList();
            bool arcInProfile = false;

            List<CAD_PNT3D> allPoints = new List<CAD_PNT3D>();
            // The start value lies above any depth the loop can lower it to, and the loop takes it
            // down to the smallest z among all endpoints of the chain, bridging lines included.
            double zDepth = 100000000;

            if (alignedProfile.Count > 1)
            {
                for (int i = 0; i < alignedProfile.Count; i++)
                {
                    if (alignedProfile[i] is CAD_LINE3D)
                    {
                        CAD_LINE3D actualLine = (CAD_LINE3D)alignedProfile[i];
                        allPoints.Add(actualLine.p1);
                        allPoints.Add(actualLine.p2);
                        if (actualLine.p1.z < zDepth)
                        {
                            zDepth = actualLine.p1.z;
                        }
                        if (actualLine.p2.z < zDepth)
                        {
                            zDepth = actualLine.p2.z;
                        }
                    }
                    else if (alignedProfile[i] is CAD_ARC3D)
                    {
                        CAD_ARC3D actualArc = (CAD_ARC3D)alignedProfile[i];
                        allPoints.Add(actualArc.sp);
                        allPoints.Add(actualArc.ep);
                        if (actualArc.sp.z < zDepth)
                        {
                            zDepth = actualArc.sp.z;
                        }
                        if (actualArc.ep.z < zDepth)
                        {
                            zDepth = actualArc.ep.z;
                        }
                        arcInProfile = true;
                    }
                }

                CAD_PNT3D startPoint;
                CAD_PNT3D endPoint;
                // The start point is the endpoint with the smallest x (lowest y on a tie), and the
                // end point is the one with the largest x (highest y on a tie).
                SearchStartAndEndPoints_AlignedPaths(allPoints, out startPoint, out endPoint);

                if (!arcInProfile)
                {
                    // A lines-only chain, bridges included, becomes one line from the start point
                    // to the end point at the lowest z. Example: (0,0,-5)-(10,0,-5), the bridge
                    // (10,0,-5)-(20,0,-6) and (20,0,-6)-(30,0,-6) give the single line
                    // (0,0,-6)-(30,0,-6).
                    retList.Add(new CAD_LINE3D(new CAD_PNT3D(startPoint.x, startPoint.y, zDepth), new CAD_PNT3D(endPoint.x, endPoint.y, zDepth)));
                }
                else
                {
                    // Arcs cannot be merged into one line, so the chain is walked from startPoint
                    // instead. The walk needs the elements to connect end to end within 0.0001 in
                    // XY, or OrderPathFromStartToEndPoint throws. It also empties alignedProfile
                    // and overwrites endPoint with the exit point it reaches.
                    SingleProfile orderedPath = OrderPathFromStartToEndPoint(alignedProfile, startPoint, ref endPoint);
                    for (int i = 0; i < orderedPath.ProfileElements.Count; i++)
                    {
                        retList.Add(orderedPath.ProfileElements[i]);
                    }
                }
            }
            else
            {
                retList = new ArrayList(alignedProfile);
            }

            return retList;
        }

        /// <summary>
        /// Search for start and end points in a group of aligned profiles
        /// </summary>
        /// <param name="allPoints">Initial points</param>
        /// <param name="startPoint">Starting pos-cad Point</param>
        /// <param name="endPoint">Ending pos-cad Point</param>
        private void SearchStartAndEndPoints_AlignedPaths(List<CAD_PNT3D> allPoints, out CAD_PNT3D startPoint, out CAD_PNT3D endPoint)
        {
            // allPoints must hold at least one point. Both results start as copies of the first
            // and last points and are then replaced point by point.
            startPoint = new CAD_PNT3D(allPoints[0]);
            endPoint = new CAD_PNT3D(allPoints[allPoints.Count - 1]);

            for (int i = 0; i < allPoints.Count; i++)
            {
                // x values within _EPSILON count as equal, and the lower y then wins; the y
                // comparison itself has no tolerance. In a vertical chain, where every x ties,
                // this orders the points by y.
                if (allPoints[i].x < startPoint.x - _EPSILON)
                {
                    startPoint = new CAD_PNT3D(allPoints[i]);
                }
                else if (Math.Abs(allPoints[i].x - startPoint.x) < _EPSILON)
                {
                    // Le x sono allineate:
                    if (allPoints[i].y < startPoint.y)
                    {
                        startPoint = new CAD_PNT3D(allPoints[i]);
                    }
                }
                // The same rule mirrored: larger x, or larger y on an x tie. Example: the points
                // (0,5), (0,2), (10,0) and (10,3) give start (0,2) and end (10,3).
                if (allPoints[i].x > endPoint.x + _EPSILON)
                {
                    endPoint = new CAD_PNT3D(allPoints[i]);
                }
                else if (Math.Abs(allPoints[i].x - endPoint.x) < _EPSILON)
                {
                    if (allPoints[i].y > endPoint.y)
                    {
                        endPoint = new CAD_PNT3D(allPoints[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Optimaztion of nextToPath selection order
        /// </summary>
        /// <param name="profilesToOptimize"></param>
        /// <param name="lastProfileEndingPoint"></param>
        /// <param name="profilesOptimized"></param>
        private List<ArrayList> OptimizePath(List<ArrayList> profilesToOptimize, ref CAD_PNT3D lastProfileEndingPoint, ref List<SingleProfile> profilesOptimized)
        {
            // Places one group per call. It finds the nearest group end, decides whether the group
            // continues the last output profile or starts a new one, orients the group from its
            // entry point and removes it from profilesToOptimize. lastProfileEndingPoint moves to
            // the exit point of the placed group.
            List<int> actualProfileIndex;
            bool coincidentalPoint;
            // nextPointForTrack is the chosen entry point and actualProfileIndex[0] is the group
            // it belongs to. coincidentalPoint is true when that point matches the current
            // position within 0.0001 in XY.
            CAD_PNT3D nextPointForTrack = FindNextProfile(profilesToOptimize, lastProfileEndingPoint, out actualProfileIndex, out coincidentalPoint);

            if (!coincidentalPoint)
            {
                // The gap is measured in XY, and z plays no part in the decision.
                double distanceBetweenProfiles = CadGeo.GeoDistancePntToPnt(new CAD_PNT2D(lastProfileEndingPoint.x, lastProfileEndingPoint.y), new CAD_PNT2D(nextPointForTrack.x, nextPointForTrack.y));

                // For a short gap, the code looks for one line or arc, first in the placed
                // profiles and then in the remaining groups, on which both the current position
                // and the entry point lie, so the tool can travel between them along existing
                // work.
                if (distanceBetweenProfiles < _maxPathLengthIntoWood)
                {
                    // Verifica presenza di lavorazioni ad aria tra percorsi (solo lavorazioni lineari)
                    object workPath;
                    List<ArrayList> workingOptimizedPath = new List<ArrayList>();
                    List<int> possibleLinkingPathAtIndexes_Optimized = new List<int>();
                    for (int i = 0; i < profilesOptimized.Count; i++)
                    {
                        workingOptimizedPath.Add(new ArrayList(profilesOptimized[i].ProfileElements));
                        possibleLinkingPathAtIndexes_Optimized.Add(i);
                    }

                    // Here the entry point is passed as the third argument and the current
                    // position as the fourth. Both points are tested the same way, so the order
                    // does not change the result.
                    int linkingProfileIndex = CheckLinkingPathInWorking(workingOptimizedPath, nextPointForTrack, lastProfileEndingPoint, possibleLinkingPathAtIndexes_Optimized, out workPath);
                    // When an element of an already placed profile carries the link, only the
                    // index is cleared. workPath stays set, so the link is still inserted below
                    // and the remaining groups are not searched.
                    if (linkingProfileIndex >= 0 && workPath != null)
                    {
                        //Bisogna prima raggruppare i profili allineati per vedere se effettivamente c'è un legam
                        linkingProfileIndex = -1;
                    }
                    else
                    {
                        // Otherwise the remaining groups are searched, including the one being
                        // approached.
                        linkingProfileIndex = CheckLinkingPathInWorking(profilesToOptimize, lastProfileEndingPoint, nextPointForTrack, actualProfileIndex, out workPath);
                    }
                    // A link element is appended to the last output profile and the current
                    // position moves to the entry point. The group is then appended to that same
                    // profile, as if its entry had coincided.
                    if (workPath != null)
                    {
                        // Inserimento percorso lineare invece di un arco
                        if (workPath is CAD_LINE3D)
                        {
                            // The link is placed at the lower z of its two end points.
                            double minZ = lastProfileEndingPoint.z;
                            if (nextPointForTrack.z < minZ)
                            {
                                minZ = nextPointForTrack.z;
                            }
                            CAD_LINE3D linkLinePathCAD = new CAD_LINE3D(new CAD_PNT3D(lastProfileEndingPoint.x, lastProfileEndingPoint.y, minZ),
                                                                        new CAD_PNT3D(nextPointForTrack.x, nextPointForTrack.y, minZ));
                            SingleProfile actualProfile = profilesOptimized[profilesOptimized.Count - 1];
                            ArrayList profileElements = actualProfile.ProfileElements;
                            profileElements.Add(linkLinePathCAD);
                            actualProfile.ProfileElements = new ArrayList(profileElements);
                            profilesOptimized[profilesOptimized.Count - 1] = actualProfile;
                            lastProfileEndingPoint = new CAD_PNT3D(nextPointForTrack);
                        }
                        else
                        {
                            // The linking arc reuses the center of the arc that was found.
                            // ManageArcRotationSense keeps that arc's sense when the link starts
                            // at the arc's start or ends at its end, and flips it otherwise.
                            CAD_ARC3D workingArc = (CAD_ARC3D)workPath;
                            double minZ = lastProfileEndingPoint.z;
                            if (nextPointForTrack.z < minZ)
                            {
                                minZ = nextPointForTrack.z;
                            }
                            CAD_ARC3D linkArcPathCAD = new CAD_ARC3D(new CAD_PNT3D(lastProfileEndingPoint.x, lastProfileEndingPoint.y, minZ),
                                                                        new CAD_PNT3D(nextPointForTrack.x, nextPointForTrack.y, minZ),
                                                                        workingArc.cp, ManageArcRotationSense(workingArc, lastProfileEndingPoint, nextPointForTrack));
                            SingleProfile actualProfile = profilesOptimized[profilesOptimized.Count - 1];
                            ArrayList profileElements = actualProfile.ProfileElements;
                            profileElements.Add(linkArcPathCAD);
                            actualProfile.ProfileElements = new ArrayList(profileElements);
                            profilesOptimized[profilesOptimized.Count - 1] = actualProfile;
                            lastProfileEndingPoint = new CAD_PNT3D(nextPointForTrack);
                        }

                        coincidentalPoint = true;
                    }
                }
            }

            // The group is oriented from its entry point and its elements are appended to the last
            // output profile; lastProfileEndingPoint becomes the group's exit point.
            if (coincidentalPoint)
            {
                // Inserimento percorso al profilo precedente
                SingleProfile profToOptimize = OrderPathFromStartToEndPoint(profilesToOptimize[actualProfileIndex[0]], nextPointForTrack, ref lastProfileEndingPoint);
                SingleProfile lastProfile = profilesOptimized[profilesOptimized.Count - 1];
                ArrayList al = lastProfile.ProfileElements;
                for (int i = 0; i < profToOptimize.ProfileElements.Count; i++)
                {
                    al.Add(profToOptimize.ProfileElements[i]);
                }
                lastProfile.ProfileElements = new ArrayList(al);
                profilesOptimized[profilesOptimized.Count - 1] = lastProfile;
            }
            else
            {
                // Inserimento percorso in nuovo profilo
                profilesOptimized.Add(OrderPathFromStartToEndPoint(profilesToOptimize[actualProfileIndex[0]], nextPointForTrack, ref lastProfileEndingPoint));
            }

            // The chosen group is removed in every case, after OrderPathFromStartToEndPoint has
            // already emptied it, and the shortened list goes back to the caller's loop.
            profilesToOptimize.RemoveAt(actualProfileIndex[0]);

            return profilesToOptimize;
        }

        /// <summary>
        /// Search for next profile to track
        /// </summary>
        /// <param name="profilesToOptimize">Profiles to optimize</param>
        /// <param name="lastProfileEndingPoint">Last ending point before searching for next one</param>
        /// <returns>Pos-cad of the next point to reach in order to start weeding next profile</returns>
        private CAD_PNT3D FindNextProfile(List<ArrayList> profilesToOptimize, CAD_PNT3D lastProfileEndingPoint, out List<int> nextProfileIndex, out bool coincidentPoints)
        {
            // Each group has only two candidate points: the start of its first element and the end
            // of its last element (sp and ep for an arc). When the end of the last element is
            // chosen, the group is later run in reverse.
            ArrayList actualProfile;
            CAD_LINE3D actualProfileCad = new CAD_LINE3D();
            CAD_PNT3D nextStartingPoint = new CAD_PNT3D();

            // A group end is recorded only when it is nearer than this in XY, so a candidate
            // exists for any group end within 100,000,000 of the current point.
            double minDistance = 100000000;
            nextProfileIndex = new List<int>();
            coincidentPoints = false;
            for (int i = 0; i < profilesToOptimize.Count; i++)
            {
                actualProfile = new ArrayList(profilesToOptimize[i]);

                /* Search of nearest point in Paths */
                if (actualProfile[0] is CAD_LINE3D)
                {
                    actualProfileCad = (CAD_LINE3D)actualProfile[0];
                }
                else if (actualProfile[0] is CAD_ARC3D)
                {
                    actualProfileCad = new CAD_LINE3D(((CAD_ARC3D)actualProfile[0]).sp, ((CAD_ARC3D)actualProfile[0]).ep);
                }
                // An exact match within 0.0001 ends the search at once, ahead of any later
                // candidate, and reports coincidentPoints as true.
                coincidentPoints = CheckCoincidentPoints(lastProfileEndingPoint, actualProfileCad.p1, i, ref nextProfileIndex, ref minDistance, ref nextStartingPoint);
                if (coincidentPoints)
                {
                    return new CAD_PNT3D(nextStartingPoint);
                }

                if (actualProfile[actualProfile.Count - 1] is CAD_LINE3D)
                {
                    actualProfileCad = (CAD_LINE3D)actualProfile[actualProfile.Count - 1];
                }
                else if (actualProfile[actualProfile.Count - 1] is CAD_ARC3D)
                {
                    actualProfileCad = new CAD_LINE3D(((CAD_ARC3D)actualProfile[actualProfile.Count - 1]).sp, ((CAD_ARC3D)actualProfile[actualProfile.Count - 1]).ep);
                }
                coincidentPoints = CheckCoincidentPoints(lastProfileEndingPoint, actualProfileCad.p2, i, ref nextProfileIndex, ref minDistance, ref nextStartingPoint);
                if (coincidentPoints)
                {
                    return new CAD_PNT3D(nextStartingPoint);
                }
            }

            // Without an exact match, this returns the nearest candidate with coincidentPoints
            // false. On equal distances, nextProfileIndex lists every group at that distance, with
            // the first one met at position 0.
            return nextStartingPoint;
        }

        /// <summary>
        /// Updates the running search of FindNextProfile for one candidate point. It returns true
        /// only for a point within 0.0001 of the current position in XY, and in that case it resets
        /// the index list to this group alone.
        /// </summary>
        private bool CheckCoincidentPoints(CAD_PNT3D lastProfileEndingPoint, CAD_PNT3D profileNextPoint3D, int actProfileIndex, ref List<int> nextProfileIndices, ref double tmpMinDistance, ref CAD_PNT3D nextStartingPoint)
        {
            CAD_PNT2D lastEndingPoint = new CAD_PNT2D(lastProfileEndingPoint.x, lastProfileEndingPoint.y);

            CAD_PNT2D profileNextPointCAD = new CAD_PNT2D(profileNextPoint3D.x, profileNextPoint3D.y);

            if (lastEndingPoint.PntEQPnt(profileNextPointCAD, 0.0001))
            {
                //I punti sono perfettamente coincidenti e continuo l'ottimizzazione da questo punto
                nextProfileIndices.Clear();
                nextProfileIndices.Add(actProfileIndex);
                nextStartingPoint = new CAD_PNT3D(profileNextPoint3D);

                return true;
            }

            // Se i punti non sono coincidenti calcolo la distanza da questi
            double dist = CadGeo.GeoDistancePntToPnt(profileNextPointCAD, lastEndingPoint);

            bool tmpCoincPoints = false;
            // Check se percorso con stessa distanza cha menore per nesso ad aria
            if (Math.Abs(dist - tmpMinDistance) < 0.0001)
            {
                // A distance within 0.0001 of the current minimum adds this group as a tie, unless
                // it is already listed, as when both ends of one group are equally far.
                bool gia = false;
                foreach (int index in nextProfileIndices)
                {
                    if (index == actProfileIndex)
                    {
                        // Indice già inserito sopra
                        gia = true;
                        // An index that is already listed returns at once and skips the
                        // strict-minimum update below.
                        return tmpCoincPoints;
                    }
                }

                if (!gia)
                {
                    nextProfileIndices.Add(actProfileIndex);
                }
            }

            // A strictly smaller distance replaces the minimum, the list and the entry point. A
            // tie slightly below the minimum passes both tests: with minimum 10 and distance
            // 9.99995, the group is first added as a tie, then the list is cleared to this group
            // with minimum 9.99995.
            if (dist < tmpMinDistance)
            {
                tmpMinDistance = dist;
                nextProfileIndices.Clear();
                nextProfileIndices.Add(actProfileIndex);
                nextStartingPoint = new CAD_PNT3D(profileNextPoint3D);
            }

            return tmpCoincPoints;
        }

        /// <summary>
        /// Scans every element of every listed profile in order. It returns the index of the first
        /// profile holding a line (CadPnt.PntInLin, tolerance 0.01) or an arc (CadPnt.PntOnArc) on
        /// which both given points lie, with a copy of that element in linkingWorkingPath. Without
        /// a match it returns -1 and null.
        /// </summary>
        private int CheckLinkingPathInWorking(List<ArrayList> profilesToOptimize, CAD_PNT3D lastProfileEndingPoint, CAD_PNT3D nextProfileStartingPoint, List<int> nextProfileIndices, out object linkingWorkingPath)
        {
            linkingWorkingPath = null;
            int linkingProfilesIndex = 0;
            for (; linkingProfilesIndex < profilesToOptimize.Count; linkingProfilesIndex++)
            {
                ArrayList actualWorkingPath = profilesToOptimize[linkingProfilesIndex];
                for (int tmpWorkingPathIndex = 0; tmpWorkingPathIndex < actualWorkingPath.Count; tmpWorkingPathIndex++)
                {
                    if (actualWorkingPath[tmpWorkingPathIndex] is CAD_LINE3D)
                    {
                        CAD_LINE3D actualSingleWorkingLine3D = (CAD_LINE3D)actualWorkingPath[tmpWorkingPathIndex];
                        CAD_LINE2D actualSingleWorkingLine2D = new CAD_LINE2D(new CAD_PNT2D(actualSingleWorkingLine3D.p1.x, actualSingleWorkingLine3D.p1.y), new CAD_PNT2D(actualSingleWorkingLine3D.p2.x, actualSingleWorkingLine3D.p2.y));
                        CAD_PNT2D nextProfileStartingPoint2D = new CAD_PNT2D(nextProfileStartingPoint.x, nextProfileStartingPoint.y);
                        if (CadPnt.PntInLin(actualSingleWorkingLine2D, nextProfileStartingPoint2D, 0.01))
                        {
                            // Nested line works between ending to starting - Check starting point coincidence
                            CAD_PNT2D lastProfileEndingPoint2D = new CAD_PNT2D(lastProfileEndingPoint.x, lastProfileEndingPoint.y);
                            if (CadPnt.PntInLin(actualSingleWorkingLine2D, lastProfileEndingPoint2D, 0.01))
                            {
                                // New work found
                                linkingWorkingPath = new CAD_LINE3D(actualSingleWorkingLine3D.p1, actualSingleWorkingLine3D.p2);
                                return linkingProfilesIndex;
                            }
                        }
                    }
                    else if (actualWorkingPath[tmpWorkingPathIndex] is CAD_ARC3D)
                    {
                        CAD_ARC3D actualSingleWorkingArc = (CAD_ARC3D)actualWorkingPath[tmpWorkingPathIndex];
                        CAD_PNT2D nextProfileStartingPoint2D = new CAD_PNT2D(nextProfileStartingPoint.x, nextProfileStartingPoint.y);
                        // Arcs are tested with CadPnt.PntOnArc, which takes no tolerance argument
                        // here.
                        if (CadPnt.PntOnArc(actualSingleWorkingArc, nextProfileStartingPoint2D))
                        {
                            // Nested arc works between ending to starting - Check starting point coincidence
                            CAD_PNT2D lastProfileEndingPoint2D = new CAD_PNT2D(lastProfileEndingPoint.x, lastProfileEndingPoint.y);
                            if (CadPnt.PntOnArc(actualSingleWorkingArc, lastProfileEndingPoint2D))
                            {
                                // New linking found
                                linkingWorkingPath = new CAD_ARC3D(actualSingleWorkingArc.sp, actualSingleWorkingArc.ep, actualSingleWorkingArc.cp, actualSingleWorkingArc.sr);
                                return linkingProfilesIndex;
                            }
                        }
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the rotation sense for an arc rebuilt between new end points. It keeps the
        /// original sr when the new start matches the original start or the new end matches the
        /// original end within 0.0001, and otherwise returns 1 - sr, so 0 becomes 1 and 1 becomes
        /// 0.
        /// </summary>
        private short ManageArcRotationSense(CAD_ARC3D originalArc, CAD_PNT3D newStartPnt, CAD_PNT3D newEndPnt)
        {
            if (CadPnt.PntEQPnt(originalArc.sp, newStartPnt, 0.0001) || CadPnt.PntEQPnt(originalArc.ep, newEndPnt, 0.0001))
            {
                return originalArc.sr;
            }

            return (short)((1 - originalArc.sr));
        }

        /// <summary>
        /// Supports the reordering of elements inside a single profile delimited by a starting pos-cad point and an ending one
        /// </summary>
        /// <param name="profile">Actual profile to work on</param>
        /// <param name="newEndPoint">Returned ending point of the ending profile</param>
        /// <param name="startPnt">Starting pos-cad Point</param>
        /// <returns>Optimized profile of ArrayList elements</returns>
        private SingleProfile OrderPathFromStartToEndPoint(ArrayList profile, CAD_PNT3D startPnt, ref CAD_PNT3D newEndPoint)
        {
            // Walks the profile from startPnt. Each pass takes the first element with an endpoint
            // within 0.0001 of the current point in XY, emits it oriented away from that point and
            // moves the current point to its other end. Placed elements are removed from the
            // passed list, so the caller's list is empty on a normal return.
            CAD_LINE3D actualPath = new CAD_LINE3D();
            CAD_PNT2D actualPathP1;
            CAD_PNT2D actualPathP2;
            CAD_PNT2D startingProfPoint;
            double zDepth = 1000000;
            int totalPathItems = profile.Count;
            ArrayList retArrayList = new ArrayList();
            bool arcFound;
            // Counts passes; a pass that places nothing still counts, which is how a broken chain
            // is detected.
            int protectionCounter = 0;
            CAD_ARC3D actualPathArc;
            CAD_ARC3D linkingPathArc;
            short arcSense;
            do
            {
                // Example: with 3 elements, the check throws at the start of a pass once the
                // counter exceeds 4, that is after five passes, while a connected chain needs only
                // three. An element that cannot be reached end to end from startPnt therefore ends
                // in this exception.
                if (protectionCounter > totalPathItems + 1)
                {
                    throw new Exception("Single profile path ordering algorithm failed");
                }

                for (int i = 0; i < profile.Count; i++)
                {
                    arcFound = false;
                    if (profile[i] is CAD_LINE3D)
                    {
                        actualPath = (CAD_LINE3D)profile[i];
                    }
                    else if (profile[i] is CAD_ARC3D)
                    {
                        actualPath = new CAD_LINE3D(((CAD_ARC3D)profile[i]).sp, ((CAD_ARC3D)profile[i]).ep);
                        arcFound = true;
                    }
                    actualPathP1 = new CAD_PNT2D(actualPath.p1.x, actualPath.p1.y);
                    actualPathP2 = new CAD_PNT2D(actualPath.p2.x, actualPath.p2.y);
                    startingProfPoint = new CAD_PNT2D(startPnt.x, startPnt.y);

                    // The minimum z is taken over every element examined in every pass, matched or
                    // not, so it is the lowest z of the whole profile.
                    if (actualPath.p1.z < zDepth)
                    {
                        zDepth = actualPath.p1.z;
                    }
                    if (actualPath.p2.z < zDepth)
                    {
                        zDepth = actualPath.p2.z;
                    }
                    if (actualPathP1.PntEQPnt(startingProfPoint, 0.0001))
                    {
                        if (arcFound)
                        {
                            actualPathArc = (CAD_ARC3D)profile[i];
                            // An arc kept in its stored direction passes its start and end
                            // unchanged, so its sense is kept.
                            arcSense = ManageArcRotationSense((CAD_ARC3D)profile[i], actualPath.p1, actualPath.p2);
                            retArrayList.Add(new CAD_ARC3D(actualPath.p1, actualPath.p2, actualPathArc.cp, arcSense));
                        }
                        else
                        {
                            retArrayList.Add(new CAD_LINE3D(actualPath.p1, actualPath.p2));
                        }
                        // The next pass looks for an element touching the far end of the one just
                        // placed, and the break restarts the scan from the first remaining
                        // element.
                        startPnt = actualPath.p2;
                        profile.RemoveAt(i);
                        break;
                    }
                    else if (actualPathP2.PntEQPnt(startingProfPoint, 0.0001))
                    {
                        if (arcFound)
                        {
                            linkingPathArc = (CAD_ARC3D)profile[i];
                            // A reversed arc runs from its end to its start, so
                            // ManageArcRotationSense flips its sense unless the arc's start and
                            // end points coincide.
                            arcSense = ManageArcRotationSense((CAD_ARC3D)profile[i], actualPath.p2, actualPath.p1);
                            retArrayList.Add(new CAD_ARC3D(actualPath.p2, actualPath.p1, linkingPathArc.cp, arcSense));
                        }
                        else
                        {
                            retArrayList.Add(new CAD_LINE3D(actualPath.p2, actualPath.p1));
                        }
                        startPnt = actualPath.p1;
                        profile.RemoveAt(i);
                        break;
                    }
                }
                ++protectionCounter;
            } while (profile.Count > 0);

            //Percorsi ordinati ad un limite inferiore di z
            retArrayList = PutZDepthToAllPathsInProfile(retArrayList, zDepth);

            // Every placed element was first set to the lowest z found, so the profile is cut at
            // one depth. The exit point reached by the walk comes back through newEndPoint; for an
            // empty profile that is startPnt itself.
            newEndPoint = new CAD_PNT3D(startPnt);

            SingleProfile retData = new SingleProfile();
            retData.ProfileElements = new ArrayList(retArrayList);

            return retData;
        }

        /// <summary>
        /// Changes Z coordinates of all profiles good to the specified one
        /// </summary>
        /// <param name="profile">Profile to reset</param>
        /// <param name="zDepth">Z coordinates set</param>
        /// <returns>ArrayList of Profiles adjusted</returns>
        private ArrayList PutZDepthToAllPathsInProfile(ArrayList profile, double zDepth)
        {
            // Rebuilds every line and arc with both endpoints at zDepth, keeping x, y, arc center
            // and sense; elements of any other type stay as they are. A new list holding the
            // rebuilt elements is returned.
            for (int i = 0; i < profile.Count; i++)
            {
                if (profile[i] is CAD_LINE3D)
                {
                    CAD_LINE3D actualPath = (CAD_LINE3D)profile[i];
                    actualPath.p1 = new CAD_PNT3D(actualPath.p1.x, actualPath.p1.y, zDepth);
                    actualPath.p2 = new CAD_PNT3D(actualPath.p2.x, actualPath.p2.y, zDepth);
                    profile[i] = new CAD_LINE3D(actualPath.p1, actualPath.p2);
                }
                else if (profile[i] is CAD_ARC3D)
                {
                    CAD_ARC3D actualArc = (CAD_ARC3D)profile[i];
                    actualArc.sp = new CAD_PNT3D(actualArc.sp.x, actualArc.sp.y, zDepth);
                    actualArc.ep = new CAD_PNT3D(actualArc.ep.x, actualArc.ep.y, zDepth);
                    profile[i] = new CAD_ARC3D(actualArc.sp, actualArc.ep, actualArc.cp, actualArc.sr);
                }
            }
            return new ArrayList(profile);
        }

        /// <summary>
        /// Calculates execution time for the list of profiles organized with optimized paths (for visualization purposes only)
        /// </summary>
        /// <param name="orderedList">List of SingleProfiles with optimized toolpaths</param>
        /// <returns>Execution Time for visualization</returns>

        //Tempi preso da OPM-COMPONENT
        //Tempi di ingaggio e disingaggio percorso
        private const int _SETUPTIME = 800;
        /// <summary>
        /// _SETUPTIME and this value are added once per output profile, so joining groups into
        /// fewer profiles lowers the score.
        /// </summary>
        private const int _EXITTIME = 400;
        /// <summary>
        /// Cutting rate: a length L adds L / (5 / 60), which is 12 units of time per unit of
        /// length.
        /// </summary>
        private const double _WORKINGFEED = 5;
        /// <summary>
        /// Travel rate between profiles: L / (60 / 60) adds one unit of time per unit of XY
        /// distance.
        /// </summary>
        private const double _AIRSPEED = 60;

        /// <summary>
        /// Scores a list of profiles. Example: one profile holding a single line of length 100
        /// gives 800 + 1200 + 400 = 2400. Each term is rounded separately by Convert.ToInt32, which
        /// rounds halves to even.
        /// </summary>
        private int CalculateExecutionTime(List<SingleProfile> orderedList)
        {
            int retVal = 0;

            // Tempo di spostamento
            double distlin;

            // Tempo di lavoro
            CAD_PNT3D lastOptimizedPath = new CAD_PNT3D();
            CAD_PNT3D startOptimizedPath = new CAD_PNT3D();

            for (int j = 0; j < orderedList.Count; j++)
            {
                ArrayList actualProfilePath = orderedList[j].ProfileElements;

                // Travel is counted in XY from the end of the last element of the previous profile
                // to the first point of this one, so profiles 50 apart add 50. The first profile
                // and empty profiles add no travel.
                if (j > 0 && actualProfilePath.Count > 0)
                {
                    if (actualProfilePath[0] is CAD_LINE3D)
                    {
                        CAD_LINE3D tmpPath = (CAD_LINE3D)actualProfilePath[0];
                        startOptimizedPath = new CAD_PNT3D(tmpPath.p1);
                    }
                    else if (actualProfilePath[0] is CAD_ARC3D)
                    {
                        CAD_ARC3D tmpPath = (CAD_ARC3D)actualProfilePath[0];
                        startOptimizedPath = new CAD_PNT3D(tmpPath.sp);
                    }

                    //Distanza lineare XY in mm
                    distlin = CadGeo.GeoDistancePntToPnt(CAD_PLANE.CAD_PLANE_XY, lastOptimizedPath, startOptimizedPath);
                    //Calcolo tempo distanza
                    retVal += Convert.ToInt32(distlin / (_AIRSPEED / 60));
                }

                // Setup time is added for every profile, including empty ones.
                retVal += _SETUPTIME;

                //Calcolo tempi impiegati per l'esecuzione
                for (int i = 0; i < actualProfilePath.Count; i++)
                {
                    if (i >= actualProfilePath.Count)
                    {
                        break;
                    }
                    if (actualProfilePath[i] is CAD_LINE3D)
                    {
                        // Line length is measured with CAD_PLANE_3D, while travel between profiles
                        // uses CAD_PLANE_XY; the line's end point becomes the position from which
                        // the next travel is measured.
                        CAD_LINE3D tmpPath = (CAD_LINE3D)actualProfilePath[i];
                        //Distanza lineare XY in mm
                        distlin = CadGeo.GeoLengthLin(CAD_PLANE.CAD_PLANE_3D, tmpPath);
                        //Calcolo tempo distanza
                        retVal += Convert.ToInt32(distlin / (_WORKINGFEED / 60));
                        //Calcolo nuovo punto di partenza
                        lastOptimizedPath = new CAD_PNT3D(tmpPath.p2);
                    }
                    else if (actualProfilePath[i] is CAD_ARC3D)
                    {
                        // Arc length comes from CadGeo.GeoLengthArcPlane, and the arc's end point
                        // becomes the position from which the next travel is measured.
                        CAD_ARC3D tmpPath = (CAD_ARC3D)actualProfilePath[i];
                        //Distanza lineare XY in mm
                        distlin = CadGeo.GeoLengthArcPlane(tmpPath);
                        //Calcolo tempo distanza
                        retVal += Convert.ToInt32(distlin / (_WORKINGFEED / 60));
                        //Calcolo nuovo punto di partenza
                        lastOptimizedPath = new CAD_PNT3D(tmpPath.ep);
                    }
                }

                retVal += _EXITTIME;
            }

            return retVal;
        }

        #endregion methods
    }
}
