/*
 * Loads a plug-in assembly, by path or by simple name, and lets a COM client inspect it through
 * reflection. Load fills a list of the exported classes, HasClass steps a cursor through that
 * list, and HasMacroProperties and HasAddInProperties then test the class under the cursor for
 * public members with fixed names. The other Has* properties and HasStartUpDLLProperties ignore
 * the cursor and scan every exported type of the loaded assembly. Several checks also store a
 * registration identifier in shared string fields, and CommandInitializeGUID, AddInGUID and
 * StartUpDLLGUID return whatever the last such call stored. Every member swallows its exceptions
 * and answers false or null instead.
 */
namespace GetTypes
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// COM-creatable class with no generated class interface, so clients see only _CMASProps. The
    /// three identifiers in ComClass are the class, interface and events ids, and they match the
    /// ClassId, InterfaceId and EventsId constants below. One instance holds one loaded assembly,
    /// one cursor and one set of identifiers, and all calls share these fields without locking.
    /// </summary>
    [ComVisible(true), Guid("08B5D5EE-6A43-4BDB-87FC-22DC3AC70FA0"), ComClass("08B5D5EE-6A43-4BDB-87FC-22DC3AC70FA0", "11BB75DE-314D-4838-9144-A783F1C55BD7", "9DBF647F-5BAE-43E7-8A31-3B11FDA539B9"), ClassInterface(ClassInterfaceType.None)]
    public class CMASProps : CMASProps._CMASProps
    {
        /// <summary>
        /// Identifier for the command entry point, written by SetGUID. Nothing clears it between
        /// classes or loads, so it keeps the value from the last call that set it.
        /// </summary>
        private string strMacroGUID;
        /// <summary>
        /// Identifier returned by AddInGUID. SetGUID writes it, and HasIsInstalled also overwrites
        /// it on its own.
        /// </summary>
        private string strAddInGUID;
        /// <summary>
        /// Identifier returned by StartUpDLLGUID. SetGUID writes it, and HasLoadDefaultToolbars
        /// also overwrites it on its own.
        /// </summary>
        private string strStartUpGUID;
        /// <summary>
        /// Set only by HasCommandInitialize, which clears it and then sets it to true when any type
        /// in the assembly derives directly from a class named UserControl. Load and UnLoad leave it.
        /// HasMacroProperties writes its own ref parameter of the same name, not this field.
        /// </summary>
        private bool bIsControl;
        /// <summary>
        /// Null before a successful Load, after a failed Load and after UnLoad. Every Has* member
        /// tests it first and reports false when it is null.
        /// </summary>
        private Assembly theAssembly;
        /// <summary>
        /// The exact text passed to Load, whether a path or a name. SetGUID reuses it verbatim
        /// inside the .NET form of the identifier.
        /// </summary>
        private string strAssemblyName;
        /// <summary>
        /// Names of the members that the reflection checks below look for. The checks spell the
        /// same names as string literals, so changing one of these constants alone changes no
        /// lookup, and every lookup is case-sensitive.
        /// </summary>
        private const string commandInit = "Command_Initialize";
        private const string commandInitCPP = "CommandInitialize";
        private const string ribbonBarProperty = "RibbonBar";
        private const string dialogProperty = "Dialog";
        private const string preferredHeightProperty = "PreferredHeight";
        private const string preferredWidthProperty = "PreferredWidth";
        private const string preferredDockStateProperty = "PreferredDockState";
        private const string stackMeProperty = "IsStackable";
        private const string preferredHeightLargeProperty = "PreferredHeightLarge";
        private const string preferredWidthLargeProperty = "PreferredWidthLarge";
        private const string preferredHeightSmallProperty = "PreferredHeightSmall";
        private const string preferredWidthSmallProperty = "PreferredWidthSmall";
        private const string nameProperty = "Name";
        private const string descriptionProperty = "Description";
        private const string isInstalledProperty = "IsInstalled";
        private const string installMethod = "Install";
        private const string uninstallMethod = "UnInstall";
        private const string loadDefaultToolbarsMethod = "LoadDefaultToolbars";
        /// <summary>
        /// These must stay equal to the GUIDs in the class and interface attributes, because COM
        /// registration and existing clients bind to those values.
        /// </summary>
        public const string ClassId = "08B5D5EE-6A43-4BDB-87FC-22DC3AC70FA0";
        public const string InterfaceId = "11BB75DE-314D-4838-9144-A783F1C55BD7";
        public const string EventsId = "9DBF647F-5BAE-43E7-8A31-3B11FDA539B9";
        /// <summary>
        /// Cursor into classList. HasClass reads the entry at this index and then advances it. It
        /// starts at zero on a new instance, and a successful Load sets it back to zero.
        /// </summary>
        private int currentIndex;
        /// <summary>
        /// The class that the per-class queries inspect. Load's loop leaves it on the last exported
        /// type, whether or not that type is a class, so it only names a listed class after
        /// HasClass has returned true.
        /// </summary>
        private Type currentType;
        /// <summary>
        /// The exported classes of the loaded assembly, in the order GetExportedTypes returned them
        /// and sized exactly to their count. It stays null until a Load succeeds.
        /// </summary>
        private Type[] classList;

        /// <summary>
        /// Builds the registration identifier for one type and stores it in all three GUID fields
        /// at once. A COM type gets its Type.GUID in braces. Any other type gets %NET%, then the
        /// Load argument, then %, the full type name and a closing %. For example, after
        /// Load("Tools.dll") a type Tools.Cmd yields %NET%Tools.dll%Tools.Cmd%.
        /// </summary>
        private void SetGUID(Type tt)
        {
            if (tt.IsCOMObject)
            {
                this.strMacroGUID = tt.GUID.ToString();
                // CompareString returns 0 on a match, and ToBoolean turns any non-zero result into
                // true. So braces are added only when the text does not already start with {.
                // Guid.ToString() without a format has no braces, so in practice they are always
                // added.
                if (Conversions.ToBoolean(Operators.CompareString(Strings.Left(this.strMacroGUID, 1), "{", false)))
                {
                    this.strMacroGUID = "{" + this.strMacroGUID + "}";
                }
            }
            else
            {
                // Built from the raw Load argument, so the same type loaded by path and loaded by
                // name gives two different identifiers.
                this.strMacroGUID = "%NET%" + this.strAssemblyName + "%" + tt.FullName + "%";
            }
            // Overwriting all three keeps them in step. Only HasIsInstalled and
            // HasLoadDefaultToolbars later set one of them alone.
            this.strAddInGUID = this.strMacroGUID;
            this.strStartUpGUID = this.strMacroGUID;
        }

        /// <summary>
        /// Loads the assembly and builds classList, returning true only when both the load and the
        /// type listing succeed. On any failure theAssembly becomes null and the result is false,
        /// while classList keeps whatever an earlier Load left in it.
        /// </summary>
        public bool Load(string sAssemblyName)
        {
            bool loaded = false;
            try
            {
                this.strAssemblyName = sAssemblyName;
                AssemblyName assemblyRef = new AssemblyName();
                // InStr gives the 1-based position of the first backslash, or 0 if there is none.
                // Any backslash means a file path, which is loaded through CodeBase. Otherwise the
                // extension is dropped and the assembly is resolved by simple name through normal
                // probing, so "Tools.dll" becomes Tools.
                if (Conversions.ToBoolean(Operators.ConditionalCompareObjectGreater(Strings.InStr(sAssemblyName, @"\", CompareMethod.Binary), 0, false)))
                {
                    assemblyRef.CodeBase = sAssemblyName;
                }
                else
                {
                    string name = System.IO.Path.GetFileNameWithoutExtension(sAssemblyName);
                    assemblyRef.Name = name;
                }
                this.theAssembly = System.Reflection.Assembly.Load(assemblyRef);
                // GetExportedTypes lists the public types visible outside the assembly, nested
                // public types included. It throws if the types cannot be resolved, and the catch
                // then handles that.
                Type[] exportedTypes = this.theAssembly.GetExportedTypes();
                int index = 0;
                // One slot larger than needed. Classes fill it from index 0, and only the first
                // index entries are kept below.
                Type[] classes = new Type[exportedTypes.Length + 1];
                IEnumerator enumerator = exportedTypes.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Type current = (Type)enumerator.Current;
                    this.currentType = current;
                    // Interfaces, enums and structs are skipped. Delegates report IsClass as true,
                    // so they are listed.
                    if (this.currentType.IsClass)
                    {
                        classes.SetValue(this.currentType, index);
                        index++;
                    }
                }
                // CopyArray copies the filled prefix into a new array of length index, which is
                // what (index - 1) + 1 works out to. With no classes the result is an empty array,
                // and HasClass then returns false at once.
                this.classList = (Type[])Utils.CopyArray(classes, new Type[(index - 1) + 1]);
                this.currentIndex = 0;
                loaded = true;
            }
            catch (Exception exception)
            {
                // The exception is recorded in the Visual Basic Err state, then cleared and
                // dropped, so callers learn only the false result. Every catch block below follows
                // this same pattern.
                ProjectData.SetProjectError(exception);
                this.theAssembly = null;
                ProjectData.ClearProjectError();
            }
            return loaded;
        }

        /// <summary>
        /// Works as a "next" over the class list: each read moves currentType to the next class and
        /// returns true, and it returns false once the list is used up. With three classes, reads
        /// return true, true, true, then false on every later read. Because reading changes state,
        /// a second read or a debugger watch skips a class.
        /// </summary>
        public bool HasClass
        {
            get
            {
                bool found = false;
                try
                {
                    // Past the end, the cursor stays where it is, so every later read keeps
                    // returning false.
                    if (this.currentIndex >= this.classList.Length)
                    {
                        return false;
                    }
                    this.currentType = (Type)this.classList.GetValue(this.currentIndex);
                    this.currentIndex++;
                    found = true;
                }
                catch (Exception exception)
                {
                    // classList is null when no Load has succeeded. The Length access then throws,
                    // and the result is false.
                    ProjectData.SetProjectError(exception);
                    ProjectData.ClearProjectError();
                }
                return found;
            }
        }

        /// <summary>
        /// Tests the class under the cursor for each command-related member and reports each answer
        /// through its own ref flag. GetMember and GetProperty by name match public instance or
        /// static members, case-sensitively, inherited ones included.
        /// </summary>
        public void HasMacroProperties(ref bool bCommandInit, ref bool bRibbonBar, ref bool bDialog, ref bool bPreferredHeight, ref bool bPreferredWidth, ref bool bPreferredDockState, ref bool bStackMe, ref bool bPreferredHeightSmall, ref bool bPreferredHeightLarge, ref bool bPreferredWidthSmall, ref bool bPreferredWidthLarge, ref bool bIsControl)
        {
            try
            {
                // All flags are cleared first. With a null assembly every flag stays false. If an
                // exception interrupts the checks, the flags already set stay true and the rest
                // stay false.
                bCommandInit = false;
                bIsControl = false;
                bRibbonBar = false;
                bDialog = false;
                bPreferredHeight = false;
                bPreferredWidth = false;
                bPreferredDockState = false;
                bStackMe = false;
                bPreferredHeightSmall = false;
                bPreferredHeightLarge = false;
                bPreferredWidthSmall = false;
                bPreferredWidthLarge = false;
                if (this.theAssembly != null)
                {
                    // Only the direct base type is checked, and only by its upper-cased name. So a
                    // class two levels below UserControl is not flagged, while a class deriving
                    // from any type named UserControl, in any namespace, is. This writes the ref
                    // parameter, not the field behind IsControl.
                    Type baseType = this.currentType.BaseType;
                    if ((baseType != null) && (Operators.CompareString(Strings.UCase(baseType.Name), "USERCONTROL", false) == 0))
                    {
                        bIsControl = true;
                    }
                    // GetMember lists every public method with this name, so an overloaded
                    // name counts as a match. A match also stores this class's identifier
                    // through SetGUID.
                    if (this.currentType.GetMember("Command_Initialize", MemberTypes.Method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Length > 0)
                    {
                        this.SetGUID(this.currentType);
                        bCommandInit = true;
                    }
                    // The remaining checks only look for a property with the given name; its type
                    // and accessors are not examined.
                    if (this.currentType.GetProperty("RibbonBar") != null)
                    {
                        bRibbonBar = true;
                    }
                    if (this.currentType.GetProperty("Dialog") != null)
                    {
                        bDialog = true;
                    }
                    if (this.currentType.GetProperty("PreferredHeight") != null)
                    {
                        bPreferredHeight = true;
                    }
                    if (this.currentType.GetProperty("PreferredWidth") != null)
                    {
                        bPreferredWidth = true;
                    }
                    if (this.currentType.GetProperty("PreferredDockState") != null)
                    {
                        bPreferredDockState = true;
                    }
                    if (this.currentType.GetProperty("IsStackable") != null)
                    {
                        bStackMe = true;
                    }
                    if (this.currentType.GetProperty("PreferredHeightLarge") != null)
                    {
                        bPreferredHeightLarge = true;
                    }
                    if (this.currentType.GetProperty("PreferredWidthLarge") != null)
                    {
                        bPreferredWidthLarge = true;
                    }
                    if (this.currentType.GetProperty("PreferredHeightSmall") != null)
                    {
                        bPreferredHeightSmall = true;
                    }
                    if (this.currentType.GetProperty("PreferredWidthSmall") != null)
                    {
                        bPreferredWidthSmall = true;
                    }
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Applies the same pattern to the add-in members of the class under the cursor: all flags
        /// are cleared first, then each member gets one lookup.
        /// </summary>
        public void HasAddInProperties(ref bool bName, ref bool bDescription, ref bool bIsInstalled, ref bool bInstall, ref bool bUnInstall)
        {
            try
            {
                bName = false;
                bDescription = false;
                bIsInstalled = false;
                bInstall = false;
                bUnInstall = false;
                if (this.theAssembly != null)
                {
                    // Only a Name property sets the identifier here; the other four members set
                    // just their flags. Inherited properties count, so any class that derives from
                    // a Windows Forms Control, which has a public Name, passes this check.
                    if (this.currentType.GetProperty("Name") != null)
                    {
                        bName = true;
                        this.SetGUID(this.currentType);
                    }
                    if (this.currentType.GetProperty("Description") != null)
                    {
                        bDescription = true;
                    }
                    if (this.currentType.GetProperty("IsInstalled") != null)
                    {
                        bIsInstalled = true;
                    }
                    if (this.currentType.GetMethod("Install") != null)
                    {
                        bInstall = true;
                    }
                    if (this.currentType.GetMethod("UnInstall") != null)
                    {
                        bUnInstall = true;
                    }
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Ignores the cursor and scans every exported type. Flags accumulate across types, so the
        /// three true values may come from different classes. Every match calls SetGUID again, so
        /// the stored identifier belongs to the last matching class in export order.
        /// </summary>
        public void HasStartUpDLLProperties(ref bool bLoadDefaultToolbarsMethod, ref bool bInstall, ref bool bUnInstall)
        {
            try
            {
                bLoadDefaultToolbarsMethod = false;
                bInstall = false;
                bUnInstall = false;
                if (this.theAssembly != null)
                {
                    Type[] exportedTypes = this.theAssembly.GetExportedTypes();
                    for (int index = 0; index < exportedTypes.Length; index++)
                    {
                        Type current = exportedTypes[index];
                        // IsPublic is false for nested types, even nested public ones, so only
                        // top-level public classes are considered here.
                        if (current.IsPublic && current.IsClass)
                        {
                            if (current.GetMethod("Install") != null)
                            {
                                bInstall = true;
                                this.SetGUID(current);
                            }
                            if (current.GetMethod("UnInstall") != null)
                            {
                                bUnInstall = true;
                                this.SetGUID(current);
                            }
                            if (current.GetMethod("LoadDefaultToolbars") != null)
                            {
                                bLoadDefaultToolbarsMethod = true;
                                this.SetGUID(current);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Answers for the whole assembly, not for the cursor. It is also the only member that sets
        /// the field behind IsControl, so IsControl reports nothing until this property has been
        /// read.
        /// </summary>
        public bool HasCommandInitialize
        {
            get
            {
                bool result;
                try
                {
                    this.bIsControl = false;
                    if (this.theAssembly == null)
                    {
                        return false;
                    }
                    // GetTypes includes non-public types, so an internal UserControl subclass
                    // still sets the flag. It throws ReflectionTypeLoadException when some type
                    // cannot be loaded, and the property then returns false without reaching the
                    // search below.
                    Type[] types = this.theAssembly.GetTypes();
                    for (int index = 0; index < types.Length; index++)
                    {
                        Type type = types[index];
                        Type baseType = type.BaseType;
                        if ((baseType != null) && (Operators.CompareString(Strings.UCase(baseType.Name), "USERCONTROL", false) == 0))
                        {
                            // The field was cleared above, so it reflects only this assembly.
                            this.bIsControl = true;
                        }
                    }
                    Type[] exportedTypes = this.theAssembly.GetExportedTypes();
                    for (int index = 0; index < exportedTypes.Length; index++)
                    {
                        Type tt = exportedTypes[index];
                        // Interfaces and other exported types that are not classes are searched
                        // too. The first match in export order wins: its identifier is stored and
                        // the scan stops.
                        if (tt.GetMember("Command_Initialize", MemberTypes.Method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Length > 0)
                        {
                            this.SetGUID(tt);
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    result = false;
                    ProjectData.ClearProjectError();
                }
                return result;
            }
        }

        /// <summary>
        /// Returns true if any exported type, of any kind, has a public property with this name. It
        /// leaves the cursor and all identifiers untouched, as do the properties that follow it, up
        /// to HasDescription.
        /// </summary>
        public bool HasRibbonBar
        {
            get
            {
                bool result;
                try
                {
                    if (this.theAssembly == null)
                    {
                        return false;
                    }
                    Type[] exportedTypes = this.theAssembly.GetExportedTypes();
                    for (int index = 0; index < exportedTypes.Length; index++)
                    {
                        Type current = exportedTypes[index];
                        if (current.GetProperty("RibbonBar") != null)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    result = false;
                    ProjectData.ClearProjectError();
                }
                return result;
            }
        }

        public bool HasDialog
        {
            get
            {
                bool result;
                try
                {
                    if (this.theAssembly == null)
                    {
                        return false;
                    }
                    Type[] exportedTypes = this.theAssembly.GetExportedTypes();
                    for (int index = 0; index < exportedTypes.Length; index++)
                    {
                        Type current = exportedTypes[index];
                        if (current.GetProperty("Dialog") != null)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    result = false;
                    ProjectData.ClearProjectError();
                }
                return result;
            }
        }

        /// <summary>
        /// The property lookup is exact, so a type that only has PreferredHeightLarge or
        /// PreferredHeightSmall gives false here.
        /// </summary>
        public bool HasPreferredHeight
        {
            get
            {
                bool result;
                try
                {
                    if (this.theAssembly == null)
                    {
                        return false;
                    }
                    Type[] exportedTypes = this.theAssembly.GetExportedTypes();
                    for (int index = 0; index < exportedTypes.Length; index++)
                    {
                        Type current = exportedTypes[index];
                        if (current.GetProperty("PreferredHeight") != null)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    result = false;
                    ProjectData.ClearProjectError();
                }
                return result;
            }
        }

        /// <summary>
        /// As with HasPreferredHeight, a type that only has a Large or Small width variant gives
        /// false.
        /// </summary>
        public bool HasPreferredWidth
        {
            get
            {
                bool result;
                try
                {
                    if (this.theAssembly == null)
                    {
                        return false;
                    }
                    Type[] exportedTypes = this.theAssembly.GetExportedTypes();
                    for (int index = 0; index < exportedTypes.Length; index++)
                    {
                        Type current = exportedTypes[index];
                        if (current.GetProperty("PreferredWidth") != null)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    result = false;
                    ProjectData.ClearProjectError();
                }
                return result;
            }
        }

        /// <summary>
        /// GetProperty also finds static properties. An exception on any type, such as an ambiguous
        /// match, ends the scan with false even if a later type would have matched.
        /// </summary>
        public bool HasPreferredDockState
        {
            get
            {
                bool result;
                try
                {
                    if (this.theAssembly == null)
                    {
                        return false;
                    }
                    Type[] exportedTypes = this.theAssembly.GetExportedTypes();
                    for (int index = 0; index < exportedTypes.Length; index++)
                    {
                        Type current = exportedTypes[index];
                        if (current.GetProperty("PreferredDockState") != null)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    result = false;
                    ProjectData.ClearProjectError();
                }
                return result;
            }
        }

        /// <summary>
        /// The property searched for is IsStackable; the matching flag in HasMacroProperties is
        /// named bStackMe.
        /// </summary>
        public bool HasIsStackable
        {
            get
            {
                bool result;
                try
                {
                    if (this.theAssembly == null)
                    {
                        return false;
                    }
                    Type[] exportedTypes = this.theAssembly.GetExportedTypes();
                    for (int index = 0; index < exportedTypes.Length; index++)
                    {
                        Type current = exportedTypes[index];
                        if (current.GetProperty("IsStackable") != null)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    result = false;
                    ProjectData.ClearProjectError();
                }
                return result;
            }
        }

        /// <summary>
        /// Checked independently of PreferredHeight, since a type may have the large variant
        /// without the plain one.
        /// </summary>
        public bool HasPreferredHeightLarge
        {
            get
            {
                bool result;
                try
                {
                    if (this.theAssembly == null)
                    {
                        return false;
                    }
                    Type[] exportedTypes = this.theAssembly.GetExportedTypes();
                    for (int index = 0; index < exportedTypes.Length; index++)
                    {
                        Type current = exportedTypes[index];
                        if (current.GetProperty("PreferredHeightLarge") != null)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    result = false;
                    ProjectData.ClearProjectError();
                }
                return result;
            }
        }

        public bool HasPreferredWidthLarge
        {
            get
            {
                bool result;
                try
                {
                    if (this.theAssembly == null)
                    {
                        return false;
                    }
                    Type[] exportedTypes = this.theAssembly.GetExportedTypes();
                    for (int index = 0; index < exportedTypes.Length; index++)
                    {
                        Type current = exportedTypes[index];
                        if (current.GetProperty("PreferredWidthLarge") != null)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    result = false;
                    ProjectData.ClearProjectError();
                }
                return result;
            }
        }

        /// <summary>
        /// The Small variants are answered the same way. In HasMacroProperties their flags come in
        /// the order height small, height large, width small, width large, which differs from the
        /// order of these properties.
        /// </summary>
        public bool HasPreferredHeightSmall
        {
            get
            {
                bool result;
                try
                {
                    if (this.theAssembly == null)
                    {
                        return false;
                    }
                    Type[] exportedTypes = this.theAssembly.GetExportedTypes();
                    for (int index = 0; index < exportedTypes.Length; index++)
                    {
                        Type current = exportedTypes[index];
                        if (current.GetProperty("PreferredHeightSmall") != null)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    result = false;
                    ProjectData.ClearProjectError();
                }
                return result;
            }
        }

        public bool HasPreferredWidthSmall
        {
            get
            {
                bool result;
                try
                {
                    if (this.theAssembly == null)
                    {
                        return false;
                    }
                    Type[] exportedTypes = this.theAssembly.GetExportedTypes();
                    for (int index = 0; index < exportedTypes.Length; index++)
                    {
                        Type current = exportedTypes[index];
                        if (current.GetProperty("PreferredWidthSmall") != null)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    result = false;
                    ProjectData.ClearProjectError();
                }
                return result;
            }
        }

        /// <summary>
        /// Inherited properties count, so any exported type deriving from a class with a public
        /// Name property makes this true.
        /// </summary>
        public bool HasName
        {
            get
            {
                bool result;
                try
                {
                    if (this.theAssembly == null)
                    {
                        return false;
                    }
                    Type[] exportedTypes = this.theAssembly.GetExportedTypes();
                    for (int index = 0; index < exportedTypes.Length; index++)
                    {
                        Type current = exportedTypes[index];
                        if (current.GetProperty("Name") != null)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    result = false;
                    ProjectData.ClearProjectError();
                }
                return result;
            }
        }

        /// <summary>
        /// Matches a public Description property on any exported type, found the same way as
        /// HasName.
        /// </summary>
        public bool HasDescription
        {
            get
            {
                bool result;
                try
                {
                    if (this.theAssembly == null)
                    {
                        return false;
                    }
                    Type[] exportedTypes = this.theAssembly.GetExportedTypes();
                    for (int index = 0; index < exportedTypes.Length; index++)
                    {
                        Type current = exportedTypes[index];
                        if (current.GetProperty("Description") != null)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    result = false;
                    ProjectData.ClearProjectError();
                }
                return result;
            }
        }

        /// <summary>
        /// Besides answering, it stores the first matching type's GUID in AddInGUID. Unlike
        /// SetGUID, it always uses Type.GUID with no %NET% form, even for types that are not COM
        /// objects, and it leaves the other two identifiers alone.
        /// </summary>
        public bool HasIsInstalled
        {
            get
            {
                bool result;
                try
                {
                    if (this.theAssembly == null)
                    {
                        return false;
                    }
                    Type[] exportedTypes = this.theAssembly.GetExportedTypes();
                    for (int index = 0; index < exportedTypes.Length; index++)
                    {
                        Type current = exportedTypes[index];
                        if (current.GetProperty("IsInstalled") != null)
                        {
                            this.strAddInGUID = current.GUID.ToString();
                            // Same brace rule as in SetGUID: braces are added when the text does
                            // not start with {.
                            if (Conversions.ToBoolean(Operators.CompareString(Strings.Left(this.strAddInGUID, 1), "{", false)))
                            {
                                this.strAddInGUID = "{" + this.strAddInGUID + "}";
                            }
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    result = false;
                    ProjectData.ClearProjectError();
                }
                return result;
            }
        }

        /// <summary>
        /// Unlike HasStartUpDLLProperties, this includes nested and non-class types, and it stores
        /// no identifier.
        /// </summary>
        public bool HasInstall
        {
            get
            {
                bool result;
                try
                {
                    if (this.theAssembly == null)
                    {
                        return false;
                    }
                    Type[] exportedTypes = this.theAssembly.GetExportedTypes();
                    for (int index = 0; index < exportedTypes.Length; index++)
                    {
                        Type current = exportedTypes[index];
                        if (current.GetMethod("Install") != null)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    result = false;
                    ProjectData.ClearProjectError();
                }
                return result;
            }
        }

        /// <summary>
        /// The name searched for is UnInstall, matched case-sensitively, so a method named
        /// Uninstall is not found.
        /// </summary>
        public bool HasUnInstall
        {
            get
            {
                bool result;
                try
                {
                    if (this.theAssembly == null)
                    {
                        return false;
                    }
                    Type[] exportedTypes = this.theAssembly.GetExportedTypes();
                    for (int index = 0; index < exportedTypes.Length; index++)
                    {
                        Type current = exportedTypes[index];
                        if (current.GetMethod("UnInstall") != null)
                        {
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    result = false;
                    ProjectData.ClearProjectError();
                }
                return result;
            }
        }

        /// <summary>
        /// Stores the first matching type's Type.GUID, in braces, into StartUpDLLGUID only, the
        /// same way HasIsInstalled fills AddInGUID.
        /// </summary>
        public bool HasLoadDefaultToolbars
        {
            get
            {
                bool result;
                try
                {
                    if (this.theAssembly == null)
                    {
                        return false;
                    }
                    Type[] exportedTypes = this.theAssembly.GetExportedTypes();
                    for (int index = 0; index < exportedTypes.Length; index++)
                    {
                        Type current = exportedTypes[index];
                        if (current.GetMethod("LoadDefaultToolbars") != null)
                        {
                            this.strStartUpGUID = current.GUID.ToString();
                            if (Conversions.ToBoolean(Operators.CompareString(Strings.Left(this.strStartUpGUID, 1), "{", false)))
                            {
                                this.strStartUpGUID = "{" + this.strStartUpGUID + "}";
                            }
                            return true;
                        }
                    }
                    return false;
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    result = false;
                    ProjectData.ClearProjectError();
                }
                return result;
            }
        }

        /// <summary>
        /// Returns the stored identifier, or null when none has been set. Strings.Len treats null
        /// as length 0, so both null and empty give null. The value may come from an earlier class,
        /// so callers read it right after the check that set it.
        /// </summary>
        public string CommandInitializeGUID
        {
            get
            {
                string strMacroGUID = null;
                try
                {
                    if (Strings.Len(this.strMacroGUID) > 0)
                    {
                        strMacroGUID = this.strMacroGUID;
                    }
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    strMacroGUID = null;
                    ProjectData.ClearProjectError();
                }
                return strMacroGUID;
            }
        }

        /// <summary>
        /// Returns the field set by HasCommandInitialize. The per-class answer from
        /// HasMacroProperties never reaches it.
        /// </summary>
        public bool IsControl
        {
            get
            {
                bool result;
                try
                {
                    result = this.bIsControl;
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    result = false;
                    ProjectData.ClearProjectError();
                }
                return result;
            }
        }

        /// <summary>
        /// Set through SetGUID or, on its own, by HasIsInstalled. Whether it holds a braced GUID or
        /// the %NET% form depends on which of these ran last.
        /// </summary>
        public string AddInGUID
        {
            get
            {
                string strAddInGUID = null;
                try
                {
                    if (Strings.Len(this.strAddInGUID) > 0)
                    {
                        strAddInGUID = this.strAddInGUID;
                    }
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    strAddInGUID = null;
                    ProjectData.ClearProjectError();
                }
                return strAddInGUID;
            }
        }

        /// <summary>
        /// Set through SetGUID or, on its own, by HasLoadDefaultToolbars. It follows the same null
        /// rule as CommandInitializeGUID.
        /// </summary>
        public string StartUpDLLGUID
        {
            get
            {
                string strStartUpGUID = null;
                try
                {
                    if (Strings.Len(this.strStartUpGUID) > 0)
                    {
                        strStartUpGUID = this.strStartUpGUID;
                    }
                }
                catch (Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    strStartUpGUID = null;
                    ProjectData.ClearProjectError();
                }
                return strStartUpGUID;
            }
        }

        /// <summary>
        /// Drops the reference, so every Has* check then reports false. Under .NET Framework an
        /// assembly loaded this way stays in the application domain. classList, the cursor and the
        /// stored identifiers are kept, so HasClass still steps through the old list.
        /// </summary>
        public void UnLoad()
        {
            this.theAssembly = null;
        }

        /// <summary>
        /// Dispatch interface exposed to COM. Clients bind by these DispId values, so existing
        /// numbers must not change or be reused. The hex values continue the decimal sequence, 0x10
        /// being 16 and 0x1b being 27.
        /// </summary>
        [Guid("11BB75DE-314D-4838-9144-A783F1C55BD7"), ComVisible(true)]
        public interface _CMASProps
        {
            [DispId(1)]
            bool Load(string sAssemblyName);
            [DispId(2)]
            void UnLoad();
            [DispId(3)]
            bool HasClass { get; }
            /// <summary>
            /// The ref bool parameters are passed in and out, so the caller's own variables receive
            /// the twelve flags in this parameter order.
            /// </summary>
            [DispId(4)]
            void HasMacroProperties(ref bool bCommandInit, ref bool bRibbonBar, ref bool bDialog, ref bool bPreferredHeight, ref bool bPreferredWidth, ref bool bPreferredDockState, ref bool bStackMe, ref bool bPreferredHeightSmall, ref bool bPreferredHeightLarge, ref bool bPreferredWidthSmall, ref bool bPreferredWidthLarge, ref bool bIsControl);
            [DispId(5)]
            void HasAddInProperties(ref bool bName, ref bool bDescription, ref bool bIsInstalled, ref bool bInstall, ref bool bUnInstall);
            [DispId(6)]
            void HasStartUpDLLProperties(ref bool bLoadDefaultToolbarsMethod, ref bool bInstall, ref bool bUnInstall);
            [DispId(7)]
            bool HasCommandInitialize { get; }
            [DispId(8)]
            bool HasRibbonBar { get; }
            [DispId(9)]
            bool HasDialog { get; }
            [DispId(10)]
            bool HasPreferredHeight { get; }
            [DispId(11)]
            bool HasPreferredWidth { get; }
            [DispId(12)]
            bool HasPreferredDockState { get; }
            [DispId(13)]
            bool HasIsStackable { get; }
            [DispId(14)]
            bool HasPreferredHeightLarge { get; }
            [DispId(15)]
            bool HasPreferredWidthLarge { get; }
            [DispId(0x10)]
            bool HasPreferredHeightSmall { get; }
            [DispId(0x11)]
            bool HasPreferredWidthSmall { get; }
            [DispId(0x12)]
            bool HasName { get; }
            [DispId(0x13)]
            bool HasDescription { get; }
            [DispId(20)]
            bool HasIsInstalled { get; }
            [DispId(0x15)]
            bool HasInstall { get; }
            [DispId(0x16)]
            bool HasUnInstall { get; }
            [DispId(0x17)]
            bool HasLoadDefaultToolbars { get; }
            [DispId(0x18)]
            string CommandInitializeGUID { get; }
            [DispId(0x19)]
            bool IsControl { get; }
            [DispId(0x1a)]
            string AddInGUID { get; }
            [DispId(0x1b)]
            string StartUpDLLGUID { get; }
        }
    }
}
