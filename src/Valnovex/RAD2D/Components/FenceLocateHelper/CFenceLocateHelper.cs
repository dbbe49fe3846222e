/*
 * Locates graphics inside a rectangular or polygon fence on the active sheet, then lets a caller
 * step one at a time through the root-to-leaf owner paths of the resulting locate tree. Initialize
 * binds the helper to an application, its active sheet, a locate filter and a volatile highlight
 * list; FenceLocate or PolygonFenceLocate then replaces the tree. SelectPath fills the current
 * path, and the Get*Graphic methods and HighlightTopGraphic read from it. AcceptPath stores the
 * current path as a preference, so after the next fence locate the first SelectPath re-chooses the
 * same objects where they still appear. Every public member can log its entry, parameters and
 * exit, and passes caught exceptions to the error logger's handler instead of letting them escape.
 */
namespace Valnovex.RAD2D.Components.FenceLocateHelper
{
 	using System.Runtime.InteropServices;
	using System;

    
    /// <summary>
    /// Class for wrapping fence locate functions.
	/// </summary>
	[ProgId("CLocateHelper_NET.CLocateHelper")]
    public class CFenceLocateHelper
    {
        /// <summary>
        /// Deepest level a path may reach; GetFirstPath and GetNextPath refuse to extend a path
        /// past it, which matches the 21-slot item array (slot 0 unused, levels 1..20).
        /// </summary>
        private const short MaxLevels = 20;
        /// <summary>
        /// Growth step for the transparent-owner type array: it starts with room for 5 entries and
        /// grows by 5 each time it fills.
        /// </summary>
        private const short INC_STEP = 5;


        private bool m_bDisposed; //Default-initialized to False in C#
        /// <summary>
        /// Read once at construction and again in Initialize, so a change to the logger's state
        /// later on is not picked up by this instance.
        /// </summary>
        private bool m_bIsLogging;

        private Application m_objApplication;
        private Sheet m_objSheet;
        /// <summary>
        /// Result of the last fence locate; null before the first locate, while a new one is
        /// running, and when the sheet call fails, which makes SelectPath return false.
        /// </summary>
        private LocateTree m_objLocateTree;
        private LocateFilter m_objLocateFilter;
        /// <summary>
        /// Volatile highlight list created in Initialize; HighlightTopGraphic and ClearHighlight
        /// both clear it, so it holds at most the one top graphic.
        /// </summary>
        private HighlightList m_objHilite;

        /// <summary>
        /// Preferred path saved by AcceptPath; it survives new fence locates, so the first
        /// SelectPath after a locate can favour the same objects.
        /// </summary>
        private LocatePath m_prevPath;
        /// <summary>
        /// Path the caller is positioned on; iPathLen 0 means no path has been selected since the
        /// last locate or ClearPath.
        /// </summary>
        private LocatePath m_currPath;
        /// <summary>
        /// Set to 0.01 by Class_Initialize_Renamed and changed only through the Radius property.
        /// </summary>
        private double m_dRadius;

        /// <summary>
        /// Registered owner types that GetTopGraphic looks through; only entries 0..m_ArryIndex-1
        /// are meaningful, and m_ArryIndex is the count of registered types.
        /// </summary>
        private System.Type[] m_ArryTransOwnerType;
        private int m_ArryTotalSize;
        private int m_ArryIndex;


        /// <summary>
        /// One root-to-leaf route through the locate tree: level 1 is the outermost owner and level
        /// iPathLen is the deepest element reached.
        /// </summary>
        struct LocatePath
        {
            /// <summary>
            /// Number of filled levels; items above this index are stale and must not be read.
            /// </summary>
            public short iPathLen;
            /// <summary>
            /// Indexed 1-based, like the child positions in iIndex; slot 0 is never used.
            /// </summary>
            public LocatePathItem[] zItems;

            public void Initialize()
            {
                // Each path gets its own array here, which is why CopyPath copies items rather
                // than assigning whole structs: a struct copy would share this array.
                zItems = new LocatePathItem[MaxLevels + 1];
            }
        }
        /// <summary>
        /// One step of a path: the element chosen at that level and where it sits among its
        /// parent's children.
        /// </summary>
        struct LocatePathItem
        {
            public Valnovex.RAD2D.DrawingObjectBase objElem;
            /// <summary>
            /// 1-based position of objElem in its parent's child list; GetNextPath subtracts 1 from
            /// it to reach the previous sibling.
            /// </summary>
            public short iIndex;
        }

        /// <summary>
        /// Leaves the helper without an application, sheet, filter or highlight list, so Initialize
        /// must run before locating, selecting or highlighting.
        /// </summary>
        public CFenceLocateHelper()
        {
            // Allocates both path arrays and the transparent-type array; both Initialize and the
            // path code depend on these already existing.
            Class_Initialize_Renamed();
            //For logging purpose
            m_bIsLogging = Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging();
        }


