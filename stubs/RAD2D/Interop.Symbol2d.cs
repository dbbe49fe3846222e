// Stand-in for the native 2D engine's automation type library (Valnovex.RAD2D.Interop.RAD2D):
// Symbol2d, Symbols, SymbolProperties, with the members that part 056's wrappers call, as they call them.
// Declarations only; the engine itself is not here.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public partial interface Symbol2d
    {
        Actions Actions { get; }
        string ActiveRepresentation { get; set; }
        bool AllowRotationByConstraints { get; set; }
        string AlternatePath { get; set; }
        double Angle { get; set; }
        AttributeSets AttributeSets { get; }
        bool Autophase { get; set; }
        string Class { get; }
        bool ContentsLocatable { get; set; }
        Group Convert();
        int DashGapCount { get; }
        string DashName { get; set; }
        double DashStrokePercent { get; set; }
        string DefinitionName { get; }
        void DoVerb(object verb);
        DrawingObjects DrawingObjects { get; }
        DrawingObjects DrawingObjectsByType(int arg1);
        bool get_IsAttributeSetPresent(string name);
        string get_Key(bool flag);
        string get_ObjectVerbs(int index);
        string get_RepresentationName(int index);
        void GetDashGap(int dashCount, out double[] dashes);
        void GetGeometryServiceObjects(out int numObjects, out object oDOTemp);
        void GetInitialRange(out double xMinimum, out double yMinimum, out double xMaximum, out double yMaximum);
        void GetKeyPoint(int index, out double x, out double y, out double z, out KeyPointType oNativeKeyPointType, out HandleType oNativeHandleType);
        object GetMemberFromKey(int memberKey);
        int GetMemberKey(object comObject);
        void GetOrigin(out double x, out double y);
        void GetRotations(out double xx, out double xy, out double yx, out double yy);
        Transform GetTransform();
        bool HandlesSymbolLayers { get; }
        bool HasAvailableServer { get; }
        int HelpContextID { get; }
        string HelpFile { get; }
        void InitSymbol2dParameters();
        string Layer { get; set; }
        ColorConstants LinearColor { get; set; }
        string LinearName { get; set; }
        LinearStyle LinearStyle { get; set; }
        bool NestedDisplay { get; set; }
        object Object { get; }
        int ObjectVerbsCount { get; }
        OLEInsertionTypeConstant OLEType { get; }
        void Range(out double xMinimum, out double yMinimum, out double xMaximum, out double yMaximum);
        Relationships2d Relationships { get; }
        int RepresentationCount { get; }
        double ScaleFactor { get; set; }
        bool ScaleFactorLock { get; set; }
        void ScaleObject(double factor);
        void SetDashGap(int dashCount, double[] dashes);
        void SetOrigin(double x, double y);
        void SetRotations(double xx, double xy, double yx, double yy);
        string SourceDoc { get; }
        Symbol2dParameters Symbol2dParameters { get; }
        ObjectType Type { get; }
        StyleUnitsConstants Units { get; }
        void Update();
        OLEUpdateOptionConstant UpdateOptions { get; set; }
        void UseActiveStyle(int forFutureUse);
        bool UsePhotographicStyleScale { get; set; }
        bool UseSymbolLayer { get; set; }
        double Width { get; set; }
    }

    public partial interface Symbols
    {
        Symbol2d Add(int arg1, string filePath, double x, double y, object arg5, bool bHandle, object missing, object missing2);
        object Application { get; }
        int Count { get; }
        object Parent { get; }
        Symbol2d this[object index] { get; }
    }

    public partial interface SymbolProperties
    {
        AdditionalActions AdditionalActions { get; }
        bool AllowRotationByConstraints { get; set; }
        object Application { get; }
        AttributeSets AttributeSets { get; }
        bool AutomaticIconGeneration { get; set; }
        void DefineRepresentation(string strName, object comObject);
        void GenerateIconFromBitmap(string s16x16Bitmap, string s32x32Bitmap);
        bool get_IsAttributeSetPresent(string name);
        string get_RepresentationName(int arg1);
        Action GetEventAction(EventType eventType);
        void GetOrigin(ref double x, ref double y, ref object layerInfo);
        void GetRepresentation(string strName, ref int intID, ref object comObject);
        bool HandlesSymbolLayers { get; set; }
        int HelpContextID { get; set; }
        string HelpFile { get; set; }
        object Parent { get; }
        void RemoveRepresentation(string strName);
        int RepresentationCount { get; }
        void SetEventAction(EventType eventType, ActionType actionType, string actionID, string codeBase);
        void SetOrigin(double x, double y, object layerInfo);
        SymbolDefinitionParameters SymbolDefinitionParameters { get; }
        bool UsePhotographicStyleScale { get; set; }
    }
}
