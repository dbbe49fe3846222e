/*
 * Finds the drawing graphics under a point on the sheet captured at Initialize and lets a caller
 * step through the overlapping hits one owner-to-leaf path at a time. The expected order is
 * Initialize, then Locate for a point, then SelectPath, which can be called again to step to the
 * next hit. Locate fills a locate tree for the point, and SelectPath builds m_currPath from it.
 * The first call after a Locate prefers the nodes of the path last stored by AcceptPath, and later
 * calls step to the next path in the tree. The getters read m_currPath: GetTopGraphic skips types
 * registered with AddTransparentOwner, and HighlightTopGraphic puts that graphic into a blinking
 * highlight list. Paths and node positions count from 1, and almost every failure is logged
 * through Logger.HandleRADError rather than thrown.
 */
using System;
using System.Linq;
using Valnovex.RAD2D.Components.ErrorLogger;

//disable the warnings for variables that are declared but never used.
#pragma warning disable 0168
namespace Valnovex.RAD2D.Components.LocateHelper
{
    /// <summary>
    /// Holds one locate tree and two paths: m_currPath is the path every getter reads, and
    /// m_prevPath is the accepted path that steers the first selection after each Locate.
    /// </summary>
    public class CLocateHelper : RADObject
    {
        /// <summary>
        /// Growth step for the transparent owner type array; the constructor also uses it as the
        /// starting capacity.
        /// </summary>
        private const int INC_STEP = 6;
        //Declare members.
        private Application m_objApplication;
        /// <summary>
        /// Sheet captured by Initialize; Locate always searches this sheet, even if another sheet
        /// becomes active later.
        /// </summary>
        private Sheet m_objSheet;
        /// <summary>
        /// Tree of hits built by the last Locate; it is null before the first Locate or after a
        /// failed one. SelectPath throws in that case, while the other readers report no graphics.
        /// </summary>
        private LocateTree m_objLocateTree;
        /// <summary>
        /// Filter created in Initialize and passed unchanged to every Locate.
        /// </summary>
        private LocateFilter m_objLocateFilter;
        /// <summary>
        /// Highlight list created in Initialize; HighlightTopGraphic clears and refills it.
        /// </summary>
        private HighlightList m_objHilite;
        /// <summary>
        /// Search radius passed to Sheet.Locate.
        /// </summary>
        private double m_dRadius;
        /// <summary>
        /// Registered transparent owner types; only the first m_ArryIndex entries are in use, and
        /// the rest is spare capacity.
        /// </summary>
        long[] m_ArryTransOwnerType;
        /// <summary>
        /// Current capacity of m_ArryTransOwnerType.
        /// </summary>
        private long m_ArryTotalSize;
        /// <summary>
        /// Number of registered transparent types, which is also the slot the next one is stored
        /// in.
        /// </summary>
        private long m_ArryIndex;
        /// <summary>
        /// Path stored by AcceptPath; Locate leaves it alone so that it can steer the next
        /// selection.
        /// </summary>
        private LocatePath m_prevPath = new LocatePath();
        /// <summary>
        /// Path the getters read; Locate, ClearPath and ReleasePath empty it, and SelectPath fills
        /// it.
        /// </summary>
        private LocatePath m_currPath = new LocatePath();
        //Function : Releases the path object contained in the locate path.
        private void ReleasePath(ref LocatePath path)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CLocateHelper.ReleasePath", this, 0);
            }
            // Clears objElem in slots 1 to iPathLen so the path no longer refers to graphics, then
            // sets the length to zero. Slots beyond the old length and the iIndex values are left
            // as they were, and the path object itself is reused rather than replaced.
            if (path != null && path.zItems != null)
            {
                try
                {
                    for (int i = 1; i <= path.iPathLen; i++)
                    {
                        path.zItems[i].objElem = null;
                    }
                    path.iPathLen = 0;
                }
                catch (Exception except)
                {
                    Logger.HandleRADError(except, "Cannot ReleasePath");
                }
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CLocateHelper.ReleasePath");
            }
        }
        //Private method that builds the path upto the given level
        //The method searches for the payh using the previous path object that has been passed to the method.
        private bool GetPathWithPrefForPrev(LocatePath prevPath, LocatePath currPath)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CLocateHelper.GetPathWithPrefForPrev", this, 2);
                m_log.LogParameter("object", prevPath);
                m_log.LogParameter("object", currPath);
            }

            bool found = false;
            int levelCount = 0;
            int found_node = 0;
            int iCount = 0;
            object groupOwner = null;
            bool bIsNodesepty = false;
            int numNodes = 0;

            try
            {
                // The result is rebuilt from the root, so any earlier content of currPath is
                // dropped first.
                this.ReleasePath(ref currPath);

                // Walks from the root down. groupOwner starts as null, which asks the tree for its
                // top-level nodes, and then becomes the chosen node at each non-leaf level.
                // Example: with previous path [A, B], root children [X, A, Y], and A's children
                // [B, C] with B a leaf, A is found at index 2 and B at index 1, so the path
                // becomes [A(2), B(1)] with length 2.
                while (bIsNodesepty == false)
                {
                    LocateNodes Locatenodes = m_objLocateTree.GetChildren((DrawingObjectBase)groupOwner);
                    numNodes = Locatenodes.Count;
                    if (numNodes > 0)
                    {
                        levelCount++;
                        // Only levels that the previous path reaches can be matched; deeper levels
                        // always take the last child.
                        if (levelCount <= prevPath.iPathLen)
                        {
                            //Search for the previous index.
                            bool bFound = false;
                            found_node = 1;
                            while (found_node <= numNodes)
                            {
                                if (prevPath.zItems[levelCount].objElem == Locatenodes[found_node - 1])
                                {
                                    bFound = true;
                                    break;
                                }
                                found_node += 1;
                            }
                            if (bFound)
                            {
                                currPath.zItems[levelCount].objElem = Locatenodes[found_node - 1];
                                currPath.zItems[levelCount].iIndex = found_node;
                            }
                            else
                            {
                                // The previous node is not among these children, so the last child
                                // is taken, the same default used below the previous path's depth.
                                currPath.zItems[levelCount].objElem = Locatenodes[numNodes - 1];
                                currPath.zItems[levelCount].iIndex = numNodes;
                            }
                        }
                        else
                        {
                            currPath.zItems[levelCount].objElem = Locatenodes[numNodes - 1];
                            currPath.zItems[levelCount].iIndex = numNodes;
                        }
                        // The length is raised as each level is written, so the path stays
                        // consistent after every step.
                        currPath.iPathLen = levelCount;
                        // A leaf ends the walk; otherwise the chosen node becomes the owner whose
                        // children are read on the next pass.
                        if (m_objLocateTree.IsLeaf((DrawingObjectBase)currPath.zItems[levelCount].objElem))
                        {
                            bIsNodesepty = true;
                        }
                        else
                        {
                            groupOwner = currPath.zItems[levelCount].objElem;
                        }
                    }
                    else
                    {
                        // No children under this owner, either because the tree is empty at the
                        // root or because a non-leaf node has nothing under it; the walk stops
                        // with the levels already set.
                        bIsNodesepty = true;
                    }
                }
                // An empty tree at the root leaves the length at 0, so the method reports false.
                if (currPath.iPathLen > 0)
                {
                    found = true;
                }
                else
                {
                    found = false;
                }
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e, "Error in CLocateHelper.GetPathWithPrefForPrev");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", found);
                m_log.LogFunctionEnd("CLocateHelper.GetPathWithPrefForPrev");
            }
            return found;
        }

        //This method recursively builds the locate path from the given level and sets the 
        //path upto the given level to be the first possible graphic for the givel level.
        private bool GetFirstPath(int iLevel, LocatePath path)
        {
            object groupOwner = null;
            LocateNodes Locatenodes = null;
            bool bIsLeaf = false;
            bool bNodeFound = true;
            int numNodes = 0;
            int newlevel = 0;
            bool nextPathFound = false;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CLocateHelper.GetFirstPath", this, 2);
                m_log.LogParameter("System.Int32", iLevel);
                m_log.LogParameter("object", path);
            }

            // Levels run from 0, the root with no owner element, up to the current path length.
            // iLevel above 20 is rejected so that newlevel never goes past slot 21.
            if (iLevel < 0 || iLevel > path.iPathLen || iLevel + 1 > 21)
            {
                m_log.LogToFile("Invalid Parameters received in CLocateHelper.GetFirstPath");
                nextPathFound = false;
            }
            else
            {
                bNodeFound = true;
                bIsLeaf = false;
                //If this level also build a locate path for this level as the first possible owner path.
                try
                {
                    // Level 0 has no owner element, so the root's children are used; at deeper
                    // levels a leaf ends the descent with success.
                    if (iLevel > 0)
                    {
                        groupOwner = path.zItems[iLevel].objElem;
                        bIsLeaf = m_objLocateTree.IsLeaf((DrawingObjectBase)groupOwner);
                    }
                    else
                    {
                        groupOwner = null;
                    }
                    if (bIsLeaf == false)
                    {
                        Locatenodes = m_objLocateTree.GetChildren((DrawingObjectBase)groupOwner);
                        numNodes = Locatenodes.Count;
                        if (numNodes == 0)
                        {
                            // A non-leaf owner with no children makes the whole call, and every
                            // caller up the recursion, return false.
                            bNodeFound = false;
                        }
                        else
                        {
                            // Descends through the last child at each level and keeps levels 1 to
                            // iLevel untouched. Because paths start at the last child, GetNextPath
                            // steps each index down from Count towards 1.
                            newlevel = iLevel + 1;
                            path.zItems[newlevel].objElem = Locatenodes[numNodes - 1];
                            path.zItems[newlevel].iIndex = numNodes;
                            path.iPathLen = newlevel;
                            bNodeFound = GetFirstPath(newlevel, path);
                        }
                    }
                    nextPathFound = bNodeFound;
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error calling CLocateHelper.GetFirstPath");
                }
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", nextPathFound);
                m_log.LogFunctionEnd("CLocateHelper.GetFirstPath");
            }
            return nextPathFound;
        }

        //Function : Private method GetNextPath that looks up the next possible path to update the destPath.
        //The method takes the argument the level from which the path is to be built. If the new path is found
        //The method returns true.
        //The method searches for the path objects in the locate tree using index as the first criteria to search.
        //Once the index is exhausted the method calls recursive until the next possible path has been identified.
        private bool GetNextPath(int iLevel, LocatePath prevPath, LocatePath nextPath)
        {
            object groupOwner = null;
            LocateNodes siblings = null;
            bool bIsLeaf = false;
            bool bNextPathFound = false;
            int newLevel = 0;
            bool nextfound = false;
            int graphicIndex = 0;
            int ownerindex = 0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CLocateHelper.GetNextPath", this, 3);
                m_log.LogParameter("System.Int32", iLevel);
                m_log.LogParameter("object", prevPath);
                m_log.LogParameter("object", nextPath);
            }

            // iLevel must lie within both paths and be at most 20, since level iLevel+1 is
            // written.
            if (iLevel < 0 || iLevel > prevPath.iPathLen || iLevel > nextPath.iPathLen ||
            				iLevel + 1 > 21)
            {
                m_log.LogToFile("CLocateHelper.GetNextPath has invalid parameters");
                bNextPathFound = false;
            }
            else
            {
                try
                {
                    // Level 0 stands for the root, which is never treated as a leaf.
                    if (iLevel == 0)
                    {
                        bIsLeaf = false;
                    }
                    else
					{
						// Type is read through dynamic binding. A 2D symbol counts as a leaf here
						// without asking the tree, so stepping never moves among nodes below a
						// symbol and instead moves on to the symbol's previous sibling.
						dynamic val = prevPath.zItems[iLevel].objElem;
                        if (val.Type == ObjectType.igSymbol2d)
                        {
                            bIsLeaf = true;
                        }
                        else
                        {
                            bIsLeaf = m_objLocateTree.IsLeaf((DrawingObjectBase)prevPath.zItems[iLevel].objElem);
                        }
                    }
                    if (bIsLeaf == true)
                    {
                        bNextPathFound = false;
                    }
                    else
                    {
                        // Copies the next deeper node from prevPath and first tries to advance
                        // further down. The deepest level that still has an earlier sibling is
                        // therefore changed first, like a counter counting down from the leaf.
                        newLevel = iLevel + 1;
                        nextPath.zItems[newLevel].objElem = prevPath.zItems[newLevel].objElem;
                        nextPath.zItems[newLevel].iIndex = prevPath.zItems[newLevel].iIndex;
                        nextPath.iPathLen = newLevel;
                        nextfound = GetNextPath(newLevel, prevPath, nextPath);
                        if (nextfound)
                        {
                            bNextPathFound = true;
                        }
                        else
                        {
                            //Get the Next Level Node and see if ther are more graphics
                            if (iLevel == 0)
                            {
                                groupOwner = null;
                            }
                            else
                            {
                                groupOwner = prevPath.zItems[iLevel].objElem;
                            }
                            // groupOwner is the node at iLevel, or null for the root, so these
                            // siblings all share the owner of the node at newLevel.
                            siblings = m_objLocateTree.GetChildren((DrawingObjectBase)groupOwner);
                            // Index of the node now on the path below groupOwner. At index 1 there
                            // is no earlier sibling, so the call one level up must advance
                            // instead.
                            graphicIndex = prevPath.zItems[newLevel].iIndex;
                            ownerindex = siblings.Count;
                            if (graphicIndex <= 1 || newLevel > prevPath.iPathLen)
                            {
                                bNextPathFound = false;
                            }
                            else
                            {
                                // Example: for path [G(3), L(2)] where G has children [L1, L2],
                                // the call at level 2 fails on the leaf, so here L(2) becomes
                                // L1(1). The next call finds index 1 at level 2 and falls back to
                                // level 0, where G(3) becomes root node 2 followed by its last
                                // descendants. When every level is at index 1, false is returned.
                                ownerindex = graphicIndex - 1;
                                nextPath.zItems[newLevel].objElem = siblings[ownerindex - 1];
                                nextPath.zItems[newLevel].iIndex = ownerindex;
                                nextPath.iPathLen = newLevel;
                                bNextPathFound = true;
                                // Rebuilds the levels below the new sibling from its last child
                                // downward, replacing what was copied from prevPath.
                                GetFirstPath(newLevel, nextPath);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "CLocateHelper.GetNextPath has failed");
                }
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", bNextPathFound);
                m_log.LogFunctionEnd("CLocateHelper.GetNextPath");
            }
            return bNextPathFound;
        }

        //Function private method to copy the given path to the dest path parameter
        //The method assumes that the dest path has been initialized.
        //If there are no errors with the path the method copies completely the elements of one to another.
        private void CopyPath(LocatePath srcPath, LocatePath destPath)
        {
            int iLevel = 0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CLocateHelper.CopyPath", this, 2);
                m_log.LogParameter("object", srcPath);
                m_log.LogParameter("object", destPath);
            }

            try
            {
                // dest is emptied first, so slots beyond the new length keep no references from
                // its older, longer content.
                this.ReleasePath(ref destPath);
                for (iLevel = 1; iLevel <= srcPath.iPathLen; iLevel++)
                {
                    destPath.zItems[iLevel].objElem = srcPath.zItems[iLevel].objElem;
                    destPath.zItems[iLevel].iIndex = srcPath.zItems[iLevel].iIndex;
                }
                destPath.iPathLen = srcPath.iPathLen;
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e, "The method CLocateHelper.CopyPath failed");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CLocateHelper.CopyPath");
            }
        }

        //Function : AddTransparentOwner method of the Locate Helper. Method allows to add sheet types and other 
        //transparent owner types that have to be ignored in the locate path.
        //Therefore the top most owners as reported by the Locate Helper equals the graphic that is seen on the Sheet.
        public void AddTransparentOwner(long transOwnerType)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CLocateHelper.AddTransparentOwner", this, 1);
                m_log.LogParameter("System.Int32", transOwnerType);
            }

            try
            {
                // Capacity grows by INC_STEP when full: with 6 types stored, the seventh call
                // resizes the array to 12 and stores the value at index 6. Duplicates are stored
                // again and only lengthen the lookup in GetTopGraphic.
                if (m_ArryIndex == m_ArryTotalSize)
                {
                    m_ArryTotalSize = m_ArryTotalSize + INC_STEP;
                    Array.Resize<long>(ref m_ArryTransOwnerType, (int)m_ArryTotalSize);
                }
                m_ArryTransOwnerType[m_ArryIndex] = transOwnerType;
                m_ArryIndex += 1;
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "ErrorSetting CLocateHelper.AddTransparentOwner");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CLocateHelper.AddTransparentOwner");
            }
        }
        public CLocateHelper()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CLocateHelper.CLocateHelper", this, 0);
            }   
            
            // Default radius used by Locate until Radius is set.
            m_dRadius = 0.01;
            //Allowing 6 elements to pass. this may increase as required.
            m_ArryTotalSize = INC_STEP;
            m_ArryIndex = 0;
            m_ArryTransOwnerType = new long[m_ArryTotalSize];
            m_prevPath = new LocatePath();
            m_currPath = new LocatePath();

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CLocateHelper.CLocateHelper");
            }        
        }

        ~CLocateHelper()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CLocateHelper.~CLocateHelper", this, 0);
            }
           
            try
            {
                // Drops the references to the application objects and empties both paths; any
                // failure is logged.
                m_objApplication = null;
                m_objSheet = null;
                m_objLocateFilter = null;
                m_objLocateTree = null;
                m_objHilite = null;
                m_ArryTransOwnerType = null;

                ReleasePath(ref m_prevPath);

                ReleasePath(ref m_currPath);
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CLocateHelper.~CLocateHelper");
            }            
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CLocateHelper.~CLocateHelper");
            }         
        }

        //Function: The initialize is the place where the Graphics Database, Locate Filter and the Highlight object is
        //created and accessed. We do not put this code in the constructor because the constructor might be called when the
        //Database is not available.
        public void Initialize(Application appObj)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CLocateHelper.Initialize", this, 1);
                m_log.LogParameter("object", appObj);
            }

            try
            {
                // This throw is caught just below, so a null application is only logged, and the
                // helper stays without a sheet, filter and highlight list.
                if(appObj == null)
                    throw new Exception("CLocateHelper.Initialize pass null appObj");
                
                m_objApplication = appObj;
                // The sheet active at this moment is the one every later Locate searches.
                m_objSheet = appObj.ActiveDocument.ActiveSheet;
                m_objLocateFilter = appObj.CreateLocateFilter();
                // Graphics added by HighlightTopGraphic blink in the foreground.
                m_objHilite = appObj.AddHighlightList(HighlightTypeConstants.HighlightTypeBlinkForeground);
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex,"Error in CLocateHelper.Initialize");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CLocateHelper.Initialize");
            }
        }

        //Getter setter for the locate Radius using the Locate Filter Balloon.
        public double Radius
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CLocateHelper.Radius", this, 0);
                }        

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", m_dRadius);
                    m_log.LogFunctionEnd("CLocateHelper.Radius");
                }

                return m_dRadius;
            }

            set
            {

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CLocateHelper.Radius", this, 1);
                    m_log.LogParameter("System.Double", (double)value);
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("CLocateHelper.Radius");
                }

                // Any double is stored without checks; the value only takes effect on the next
                // Locate.
                m_dRadius = (double)value;
            }    
        }

        //Function GetLeafGraphic : Function returns the last graphic element in the locate path object that was been built.
        //They LocateHelper Object currently maintains one Locate Path at any given point of time.
        //The LocateHelper Object does not maintain pointer to the Path that was created.
        public void GetLeafGraphic(out object graphic)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CLocateHelper.GetLeafGraphic", this, 0);
            } 
            
            graphic = null;

            try
            {
                // An empty path leaves graphic null; the path is empty after Locate until
                // SelectPath runs, and after ClearPath.
                if (m_currPath.iPathLen > 0)
                {
                    // The last filled slot holds the leaf, or the deepest node reached.
                    graphic = m_currPath.zItems[m_currPath.iPathLen].objElem;
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in GetLeafGraphic");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", graphic);
                m_log.LogFunctionEnd("CLocateHelper.GetLeafGraphic");
            }
        }

        //Function : GetTopGraphic The method returns the top level graphic ignoring the transparent owners specified
        //As a Locate Path.
        //The method traverses upto level 0 to get the top level graphic.
        public void GetTopGraphic(out object graphic)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CLocateHelper.GetTopGraphic", this, 0);
            }
            
            int topIndx = 0;
            int iLevel = 0;
            long type = 0;
            long j = 0;
            graphic = null;

            try
            {
                // The first level whose Type is not registered sets topIndx and ends the loop, so
                // the result is the outermost level that is not transparent. Example: for a path
                // with types [T, G, L] and only T registered, topIndx is 2; with G and L
                // registered instead, it is 1.
                for (iLevel = 1; iLevel <= m_currPath.iPathLen; iLevel++)
                {
                    dynamic val = m_currPath.zItems[iLevel].objElem;
                    try
                    {
                        // An element whose Type cannot be read is skipped, so it can never become
                        // the result.
                        type = (long)val.Type;
                    }
                    catch (Exception c)
                    {
                        //We cannot exclude this empty catch block because in the above code we have catch on a dynamic I/F
                        //Resolved at run time so we cannot catch the right type.
                        continue;
                    }
                    for (j = 0; j < m_ArryIndex; j++)
                    {
                        if (type == m_ArryTransOwnerType[j])
                        {
                            break;
                        }
                    }                  
                    // j reaches m_ArryIndex only when no registered type matched.
                    if (j == m_ArryIndex)
                    {
                        topIndx = iLevel;
                        break;
                    }
                }
                // If every level is transparent or unreadable, graphic stays null.
                if (topIndx > 0)
                {
                    graphic = m_currPath.zItems[topIndx].objElem;
                }
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e,"Error in CLocateHelper.GetTopGraphic");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", graphic);
                m_log.LogFunctionEnd("CLocateHelper.GetTopGraphic");
            }
        }

        //Function: GetLocatedGraphic : The method returns the located graphic at the specified index in the Locate
        //Path. This method is typically used in case of client wants to traverse the Locate Path and select the located
        //graphic at any particular level.
        public void GetLocatedGraphic(long level, out object graphic)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CLocateHelper.GetLocatedGraphic", this, 1);
                m_log.LogParameter("System.Int32", level);
            }

            graphic = null;

            try
            {
                // Levels are 1-based: 1 is the outermost node below the root and LevelCount() is
                // the leaf; any other value leaves graphic null.
                if (level > 0 && level <= m_currPath.iPathLen)
                {
                    graphic = m_currPath.zItems[level].objElem;
                }
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e,"Error in CLocateHelper.GetLocatedGraphic");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", graphic);
                m_log.LogFunctionEnd("CLocateHelper.GetLocatedGraphic");
            }
        }

        /// <summary>
        /// Returns 0 after Locate or ClearPath until SelectPath builds a path.
        /// </summary>
        public long LevelCount()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CLocateHelper.LevelCount", this, 0);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", m_currPath.iPathLen);
                m_log.LogFunctionEnd("CLocateHelper.LevelCount");
            }

            return m_currPath.iPathLen;
        }

        public bool GraphicsFound()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CLocateHelper.GraphicsFound", this, 0);
            }

            bool bFound = false;
            try
            {
                if(m_objLocateTree != null)
                {
                    // Children of the null owner are the top-level hits, so any hit gives true;
                    // with no Locate yet the result is false.
                    var objNodes = m_objLocateTree.GetChildren((DrawingObjectBase)null);
                    if (objNodes.Count > 0)
                    {
                        bFound = true;
                    }
                }            
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e, "Error in CLocateHelper.GraphicsFound");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", bFound);
                m_log.LogFunctionEnd("CLocateHelper.GraphicsFound");
            }

            return bFound;
        }

        //Function HighlightTopGraphic.
        public void HighlightTopGraphic()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CLocateHelper.HighlightTopGraphic", this, 0);
            }
            
            try
            {
                // Without Initialize this throw is caught and logged, and nothing is highlighted.
                if(m_objHilite == null)
                    throw new Exception("CLocateHelper.HighlightTopGraphic has null highlite object"); 
                
                // The list is cleared even when no path is selected, so an earlier highlight does
                // not stay on.
                m_objHilite.Clear();
                
                if (m_currPath.iPathLen > 0)
				{
					object graphic = null;
					GetTopGraphic(out graphic);
					if (graphic != null)
					{
						m_objHilite.Add((DrawingObjectBase)graphic);
					}
				}
			}
            catch (Exception e)
            {
                Logger.HandleRADError(e, "Error in CLocateHelper.HighlightTopGraphic");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CLocateHelper.HighlightTopGraphic");
            }
        }

        public void Locate(double x, double y)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CLocateHelper.Locate", this, 0);
                m_log.LogParameter("System.Double", x);
                m_log.LogParameter("System.Double", y);
            }
            
            try
            {
                // The old tree and the current path are dropped before searching, so if
                // Sheet.Locate fails the tree stays null. m_prevPath is kept so that the next
                // SelectPath can prefer the accepted graphics.
                m_objLocateTree = null;
                this.ReleasePath(ref m_currPath);
                // Collects hits within m_dRadius of (x, y) using the filter from Initialize; the
                // new tree comes back through the ref argument.
                m_objSheet.Locate(x, y, m_dRadius, m_objLocateFilter, out m_objLocateTree);
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e,"Error in CLocateHelper.Locate");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CLocateHelper.Locate");
            }
        }
        public bool SelectPath()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CLocateHelper.SelectPath", this, 0);
            }

            bool bFound = true;
            LocatePath path = new LocatePath();
			// This throw is outside the try block, so calling SelectPath without a successful
			// Locate reaches the caller instead of being logged.
			if(m_objLocateTree == null)
				throw new Exception("CLocateHelper.SelectPath has null Locate Tree"); 
		
			int level = 0;
            try
            {
                // The first call after Locate or ClearPath builds the path guided by the accepted
                // path. Later calls step to the next path, and when none is left they return
                // false.
                if (m_currPath.iPathLen == 0)
                {
                    bFound = GetPathWithPrefForPrev(m_prevPath, m_currPath);
                }
                else
                {
                    // Stepping starts at level 0, the root, and writes into the temporary path, so
                    // m_currPath keeps its value when no next path exists.
                    bFound = GetNextPath(level, m_currPath, path);
                    if (bFound)
                    {
                        this.CopyPath(path, m_currPath);
                    }
                    // The temporary path's graphic references are cleared before the method
                    // returns.
                    this.ReleasePath(ref path);
                }
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e,"Error in CLocateHelper.SelectPath");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("System.Boolean", bFound);
                m_log.LogFunctionEnd("CLocateHelper.SelectPath");
            }

            return bFound;
        }

        //Function To be Called when the prev path has to be over written by the current path.
        public void AcceptPath()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CLocateHelper.AcceptPath", this, 0);
            }
            
            try
            {
                // The next SelectPath after a Locate picks the same graphics wherever they are
                // still hit.
                this.CopyPath(m_currPath, m_prevPath);
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e, "Error in CLocateHelper.AcceptPath");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CLocateHelper.AcceptPath");
            }        
        }
        //Function: Clears the path data.
        public void ClearPath()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CLocateHelper.ClearPath", this, 0);
            }
            
            try
            {
                // With both paths empty, the next SelectPath takes the last node at every level.
                this.ReleasePath(ref m_currPath);
                this.ReleasePath(ref m_prevPath);
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e,"Error in CLocateHelper.ClearPath");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CLocateHelper.ClearPath");
            }
        }

        public LocateNodes GetLeafNodes()
        {
            LocateNodes leafNodes = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CLocateHelper.GetLeafNodes", this, 0);
            }

            try { 
                // Returns null before the first Locate or after a failed one.
                if(m_objLocateTree != null)
                {
                    leafNodes = m_objLocateTree.LeafNodes;
                }
            }
            catch(Exception e)
            {
                Logger.HandleRADError(e,"Error in CLocateHelper.GetLeafNodes");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", leafNodes);
                m_log.LogFunctionEnd("CLocateHelper.GetLeafNodes");
            }
            return leafNodes;
        }

        //method to get the top owner graphic. For some of the 3rd party documents like DGN and DWG we cannot identify what type of owner object.
        //Owner object is. Basically we iterate from the objGraphic till the Null is reached. We check the graphic at every level with the application object.
		//Sheet object and RAD Object. If there is match we cannot select the top owner else we select the top owner graphic. This should be 
		//acceptable since we do not support nested sheets.
		//This method should be called after the user has selected the graphics using the Locate Helper Select Path Method.
        public object GetTopOwner(object objGraphic)
        {
            object topOwnerGraphic = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CLocateHelper.GetTopOwner", this, 1);
                m_log.LogParameter("object", objGraphic);
            }

            if (objGraphic == null)
            {
                topOwnerGraphic = null;
            }
            else {
                try
                {
                    dynamic graphic = objGraphic;
                    // Walks up the Parent links until a result is set. A graphic whose parent is a
                    // sheet becomes the result only when that sheet is the active one. Example:
                    // for a line inside a group on the active sheet, the group is returned.
                    while(topOwnerGraphic == null){ 
                        // Members are bound at run time, so a missing Parent or Type throws; the
                        // error is logged and whatever was found so far, usually null, is
                        // returned.
                        if(graphic.Parent.Type == ObjectType.igSheet)
                        {
                            if( graphic.Parent == m_objApplication.ActiveDocument.ActiveSheet)
                            {
                                topOwnerGraphic =  graphic;
                            }
                        }
                        else if( (graphic == m_objApplication) || (graphic == ((RADObject)m_objApplication).Parent))
                        {
                            // The walk has reached the application or its Parent without meeting
                            // the active sheet, so the input graphic itself is returned.
                            topOwnerGraphic = objGraphic;
                        }                
                        // Each pass moves one owner level up.
                        graphic =  graphic.Parent;
                    }
                }
                catch (Exception e)
                {
                    Logger.HandleRADError(e, "Error in CLocateHelper.GetTopOwner");
                }
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", topOwnerGraphic);
                m_log.LogFunctionEnd("CLocateHelper.GetTopOwner");
            }

            return topOwnerGraphic;
        }
    }
}
#pragma warning restore 0168