        /// <summary>
        /// Resets all state, including registered transparent types and both paths, then binds to
        /// the given application. The sheet is the one active at this moment; a later change of
        /// active sheet is not followed.
        /// </summary>
        public void Initialize(ref object Application)
        {
            Class_Initialize_Renamed();
            // This cast sits outside any try block, so an argument that is not an Application
            // throws InvalidCastException straight to the caller.
            Valnovex.RAD2D.Application application = (Valnovex.RAD2D.Application)Application;


            m_objApplication = (Valnovex.RAD2D.Application)Application;
            m_objSheet = application.ActiveDocument.ActiveSheet;
            m_objLocateFilter = application.CreateLocateFilter();		// TR 72309
            // Volatile highlight list that HighlightTopGraphic fills and ClearHighlight empties.
            m_objHilite = m_objApplication.AddHighlightList(HighlightTypeConstants.VOLATILE);

            //For logging purpose
            m_bIsLogging = Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging();

        }

        /// <summary>
        /// Runs teardown only if Dispose has not already run, because Dispose suppresses
        /// finalization.
        /// </summary>
        ~CFenceLocateHelper()
        {
            Dispose(false);
        }

        /// <summary>
        /// Shared reset used by the constructor and Initialize: clears references, allocates empty
        /// paths, sets the default radius and reallocates the transparent-type array with no
        /// entries registered.
        /// </summary>
        private void Class_Initialize_Renamed()
        {
            m_objApplication = null;
            m_objSheet = null;
            m_objLocateFilter = null;
            m_objLocateTree = null;
            m_objHilite = null;

            // Initialize must run before the iPathLen resets and before any path use, because it
            // is what creates the zItems arrays.
            m_prevPath.Initialize();
            m_currPath.Initialize();
            m_prevPath.iPathLen = 0;
            m_currPath.iPathLen = 0;
            m_dRadius = .01;

            // Array.Resize on a null array creates a new one, so here this allocates 6 slots
            // (INC_STEP + 1) on first use.
            m_ArryTotalSize = INC_STEP;
            m_ArryIndex = 0;
            System.Array.Resize(ref m_ArryTransOwnerType, m_ArryTotalSize + 1);

        }

        /// <summary>
        /// Drops every held reference and empties both paths; the zItems arrays stay allocated.
        /// </summary>
        private void Class_Terminate_Renamed()
        {
            m_objApplication = null;
            m_objSheet = null;
            m_objLocateFilter = null;
            m_objLocateTree = null; //TR 72316
            m_objHilite = null;
            // Clears element references in both paths so disposal does not keep located graphics
            // reachable.
            ReleasePath(ref m_prevPath);
            ReleasePath(ref m_currPath);
        }

        /// <summary>
        /// Internal, so only code in the same assembly can trigger early teardown; the m_bDisposed
        /// guard in Dispose(bool) makes repeat calls do nothing.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// bDisposing makes no difference here; explicit and finalizer teardown do the same work,
        /// once.
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            if (!this.m_bDisposed)
            {
                Class_Terminate_Renamed();
                m_bDisposed = true;
            }
        }



