// Stand-in for the rest of the native 2D engine's automation type library
// (Valnovex.RAD2D.Interop.RAD2D): the enums that the interop declarations of parts 080 and 083
// name but don't hold. Members are those the code names, with the values of 056's enums of the
// same name.
namespace Valnovex.RAD2D.Interop.RAD2D
{
    public enum AttributeTypeConstants { igAttrTypeString = 8 }
    public enum BitmapJustificationConstants { igBottomLeft = 7 }
    public enum BreakLineAxisLockConstants { }
    public enum ColorConstants { }
    public enum ConnectAttachmentBehaviorConstants { }
    public enum ConnectionBehaviorConstants { }
    public enum ConnectionTypeConstants { }
    public enum DialogBarStyleConstants { }
    public enum DimTypeConstants { }
    public enum ErrorStatusConstants { }
    public enum HandleStyleConstants { }
    public enum HandleType { igHandleNone = 0, igHandleConnectedToNone = 0 }
    public enum HorizontalBreakLineDirectionConstants { }
    public enum IsometricViewConstants { }
    public enum KeyPointType { igKeyPointStart = 1, igKeyPointEnd = 2 }
    public enum KeyStateConstants { }
    public enum PDFColorModeConstants { }
    public enum PDFJpegCompressionConstants { }
    public enum PDFResolutionConstants { }
    public enum SourceActivateState { }
    public enum StartAttachmentBehaviorConstants { }
    public enum StyleUnitsConstants { }
    public enum TextVerticalJustificationConstants { }
    public enum VariablePropertiesConstants { }
}
