/*
 * Manages the points, indicators, text and transient geometry of an interactive display. After an
 * Init overload it takes Add calls and Move, Rotate, Mirror or StretchTo calls, then Display,
 * Clear, Reset or TerminateDynamicDisplay.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IDynamicDisplayHelper
    {
        /// <summary>
        /// Read-only as a property, but it returns an IList, so callers can still change its
        /// elements unless the implementation returns a read-only list.
        /// </summary>
        IList<IVertexPoint> Vertices { get; }
        /// <summary>
        /// The three Init overloads take nothing, an IGraphic or an ISymbolDefinition.
        /// </summary>
        void Init();
        void Init(IGraphic graphic);
        void Init(ISymbolDefinition symbolDefinition);
        void Add(double x, double y, IndicatorType indicatorType);
        void Add(double x, double y, IndicatorType indicatorType, BitmapJustification justification);
        /// <summary>
        /// The text overload takes a System.Drawing.Color and the HorizontalJustification and
        /// VerticalJustification enums; its parameters are capitalized, unlike those of the other
        /// overloads.
        /// </summary>
        void Add(double X, double Y, double Angle, string Text, string FontName, double Size, bool IsBold, bool IsItalic, bool IsUnderlined, System.Drawing.Color Color, HorizontalJustification HorizontalJustification, VerticalJustification VerticalJustification);
        void Add(double X, double Y, string Text, System.Drawing.Color Color);
        void Add(double x, double y, TransientGeometryType geometryType);
        void AddConnectPoint(double x, double y, IGraphic hoveredGraphic);
        void Move(double x, double y);
        void Move(double x, double y, bool gridSnap);
        void Move(double x, double y, IGraphic hoveredGraphic);
        void Rotate(double angle, double x, double y);
        /// <summary>
        /// Extends Rotate(angle, x, y) with two flags, undoLastRotation and forceRotation.
        /// </summary>
        void Rotate(double angle, double x, double y, bool undoLastRotation, bool forceRotation);
        void Mirror(double x, double y);
        void StretchTo(double x, double y, IGraphic graphicToConnectTo);
        void FixVertices(double x, double y, IGraphic hoveredGraphic);
        void Reset(double x, double y);
        void Display();
        void Clear();
        void TerminateDynamicDisplay();
        /// <summary>
        /// IDynamicDisplayHelper does not inherit IDisposable, so a using statement cannot call
        /// this Dispose; callers must invoke it themselves.
        /// </summary>
        void Dispose();
    }
}