        /// <summary>
        /// Registers a type whose instances GetTopGraphic skips when searching for the top graphic.
        /// The same type can be added more than once; each call appends a new entry.
        /// </summary>
        public void AddTransparentOwner(ref System.Type transOwnerType) 
        {
            if(m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart(
                                                    "CFenceLocateHelper.AddTransparentOwner", 
                                                    this,
                                                    1);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter(
                                                    "In", 
                                                    "System.Int32",
                                                    transOwnerType.ToString());
                
            }

            try 
            {
                // Grows when the count reaches the capacity. Example: the sixth add finds index 5
                // equal to total 5, so total becomes 10 and the array is resized to 11 slots
                // before index 5 is written.
                if (m_ArryIndex == m_ArryTotalSize) 
                {
                    m_ArryTotalSize += INC_STEP;
                    System.Array.Resize(ref m_ArryTransOwnerType, m_ArryTotalSize+1);
                }

                // Stored in the first free slot, then the count moves forward, so GetTopGraphic
                // scans exactly the registered entries.
                m_ArryTransOwnerType[m_ArryIndex] = transOwnerType;

                m_ArryIndex = m_ArryIndex + 1;
            }
            catch(System.Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(
                    e,
                    "Error in CFenceLocateHelper.AddTransparentOwner wrapper method");
            }
            finally
            {
            }
            if(m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                    "CFenceLocateHelper.AddTransparentOwner");

            }

        }

        /// <summary>
        /// Search radius stored with this helper; the default is 0.01 from
        /// Class_Initialize_Renamed.
        /// </summary>
        public double Radius
        {
            get 
            {
                if(m_bIsLogging)
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CFenceLocateHelper.Radius", this, 1);

                double oRadius = 0;
                
                try
                {
                    oRadius = m_dRadius;
                }
                catch(System.Exception e)
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(
                        e, "Error in CFenceLocateHelper.Radius wrapper method");
                }
                finally
                {
                }

                if(m_bIsLogging)
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out", 
                                                "System.Double",
                                                oRadius.ToString());
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                                                "CFenceLocateHelper.Radius");

                }

                return oRadius;
            }
            set 
            {
                if(m_bIsLogging)
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CFenceLocateHelper.Radius", this, 1);
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In", 
                        "System.Double",
                        value.ToString());
                }
                
                try
                {
                    m_dRadius = value;
                }
                catch(System.Exception e)
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(
                        e, "Error in CFenceLocateHelper.Radius Set method");
                }
                finally
                {
                }

                if(m_bIsLogging)
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                                                "CFenceLocateHelper.Radius");
                }

            }
        }

        /// <summary>
        /// Depth of the current path, from 0 when nothing is selected up to MaxLevels; valid Level
        /// values for GetLocatedGraphic run from 1 to this count.
        /// </summary>
        public int LevelCount
        {
            get 
            {
                if(m_bIsLogging)
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CFenceLocateHelper.LevelCount", this , 1);

                int oLevelCount = 0;
                try
                {
                    oLevelCount = m_currPath.iPathLen;
                }

                catch(System.Exception e)
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e,
                                "Error in CFenceLocateHelper.LevelCount wrapper method");
                }
                finally
                {
                }
                if(m_bIsLogging)
                {				
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out", 
                                                    "System.Int32",
                                                    oLevelCount.ToString());
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                                                "CFenceLocateHelper.LevelCount");

                }

                return oLevelCount;
            }
        }


        /// <summary>
        /// True only when the last fence locate produced a tree with at least one top-level node;
        /// false before any locate or after a failed one.
        /// </summary>
        public bool GraphicsFound
        {
            get 
            {
                if(m_bIsLogging)
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CFenceLocateHelper.GraphicsFound", this , 1);

                bool oGraphicsFound = false;
                LocateNodes children = null;
                DrawingObjectBase objTemp = null;
                try
                {
                    oGraphicsFound = false;
                    if (m_objLocateTree != null)
                    {
                        objTemp = null;
                        // A null parent asks the tree for its top-level nodes, the same way the
                        // path walkers start at the root.
                        children = m_objLocateTree.GetChildren(objTemp);

                        if (children.Count > 0)
                        {
                            oGraphicsFound = true;
                        }
                    }
                }
                catch(System.Exception e)
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e,
                        "Error in CFenceLocateHelper.GraphicsFound wrapper method");
                }
                finally
                {
                }

                if(m_bIsLogging)
                {				
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out", 
                        "System.Boolean",oGraphicsFound.ToString());
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                        "CFenceLocateHelper.GraphicsFound");
                }

                return oGraphicsFound;
            }
        }


        /// <summary>
        /// Returns the filter created in Initialize and passed to every fence locate, so changes a
        /// caller makes to it affect the next FenceLocate or PolygonFenceLocate.
        /// </summary>
        public LocateFilter LocateFilter
        {
            get 
            {
                if(m_bIsLogging)
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CFenceLocateHelper.LocateFilter", this , 1);

                if(m_bIsLogging)
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                                                "CFenceLocateHelper.LocateFilter");
                
                return m_objLocateFilter;
                
            }
        }


        /// <summary>
        /// Returns the deepest element of the current path, or null when no path is selected. On an
        /// exception Graphic keeps whatever value the caller passed in.
        /// </summary>
        public void GetLeafGraphic(ref object Graphic)
        {
            if (m_bIsLogging)
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CFenceLocateHelper.GetLeafGraphic", this, 1);

            try
            {
                if (m_currPath.iPathLen > 0)
                {
                    // Index iPathLen is the last filled level. Example: a path of length 3 returns
                    // zItems[3], the leaf under two owners.
                    Graphic = m_currPath.zItems[m_currPath.iPathLen].objElem;

                }
                else
                {
                    Graphic = null;
                }
            }
            catch (System.Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e,
                    "Error in CFenceLocateHelper.GetLeafGraphic wrapper method");
            }
            finally
            {
            }

            if (m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out", Graphic);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                    "CFenceLocateHelper.GetLeafGraphic");

            }

        }

        /// <summary>
        /// Walks the current path from the outermost level inward and returns the first element
        /// whose exact runtime type was not registered with AddTransparentOwner; null when the path
        /// is empty or every level is transparent.
        /// </summary>
        public void GetTopGraphic(ref DrawingObjectBase Graphic)
        {

            if(m_bIsLogging)
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CFenceLocateHelper.GetTopGraphic", this , 1);


            try
            {
                short nIndex = 0;
                short i = 0;
                System.Type transOwnerType;
                int j = 0;
                nIndex = 0;
                // Level 1 is tested first, so the outermost non-transparent owner wins over any
                // deeper one.
                for(i=1; i<=m_currPath.iPathLen; i++)
                {
                    // Exact type equality: a subclass of a registered type does not count as
                    // transparent.
                    transOwnerType = m_currPath.zItems[i].objElem.GetType();
                    for (j=0; j<=m_ArryIndex-1 ; j++)
                    {
                        if (transOwnerType == m_ArryTransOwnerType[j])
                        {
                            break;
                        }
                    }
                    // The inner loop ran to its end without a match, so this level is not
                    // transparent. Example: level 1 has a registered type and level 2 does not, so
                    // nIndex becomes 2 and level 2 is returned.
                    if(j == m_ArryIndex)
                    {
                        nIndex = i;
                        break;
                    }
                }
                
                if(nIndex > 0)
                {
                    Graphic = m_currPath.zItems[nIndex].objElem;
                }
                else
                {
                    Graphic = null;
                }
            }
            catch(System.Exception e)
            {
                // On failure the output is forced to null, so HighlightTopGraphic adds nothing.
                Graphic = null;
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e,
                        "Error in CFenceLocateHelper.GetTopGraphic wrapper method");
            }
            finally
            {
            }
            if(m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out", Graphic);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                    "CFenceLocateHelper.GetTopGraphic");

            }

        }

        /// <summary>
        /// Returns the element at a 1-based level of the current path; Level 1 is the outermost
        /// owner.
        /// </summary>
        public void GetLocatedGraphic(ref int Level, ref DrawingObjectBase Graphic)
        {
            if(m_bIsLogging)
            {            
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart(
                                                "CFenceLocateHelper.GetLocatedGraphic", this , 1);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In", 
                        "System.Int32",
                        Level.ToString());
                
            }
        
            try
            {
                // Out-of-range levels, including 0, negatives and anything past the current depth,
                // give null rather than stale items beyond iPathLen.
                if(Level > 0 && Level <=  m_currPath.iPathLen )
                {
                    Graphic = m_currPath.zItems[Level].objElem;
                }
                else
                {
                    Graphic = null;
                }
            }
            catch(System.Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e,
                    "Error in CFenceLocateHelper.GetLocatedGraphic wrapper method");
            }
            finally
            {
            }

            if(m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out", Graphic);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                    "CFenceLocateHelper.GetLocatedGraphic");

            }
        }


        /// <summary>
        /// Replaces any highlight with the top graphic of the current path, found with the same
        /// transparent-owner rules as GetTopGraphic.
        /// </summary>
        public void HighlightTopGraphic() 
        {
            DrawingObjectBase topGraph = null;
            if(m_bIsLogging)
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CFenceLocateHelper.HighlightTopGraphic", this , 1);
            
            
            try
            {
                // Cleared first, so with an empty path or an all-transparent path the highlight
                // ends up empty.
                m_objHilite.Clear();
                if(m_currPath.iPathLen > 0)
                {

                    // When GetTopGraphic fails it returns null, and nothing is added.
                    GetTopGraphic(ref topGraph);
                    if(topGraph != null)
                    {
                        m_objHilite.Add(topGraph);
                    }
                }
                topGraph = null;
            }
            catch(System.Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e,
                    "Error in CFenceLocateHelper.HighlightTopGraphic wrapper method");
            }
            finally
            {
            }
        
            if(m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                    "CFenceLocateHelper.HighlightTopGraphic");

            }

        }


        /// <summary>
        /// Empties the volatile highlight list; the current path and locate tree are left as they
        /// are.
        /// </summary>
        public void ClearHighlight()
        {
            if(m_bIsLogging)
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CFenceLocateHelper.ClearHighlight", this , 1);
            
            
            try
            {
                m_objHilite.Clear();
            }
            catch(System.Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e,
                    "Error in CFenceLocateHelper.ClearHighlight wrapper method");
            }
            finally
            {
            }

            if(m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                    "CFenceLocateHelper.ClearHighlight");

            }


        }

        /// <summary>
        /// Polygon fence: arrPoints holds nCount points as 2*nCount doubles, and the logging loop
        /// reads them in that order. The preferred path is kept, so the next SelectPath can favour
        /// it.
        /// </summary>
        public void PolygonFenceLocate(int nCount, ref Double[] arrPoints, bool bInsideOnly)
        {
            int i = 0;
            if(m_bIsLogging)
            {            
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart(
                                            "CFenceLocateHelper.PolygonFenceLocate", this , 1);

                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In", 
                    "System.Int32",
                    nCount.ToString());
                // Logging reads 2*nCount entries, so with logging on a shorter array throws here,
                // before the locate's try block.
                for(i=0; i<2*nCount; i++)
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In", 
                        "System.Double",
                        arrPoints[i].ToString());
                }
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In", 
                    "System.Boolean",
                    bInsideOnly.ToString());
            }


            try
            {
                // Tree and current path are dropped before the sheet call, so if it fails no
                // result from an earlier fence survives and SelectPath returns false.
                m_objLocateTree = null;
                ReleasePath(ref m_currPath);
                // The new tree comes back through the ref argument, filtered by m_objLocateFilter.
                m_objSheet.FenceLocateEx(nCount, arrPoints, bInsideOnly, m_objLocateFilter, out m_objLocateTree);
            }
            catch(System.Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e,
                    "Error in CFenceLocateHelper.PolygonFenceLocate wrapper method");
            }
            finally
            {
            }
            if(m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                                            "CFenceLocateHelper.PolygonFenceLocate");

            }

        }

        /// <summary>
        /// Rectangle fence given by two corners; it resets the tree and current path the same way
        /// PolygonFenceLocate does, and keeps the preferred path.
        /// </summary>
        public void FenceLocate(double x1, double y1, double x2, double y2, bool bInsideOnly)
        {
            if(m_bIsLogging)
            {            
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart(
                                                "CFenceLocateHelper.FenceLocate", this , 1);
            
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In", 
                    "System.Double",
                    x1.ToString());
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In", 
                                "System.Double",
                                y1.ToString());
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In", 
                    "System.Double",
                    x2.ToString());
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In", 
                    "System.Double",
                    y2.ToString());
            }

            try
            {
                // Clearing the current path makes the next SelectPath build a first path using the
                // preference, rather than step onward from a path in the old tree.
                m_objLocateTree = null;
                ReleasePath(ref m_currPath);
                m_objSheet.FenceLocate(x1, y1, x2, y2, bInsideOnly, m_objLocateFilter, out m_objLocateTree);

            }
            catch(System.Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e,
                    "Error in CFenceLocateHelper.FenceLocate wrapper method");
            }
            finally
            {
            }
            if(m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                                                "CFenceLocateHelper.FenceLocate");
            }

        }

        /// <summary>
        /// Moves to the next located path and returns true, or returns false when there is no tree
        /// or no paths are left. The first call after a locate builds the path that best matches
        /// the accepted preference; later calls step backwards through siblings.
        /// </summary>
        public bool SelectPath()
        {
            bool oSelectPath = false;
            bool found = false;
            short nCurrLevel = 0;
            // Scratch path with its own array, so stepping can read m_currPath while writing the
            // candidate.
            LocatePath nextPath = new LocatePath();
            nextPath.Initialize();

            if(m_bIsLogging)
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart(
                                            "CFenceLocateHelper.SelectPath", this , 1);

            try
            {
                // No tree means no fence locate since the last reset, or a failed one.
                if(m_objLocateTree == null)
                {
                    found = false;
                }
                else
                {
                    found = true;

                    nCurrLevel = 0;
                    // An empty current path is the signal for a first selection.
                    if(m_currPath.iPathLen == 0)
                    {
                        found =  GetPathWithPrefForPrev(ref m_prevPath, ref m_currPath);
                    }
                    else
                    {
                        // Level 0 starts the search at the root. GetNextPath copies the current
                        // path's prefix into nextPath while it recurses, then changes the deepest
                        // level that still has an earlier sibling.
                        found = GetNextPath(ref nCurrLevel, ref m_currPath, ref nextPath);
                        if(found)
                        {
                            // Only a successful step replaces the current path; when there are no
                            // more paths the caller stays on the last one.
                            CopyPath(ref nextPath, ref m_currPath);
                        }
                        // Drops the scratch references after they have been copied.
                        ReleasePath(ref nextPath);

                    }
                }
                oSelectPath = found;
            }
            catch(System.Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e,
                    "Error in CFenceLocateHelper.SelectPath wrapper method");
            }
            finally
            {
            }

            if(m_bIsLogging)
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                                            "CFenceLocateHelper.SelectPath");


            return oSelectPath; 
        }


        /// <summary>
        /// Saves the current path as the preference for the first SelectPath after the next fence
        /// locate; an empty current path clears the preference.
        /// </summary>
        public void AcceptPath()
        {
            if(m_bIsLogging)
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart(
                                            "CFenceLocateHelper.AcceptPath", this , 1);

            try
            {
                // Copies item by item into m_prevPath's own array, so later changes to m_currPath
                // do not alter the saved preference.
                CopyPath(ref m_currPath, ref m_prevPath);
            }
            catch(System.Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e,
                    "Error in CFenceLocateHelper.AcceptPath wrapper method");
            }
            finally
            {
            }

            if(m_bIsLogging)
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                                            "CFenceLocateHelper.AcceptPath");


        }



        /// <summary>
        /// Forgets both the current and the preferred path, so the next SelectPath picks the last
        /// child at every level with no preference.
        /// </summary>
        public void ClearPath()
        {
            if(m_bIsLogging)
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart(
                                            "CFenceLocateHelper.ClearPath", this , 1);

            try
            {
                ReleasePath(ref m_currPath);
                ReleasePath(ref m_prevPath);
            }
            catch(System.Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e,
                    "Error in CFenceLocateHelper.ClearPath wrapper method");
            }
            finally
            {
            }

            if(m_bIsLogging)
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                                            "CFenceLocateHelper.ClearPath");
        }


        /// <summary>
        /// Returns the tree's leaf nodes; with no tree the property access throws inside the try
        /// block and null is returned.
        /// </summary>
        public LocateNodes GetLeafNodes()
        {
            LocateNodes oLocateNodes = null;
            if (m_bIsLogging)
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CFenceLocateHelper.GetLeafNodes", this, 1);

            try
            {
                oLocateNodes = m_objLocateTree.LeafNodes;
            }
            catch(System.Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e,
                    "Error in CFenceLocateHelper.GetLeafNodes wrapper method");
            }
            finally
            {
            }

            if(m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                                            "CFenceLocateHelper.GetLeafNodes");

            }

            return oLocateNodes;
        }

        /// <summary>
        /// Climbs Parent links from drawingObject to find its owner that sits directly on the
        /// active sheet. It returns that owner, or the object itself when the climb reaches the
        /// application or the application's parent first.
        /// </summary>
        public DrawingObjectBase GetTopOwner(ref DrawingObjectBase drawingObject)
        {
            DrawingObjectBase returnObject = null;
            RADObject currObject = null;


            // Checked before logging and outside the try block, so a null argument always reaches
            // the caller as an exception.
            if (drawingObject == null)
            {
                throw new ArgumentNullException("drawing object");
            }

            if (m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart(
                                                "CFenceLocateHelper.GetTopOwner", this, 1);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In",
                    drawingObject);
            }

            try
            {
                currObject = drawingObject;
                do
                {
                    // Types are compared as ints.
                    if ((int)currObject.Parent.Type == (int)ObjectType.igSheet)
                    {
                        // Only the sheet active now counts; an owner on another sheet does not
                        // stop the loop, which goes on up toward the application.
                        if (object.ReferenceEquals(currObject.Parent,
                            m_objApplication.ActiveDocument.ActiveSheet))
                        {
                            returnObject = (DrawingObjectBase)currObject;
                        }

                    }
                    else if (object.ReferenceEquals(currObject, m_objApplication)
                             || object.ReferenceEquals(currObject, ((RADObject)m_objApplication).Parent))
                    {
                        // No sheet-level owner was found before reaching the application chain, so
                        // the original object is its own top owner.
                        returnObject = drawingObject;
                    }
                    // Moves one level up; the loop ends as soon as returnObject is set.
                    currObject = currObject.Parent;
                }
                while (returnObject == null);

            }
            catch (System.Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e,
                    "Error in CFenceLocateHelper.GetTopOwner wrapper method.");
            }
            finally
            {
            }

            if (m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out",
                    returnObject);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                    "CFenceLocateHelper.GetTopOwner");

            }

            return returnObject;


        }



        /// <summary>
        /// Builds currPath from the root down. At each level it picks the child that is the same
        /// object as prevPath's item at that level, and otherwise the last child. It returns true
        /// when at least one level was filled.
        /// </summary>
        private bool GetPathWithPrefForPrev(ref LocatePath prevPath, ref LocatePath currPath)
        {
            bool retval = false;
            short iLevel = 0;
            DrawingObjectBase pParent = null;
            bool done = false;
            LocateNodes nodes = null;
            bool bFound = false;
            short i = 0;
            short j = 0;

            if(m_bIsLogging)
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart(
                                            "CFenceLocateHelper.GetPathWithPrefForPrev", this , 1);

            try
            {
                // Starts from an empty path, since iPathLen is raised one level at a time below.
                ReleasePath(ref currPath);

                iLevel = 0;
                pParent = null;
                done = false;
                while(!done)
                {
                    // A null pParent gives the top-level nodes; afterwards it is the element just
                    // chosen.
                    nodes = m_objLocateTree.GetChildren(pParent);
                    j = (short)nodes.Count;
                    if(j > 0)
                    {
                        iLevel++;

                        // The preference only applies within the depth of the saved path; deeper
                        // levels always take the last child.
                        if(iLevel <= prevPath.iPathLen)
                        {

                            bFound = false;
                            // Reference equality is used, so an object matches only if the new
                            // tree holds the same instance. Example: prev level 1 is B and the
                            // root children are A, B, C, so i stops at 2 and B is chosen with
                            // index 2.
                            for(i=1; i <= j; i ++)
                            {
                                if(object.ReferenceEquals(
                                    prevPath.zItems[iLevel].objElem, nodes[i - 1]))
                                {
                                    bFound = true;
                                    break;
                                }

                            }
                            if(bFound)
                            {
                                currPath.zItems[iLevel].objElem = (DrawingObjectBase)nodes[i - 1];
                                currPath.zItems[iLevel].iIndex = i;
                            }
                            else
                            {
                                // The preferred object is not among these children, so the last
                                // child is taken, the same default GetFirstPath uses.
                                currPath.zItems[iLevel].objElem = (DrawingObjectBase)nodes[j - 1];
                                currPath.zItems[iLevel].iIndex = j;
                            }
                        }
                        else
                        {
                            currPath.zItems[iLevel].objElem = (DrawingObjectBase)nodes[j - 1];
                            currPath.zItems[iLevel].iIndex = j;
                        }
                        // Length is updated every level, so a walk that stops early still leaves a
                        // valid partial path.
                        currPath.iPathLen = iLevel;
                        // A leaf ends the walk; otherwise the chosen element becomes the parent
                        // for the next level.
                        if(m_objLocateTree.IsLeaf(currPath.zItems[iLevel].objElem))
                        {
                            done = true;
                        }
                        else
                        {
                            pParent = currPath.zItems[iLevel].objElem;
                        }
                    }
                    else
                    {
                        done = true;
                    }
                }
                // iPathLen 0 means the root had no children.
                if(currPath.iPathLen > 0)
                {
                    retval = true;
                }
                else
                {
                    retval = false;
                }

            }
            catch(System.Exception e)
            {
                // A partial path is discarded on failure, so SelectPath sees an empty path and
                // false.
                ReleasePath(ref currPath);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e,
                    "Error in CFenceLocateHelper.GetPathWithPrefForPrev wrapper method");
            }
            finally
            {
            }

            if(m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out",
                                            "System.Boolean",retval.ToString());
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                                            "CFenceLocateHelper.GetPathWithPrefForPrev");

            }

            return retval;
        }

        /// <summary>
        /// Extends path below iLevel by taking the last child at each level until it reaches a
        /// leaf. It returns true on reaching a leaf and false when a non-leaf has no children or
        /// the level is out of range.
        /// </summary>
        private bool GetFirstPath(ref short iLevel, ref LocatePath path)
        {
            bool retval = false;
            DrawingObjectBase pParent = null;
            LocateNodes nodes = null;
            bool found = false;
            bool next_found = false;
            short nChildCount = 0;
            short i = 0;
            short newLevel = 0;

            if(m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart(
                                            "CFenceLocateHelper.GetFirstPath", this , 1);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In", 
                "System.Int32",
                iLevel.ToString());
            }


            try
            {
                // Single | evaluates all three tests. The last test stops growth once iLevel is
                // 20, because a new level 21 would be past the end of zItems.
                if(iLevel < 0 | iLevel > path.iPathLen | iLevel + 1 > MaxLevels)
                {
                    retval = false;
                }
                else
                {
                    next_found = true;
                    found = false;
                    // Level 0 means start at the root; otherwise an element that is already a leaf
                    // ends the descent with success.
                    if (iLevel > 0)
                    {
                        pParent = path.zItems[iLevel].objElem;
                        found = m_objLocateTree.IsLeaf(pParent);
                    }
                    else
                    {
                        pParent = null;
                    }
                    if(!found)
                    {
                        // With a null parent this returns the top-level nodes.
                        nodes = m_objLocateTree.GetChildren(pParent);
                        nChildCount = (short)nodes.Count;
                        if(nChildCount == 0)
                        {
                            next_found = false;
                        }
                        else
                        {
                            // The last child is chosen, so stepping with GetNextPath moves down
                            // through lower indexes. Example: 3 children gives index 3 first, then
                            // 2, then 1.
                            newLevel = (short)(iLevel + 1);
                            path.zItems[newLevel].objElem = (DrawingObjectBase)nodes[nChildCount - 1];
                            path.zItems[newLevel].iIndex = nChildCount;
                            path.iPathLen = newLevel;
                            // Recursion depth equals the number of levels added, and it is bounded
                            // by MaxLevels.
                            next_found = GetFirstPath(ref newLevel, ref path);
                        }
                    }
                }
                retval = next_found;
            }
            catch(System.Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e,
                    "Error in CFenceLocateHelper.GetFirstPath wrapper method");
            }
            finally
            {
            }

            if(m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out", 
                                    "System.Int32",path.iPathLen.ToString());
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                                            "CFenceLocateHelper.GetFirstPath");
            }

            return retval;
        }


        /// <summary>
        /// Finds the path after prevPath, working deepest-first. It copies prevPath's item at each
        /// level into nextPath while recursing, and at the deepest level that has an earlier
        /// sibling it moves to that sibling, then descends with GetFirstPath. It returns false when
        /// every level is at index 1.
        /// </summary>
        private bool GetNextPath(ref short iLevel, ref LocatePath prevPath, ref LocatePath nextPath)
        {
            bool retval = false;
            DrawingObjectBase pParent = null;
            LocateNodes nodes = null;
            bool found = false;
            bool next_found = false;
            short newLevel = 0;
            bool bFound = false;
            short prevIndex = 0;
            short nChildCount = 0;
            short newIndex = 0;

            if(m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart(
                                            "CFenceLocateHelper.GetNextPath", this , 1);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In", 
                    "System.Int32",
                    iLevel.ToString());

            }

            try
            {
                if(iLevel < 0 | iLevel > prevPath.iPathLen | iLevel > 
                   nextPath.iPathLen | iLevel + 1 > MaxLevels)
                {
                    retval = false;
                    found = true;
                }

                // Level 0 is the virtual root, which is never a leaf, so the recursion always goes
                // down at least one level.
                else if(iLevel == 0)
                {
                    found = false;
                }
                else if((int)prevPath.zItems[iLevel].objElem.Type == (int)ObjectType.igUnknownType) 
                {
                    // An element whose Type reports the error constant is treated like a leaf, so
                    // the walk does not ask the tree for its children.
                    found = true;
                }
                else
                {
                    found = m_objLocateTree.IsLeaf(prevPath.zItems[iLevel].objElem);
                }
                // At a leaf there is nothing deeper to change, so it returns false and the caller
                // tries a sibling at its own level.
                if(found)
                {
                    next_found = false;
                }
                else
                {
                    // Copies prevPath's next level before recursing, so nextPath keeps the
                    // unchanged prefix when a deeper level does the stepping.
                    newLevel = (short)(iLevel + 1);
                    nextPath.zItems[newLevel].objElem = prevPath.zItems[newLevel].objElem;
                    nextPath.zItems[newLevel].iIndex = prevPath.zItems[newLevel].iIndex;
                    nextPath.iPathLen = newLevel;
                    // Deeper levels are tried first. Example: with path A(3), B(2) and B a leaf,
                    // the level-2 call returns false, and this level then replaces B with A's
                    // child 1.
                    bFound = GetNextPath(ref newLevel, ref prevPath, ref nextPath);
                    if(bFound)
                    {
                        next_found = true;
                    }
                    else
                    {
                        // A parent of null at level 0 makes the siblings the top-level nodes.
                        if(iLevel == 0)
                        {
                            pParent = null;
                        }
                        else
                        {
                            pParent = prevPath.zItems[iLevel].objElem;
                        }
                        nodes = m_objLocateTree.GetChildren(pParent);
                        // The 1-based position that prevPath held at the level below; its
                        // predecessor is the next candidate.
                        prevIndex = prevPath.zItems[newLevel].iIndex;
                        found = false;
                        nChildCount = (short)nodes.Count;
                        // Index 1 is the first child, so no earlier sibling exists and the caller
                        // one level up has to step instead.
                        if(prevIndex <= 1 | newLevel > prevPath.iPathLen)
                        {
                            next_found = false;
                        }
                        else
                        {
                            // The previous sibling becomes the new item, and nextPath is cut back
                            // to this level before GetFirstPath rebuilds what lies below it.
                            newIndex = (short)(prevIndex - 1);
                            nextPath.zItems[newLevel].objElem = (DrawingObjectBase)nodes[newIndex - 1];
                            nextPath.zItems[newLevel].iIndex = newIndex;
                            nextPath.iPathLen = newLevel;
                            next_found = true;
                            // Descends from the new sibling by always taking last children, so
                            // every subtree is visited from its highest index down.
                            GetFirstPath(ref newLevel, ref nextPath);
                        }
                    }
                }
                retval = next_found;
            }
            catch(System.Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e,
                    "Error in CFenceLocateHelper.GetNextPath wrapper method");
            }
            finally
            {
            }

            if(m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out", 
                                        "System.Int32",prevPath.iPathLen.ToString());
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out", 
                                        "System.Int32",nextPath.iPathLen.ToString());
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                                            "CFenceLocateHelper.GetNextPath");

            }

            return retval;
        }

        /// <summary>
        /// Nulls the element references for levels 1..iPathLen and sets the length to 0; iIndex
        /// values and slots above the old length are left as they are.
        /// </summary>
        private void ReleasePath(ref LocatePath path)
        {
            short i = 0;
            if(m_bIsLogging)
            {            
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart(
                                            "CFenceLocateHelper.ReleasePath", this , 1);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In", 
                    "System.Int32",
                    path.iPathLen.ToString());
                
            }

            try
            {
                // Only the filled levels are cleared, so items above iPathLen may still hold
                // references from a longer earlier path.
                for(i=1; i <= path.iPathLen; i++)
                {                    
                    path.zItems[i].objElem = null;
                }
                // Readers check iPathLen, so 0 is enough to make the path empty.
                path.iPathLen = 0;
            }
            catch(System.Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e,
                    "Error in CFenceLocateHelper.ReleasePath wrapper method");
            }
            finally
            {
            }

            if(m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                                            "CFenceLocateHelper.ReleasePath");
            }
        } 

        /// <summary>
        /// Makes destPath an item-by-item copy of srcPath. The element references are shared, but
        /// the two arrays stay separate.
        /// </summary>
        private void CopyPath(ref LocatePath srcPath, ref LocatePath destPath)
        {
            short i = 0;

            if(m_bIsLogging)
            {            
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart(
                                            "CFenceLocateHelper.CopyPath", this , 1);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("In", 
                    "System.Int32",
                    srcPath.iPathLen.ToString());
            }
            
            try
            {
                // The destination is emptied first so that no references from a longer earlier
                // path stay within its new length.
                ReleasePath(ref destPath);
                // Copies levels 1..iPathLen into destPath's own array; assigning the struct
                // instead would make both paths share one array.
                for(i=1; i <= srcPath.iPathLen; i++)
                {
                    destPath.zItems[i].objElem = srcPath.zItems[i].objElem;
                    destPath.zItems[i].iIndex = srcPath.zItems[i].iIndex;
                }
                destPath.iPathLen = srcPath.iPathLen;
            }
            catch(System.Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e,
                    "Error in CFenceLocateHelper.CopyPath wrapper method");
            }
            finally
            {
            }
            if(m_bIsLogging)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out", 
                                    "System.Int32",destPath.iPathLen.ToString());
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd(
                                            "CFenceLocateHelper.CopyPath");
            }
        }

	}
}
