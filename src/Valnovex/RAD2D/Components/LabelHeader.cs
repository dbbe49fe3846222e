/*
 * Gives a symbol-labelling command one shared set of state: the objects to select, the drag target
 * point, the command state, the target count and cached attribute and parameter lists. All of it
 * lives in static fields of MSymbolLabel and is reached through CSymbolLabel's static members,
 * each bracketed by start and end trace calls when logging is on. The locate methods must run
 * MSymbolLabel.DoLocate at a point before reading g_iNumTargets, and they fetch top and leaf
 * graphics only when that count is nonzero. Lists are created lazily on first add or read, and
 * exceptions in the helpers go to HandleRADError. CParameterInfo is a traced name and value pair
 * held in the cached parameter list.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.RAD2D.Components
{
    /// <summary>
    /// A named double value of the kind held in the list returned by CachedParameters; its
    /// accessors only store and return the two fields, writing trace entries through the inherited
    /// m_log when m_bIsLogging is set.
    /// </summary>
    public class CParameterInfo : RADObject
    {
        /// <summary>
        /// Holds 0.0 until Value is first assigned, and 13 holds null until Name is assigned.
        /// </summary>
        double m_dValue;
        string m_strName;

        public double Value
        {
            get
            {
                // The third argument of LogFunctionStart is 0 for getters and 1 for setters, and
                // throughout this document it matches the number of input values logged right
                // after it.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CParameterInfo.Value", this, 0);
                }
                if (m_bIsLogging)
                {
                    // The getter logs its result under the label "Out", while the setter logs its
                    // argument under its type name, so the trace shows whether a value was read or
                    // written.
                    m_log.LogParameter("Out", m_dValue);
                    m_log.LogFunctionEnd("CParameterInfo.Value");
                }
                return m_dValue;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CParameterInfo.Value", this, 1);
                    m_log.LogParameter("System.Double", value);
                }
                // No range check is made: NaN, infinities and negative values are stored exactly
                // as given.
                m_dValue = value;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("CParameterInfo.Value");
                }
            }
        }
        public string Name
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CParameterInfo.Name", this, 0);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", m_strName);
                    m_log.LogFunctionEnd("CParameterInfo.Name");
                }
                return m_strName;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CParameterInfo.Name", this, 1);
                    m_log.LogParameter("System.String", value);
                }
                // Null and empty strings are stored as given; nothing here enforces unique names
                // within the cached parameter list.
                m_strName = value;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("CParameterInfo.Name");
                }
            }
        }
    }

    /// <summary>
    /// A static facade with no instance state of its own: every member reads or writes static
    /// fields of MSymbolLabel, so a value set through one caller is what every other caller sees.
    /// </summary>
    public class CSymbolLabel : RADObject
    {
        // Wrapper functions C# definitions
        public static void ClearObjectsToSelect()
        {
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSymbolLabel.CallSetPreferredTargets", null, 0);
            }
            // A null list and an empty list are each written to the log file, and neither throws;
            // a null list stays null, because only AddObjectToSelect creates it.
            if (MSymbolLabel.g_collObjsToSelect == null)
            {
                string strTemp = null;
                strTemp = "CSymbolLabel.CallSetPreferredTargets: g_collObjsToSelect is null";
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogToFile(strTemp);
            }
            else if (MSymbolLabel.g_collObjsToSelect.Count == 0)
            {
                string strTemp1 = null;
                strTemp1 = "CSymbolLabel.CallSetPreferredTargets: g_collObjsToSelect.Count = 0";
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogToFile(strTemp1);
            }
            else
            {
                // Clear empties the existing instance rather than replacing it, so a reference
                // obtained earlier from ObjectsToSelect now sees an empty list.
                MSymbolLabel.g_collObjsToSelect.Clear();
            }
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSymbolLabel.CallSetPreferredTargets");
            }
        }
        /// <summary>
        /// Accepts any object but stores it as a RADObject in the shared selection list that
        /// ObjectsToSelect returns.
        /// </summary>
        public static void AddObjectToSelect(object objGraphic)
        {
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSymbolLabel.AddObjectToSelect", null, 1);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", objGraphic);
            }
            try
            {
                // The list is created on the first add, so ObjectsToSelect returns null until this
                // method has run once.
                if (MSymbolLabel.g_collObjsToSelect == null)
                {
                    MSymbolLabel.g_collObjsToSelect = new List<RADObject>();
                }
                // A non-RADObject argument makes the cast throw InvalidCastException, which the
                // catch below passes to HandleRADError, and nothing is added. A null argument
                // casts without error and is stored as a null entry.
                MSymbolLabel.g_collObjsToSelect.Add((RADObject)objGraphic);
            }
            catch (Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in CSymbolLabel.AddObjectToSelect");
            }
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSymbolLabel.AddObjectToSelect");
            }
        }
        /// <summary>
        /// Builds the behaviours object on the first read and returns that same instance on every
        /// later read.
        /// </summary>
        public static CSymbolBehaviors SymbolBehaviors
        {
            get
            {
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSymbolLabel.SymbolBehaviors", null, 0);
                }
                try
                {
                    if (MSymbolLabel.g_SymbolBehaviors == null)
                    {
                        MSymbolLabel.g_SymbolBehaviors = new CSymbolBehaviors();
                        // g_Application is read only at this first creation, so an application
                        // assigned to it later never reaches the existing instance.
                        MSymbolLabel.g_SymbolBehaviors.Initialize(MSymbolLabel.g_Application);
                    }
                }
                catch (Exception e)
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in CSymbolLabel.SymbolBehaviors");
                }
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out", MSymbolLabel.g_SymbolBehaviors);
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSymbolLabel.SymbolBehaviors");
                }
                return MSymbolLabel.g_SymbolBehaviors;
            }
        }
        /// <summary>
        /// Read-only on this facade: it returns g_Symbol exactly as stored, which may be null, and
        /// never creates it.
        /// </summary>
        public static object Symbol
        {
            get
            {
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSymbolLabel.Symbol", null, 0);
                }
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out", MSymbolLabel.g_Symbol);
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSymbolLabel.Symbol");
                }
                return MSymbolLabel.g_Symbol;
            }
        }
        /// <summary>
        /// Returns the live shared list rather than a copy, so adding or removing items through the
        /// result changes the selection for every caller. It returns null before the first
        /// AddObjectToSelect.
        /// </summary>
        public static List<RADObject> ObjectsToSelect
        {
            get
            {
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSymbolLabel.ObjectsToSelect", null, 0);
                }
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out", MSymbolLabel.g_collObjsToSelect);
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSymbolLabel.ObjectsToSelect");
                }
                return MSymbolLabel.g_collObjsToSelect;
            }
        }
        /// <summary>
        /// Unlike the field-backed properties, this one goes through MSymbolLabel.GetCommandState
        /// and SetCommandState, so any logic in those calls applies to every read and write made
        /// here.
        /// </summary>
        public static MSymbolLabel.iCommandState CommandState
        {
            get
            {
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSymbolLabel.CommandState", null, 0);
                }
                MSymbolLabel.iCommandState result = MSymbolLabel.iCommandState.CMD_NONE;
                result = MSymbolLabel.GetCommandState();
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out", result);
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSymbolLabel.CommandState");
                }
                return result;
            }
            set
            {
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSymbolLabel.CommandState", null, 1);
                    // The enum is written as its integer value, so the trace shows a number rather
                    // than the member name.
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.Int32", (int)value);
                }
                MSymbolLabel.SetCommandState(value);
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSymbolLabel.CommandState");
                }
            }
        }
        /// <summary>
        /// Together with DragToY, this property holds the drag destination as a plain double with
        /// no range or unit check. Unlike most getters here, it logs its result under the type name
        /// rather than "Out".
        /// </summary>
        public static double DragToX
        {
            get
            {
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSymbolLabel.DragToX", null, 0);
                }
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.Double", MSymbolLabel.g_dDragToX);
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSymbolLabel.DragToX");
                }
                return MSymbolLabel.g_dDragToX;
            }
            set
            {
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSymbolLabel.DragToX", null, 1);
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.Double", value);
                }
                MSymbolLabel.g_dDragToX = value;
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSymbolLabel.DragToX");
                }
            }
        }
        public static double DragToY
        {
            get
            {
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSymbolLabel.DragToY", null, 0);
                }
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.Double", MSymbolLabel.g_dDragToY);
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSymbolLabel.DragToY");
                }
                return MSymbolLabel.g_dDragToY;
            }
            set
            {
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSymbolLabel.DragToY", null, 1);
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.Double", value);
                }
                MSymbolLabel.g_dDragToY = value;
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSymbolLabel.DragToY");
                }
            }
        }
        /// <summary>
        /// This is the same field the locate methods test after DoLocate; zero there means no
        /// targets, and the target lists are not read.
        /// </summary>
        public static int NumTargets
        {
            get
            {
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSymbolLabel.NumTargets", null, 0);
                }
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.Int32", MSymbolLabel.g_iNumTargets);
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSymbolLabel.NumTargets");
                }
                return MSymbolLabel.g_iNumTargets;
            }
            set
            {
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSymbolLabel.NumTargets", null, 1);
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.Int32", value);
                }
                MSymbolLabel.g_iNumTargets = value;
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSymbolLabel.NumTargets");
                }
            }
        }
        /// <summary>
        /// Does nothing when g_LocateHelper is null, because the helper is only initialised here,
        /// never created. appObj is passed in by reference but is handed on without being
        /// reassigned.
        /// </summary>
        public static void InitializeLocateHelper(ref Application appObj)
        {
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSymbolLabel.InitializeLocateHelper", null, 1);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", appObj);
            }
            try
            {
                if (MSymbolLabel.g_LocateHelper != null)
                    MSymbolLabel.g_LocateHelper.Initialize(appObj);
            }
            catch (Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in CSymbolLabel.InitializeLocateHelper");
            }
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSymbolLabel.InitializeLocateHelper");
            }
        }
        /// <summary>
        /// Follows the same pattern as InitializeLocateHelper for g_DynamicsHelper: it is skipped
        /// when the helper is null, and a failure in Initialize goes to HandleRADError.
        /// </summary>
        public static void InitializeDynamicsHelper(Application appObj)
        {
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSymbolLabel.InitializeDynamicsHelper", null, 1);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", appObj);
            }
            try
            {
                if (MSymbolLabel.g_DynamicsHelper != null)
                    MSymbolLabel.g_DynamicsHelper.Initialize(appObj);
            }
            catch (Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in CSymbolLabel.InitializeDynamicsHelper");
            }
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSymbolLabel.InitializeDynamicsHelper");
            }
        }
        /// <summary>
        /// Finds the best single target at (X, Y) and returns its top-level graphic and its leaf
        /// graphic. bGeomTypesOnly defaults to true and is passed unchanged to
        /// MSymbolLabel.GetTargetObjects.
        /// </summary>
        public static void LocateBestObject(double X, double Y, out object objTopGraphic, out object objLeafGraphic, bool bGeomTypesOnly = true)
        {
            // C# requires out parameters to be definitely assigned before the logging below reads
            // them. Setting them to null also means callers get null for both when nothing is
            // found or an exception is caught.
            objTopGraphic = null;
            objLeafGraphic = null;
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSymbolLabel.LocateBestObject", null, 5);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.Double", X);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.Double", Y);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", objTopGraphic);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", objLeafGraphic);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.Boolean", bGeomTypesOnly);
            }
            try
            {
                // DoLocate must come first, because the count tested on the next line is read from
                // g_iNumTargets after it runs. If that count is 0, GetTargetObjects is skipped and
                // both outputs stay null.
                MSymbolLabel.DoLocate(X, Y);
                if (MSymbolLabel.g_iNumTargets != 0)
                    MSymbolLabel.GetTargetObjects(ref objTopGraphic, ref objLeafGraphic, bGeomTypesOnly);
            }
            catch (Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in CSymbolLabel.LocateBestObject");
            }
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                // These second log entries record the outputs after the locate, while the entries
                // at the start always show null for them.
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", objTopGraphic);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", objLeafGraphic);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSymbolLabel.LocateBestObject");
            }
        }
        /// <summary>
        /// Locates every target at (X, Y) and returns their number, filling the two lists only when
        /// that number is nonzero.
        /// </summary>
        public static int LocateObjects(double X, double Y, out List<object> arrTopGraphics, out List<object> arrLeafGraphics)
        {
            int iRetVal = 0;
            // Both lists start as null, so with 0 targets or after a caught exception the caller
            // receives null lists rather than empty ones.
            arrTopGraphics = null;
            arrLeafGraphics = null;
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSymbolLabel.LocateObjects", null, 4);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.Double", X);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.Double", Y);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", arrTopGraphics);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", arrLeafGraphics);
            }
            try
            {
                MSymbolLabel.DoLocate(X, Y);
                if (MSymbolLabel.g_iNumTargets != 0)
                    MSymbolLabel.GetTargetArrays(out arrTopGraphics, out arrLeafGraphics);
                // This assignment comes after both calls, so if DoLocate or GetTargetArrays
                // throws, the method returns 0. For example, if g_iNumTargets is 3 after DoLocate,
                // both lists are filled and 3 is returned; if it is 0, the method returns 0 and
                // both lists are null.
                iRetVal = MSymbolLabel.g_iNumTargets;
            }
            catch (Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in CSymbolLabel.LocateObjects");
            }
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", arrTopGraphics);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", arrLeafGraphics);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.Int32", iRetVal);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSymbolLabel.LocateObjects");
            }
            return iRetVal;
        }
        /// <summary>
        /// Never returns null: the shared list is created on first read and then returned live, so
        /// items added through the result become the cache seen by every caller.
        /// </summary>
        public static List<CAttributeInfo> CachedAttributes
        {
            get
            {
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSymbolLabel.CachedAttributes", null, 0);
                }
                List<CAttributeInfo> ret = null;
                // The null check runs on every read but creates the list only once; clearing the
                // list's contents elsewhere leaves this same instance in place.
                if (MSymbolLabel.g_collAttributes == null)
                {
                    MSymbolLabel.g_collAttributes = new List<CAttributeInfo>();
                }
                ret = MSymbolLabel.g_collAttributes;
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out", ret);
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSymbolLabel.CachedAttributes");
                }
                return ret;
            }
        }
        /// <summary>
        /// Works like CachedAttributes but for CParameterInfo entries: it is created on first read,
        /// never null, and shared live rather than copied.
        /// </summary>
        public static List<CParameterInfo> CachedParameters
        {
            get
            {
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CSymbolLabel.CachedParameters", null, 0);
                }
                List<CParameterInfo> ret = null;
                if (MSymbolLabel.g_collParameters == null)
                {
                    MSymbolLabel.g_collParameters = new List<CParameterInfo>();
                }
                // The returned reference is the static list itself, so a caller holding it keeps
                // seeing later additions made through other calls.
                ret = MSymbolLabel.g_collParameters;
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out", ret);
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CSymbolLabel.CachedParameters");
                }
                return ret;
            }
        }
    }
}
