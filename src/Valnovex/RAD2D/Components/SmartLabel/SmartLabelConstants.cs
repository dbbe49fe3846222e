/*
 * Holds fixed values for the smart-label component: class and interface GUIDs as brace-wrapped
 * strings, an integer type constant, and two enums whose members are numbered explicitly from 1.
 * No member has behavior, so any change alters values that callers compare against.
 */
using System;

namespace Valnovex.RAD2D.Components.SmartLabel
{
  /// <summary>
  /// Specifies the *.cls and  *.dll IID of the implemented component.
  /// </summary>
  public static class SmartLabelClassConstants
  {
    /// <summary>
    /// Specifies the ClassID of the component.
    /// </summary>
    public const string SmartLabelClass = "{D69F42DF-7717-11D1-9790-08003655F302}";

    /// <summary>
    /// RADSmartLabel Interface IID
    /// </summary>
    public const string SmartLabelInterface = "{A3AC80F1-7042-11d3-9B0D-00104BCC357D}";

    #region MIDL 2,0,268 by Geometry Interop Assembly Reference Utility, Version 10.0.0.0
    /// <summary>
    ///Integer constant for the field/property/argument igSmartLabel2d
    /// </summary>
    public const int igSmartLabel2d = -694205729;
    #endregion MIDL 2,0,268
  }

  /// <summary>
  /// This enum signifies the label compute types available
  /// </summary>
  public enum LabelComputeType
  {
    /// <summary>
    /// Label is not computed
    /// </summary>
    igFixed = 1,
    /// <summary>
    /// Label is computed on elements
    /// </summary>
    igByElement = 2,
    /// <summary>
    /// Label is computed on elements without rotation
    /// </summary>
    igByElementNoRotation = 3,
    /// <summary>
    /// Value 4; explicit numbering keeps each value fixed even if members are reordered.
    /// </summary>
    igFlowPositive = 4,
    /// <summary>
    /// Numbering starts at 1, so default(LabelComputeType) is 0 and names no member.
    /// </summary>
    igFlowNegative = 5,
  }

  /// <summary>
  /// The values specify the connect point type on POD orientation changes.
  /// </summary>
  public enum LabelConnectPointType
  {
    /// <summary>
    /// Label is connect point to previous position by key point.
    /// </summary>
    igConnectByKeyPoint = 1,

    /// <summary>
    /// Label is connect to an element point.
    /// </summary>
    igConnectOnElement = 2,

    /// <summary>
    /// As with compute types, a zero-initialized value of this enum names no member.
    /// </summary>
    igResetConnectPoint = 3,

    /// <summary>
    /// A name the code uses that the members above don't name; it has a value of its own.
    /// </summary>
    LabelConnectPointClosestPoint = 4,
  }
}
