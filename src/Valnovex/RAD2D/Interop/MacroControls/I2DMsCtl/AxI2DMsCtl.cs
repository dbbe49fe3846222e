/*
 * Two IDispatch-only COM interfaces describe one mouse control from both sides. _DMouse is what an
 * add-in calls to switch event groups on, style and seed the dynamics preview, set cursors and
 * read back the last event's state. _DMouseEvents is what the add-in implements so the control can
 * call it. The Last... properties on _DMouse have the same Button, Shift, X/Y/Z and Window shape
 * as the mouse callbacks' arguments, and the Last...Data getters have the same shape as several
 * DynamicsXxxCompleted callbacks. Switches such as MouseWheelEvents, MoveLocateValidationEvents
 * and PauseLocateValidationEvents sit on _DMouse, while the callbacks they name sit on
 * _DMouseEvents.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.I2DMsCtl {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System;

    /// <summary>
    /// The interface an add-in calls on the control. ComImport with TypeIdentifier and a fixed Guid
    /// makes it an embedded, type-equivalent COM interface, so the runtime matches it to the
    /// control's interface by that Guid, which must stay exactly as written. Because it is
    /// InterfaceIsIDispatch, every call goes through IDispatch::Invoke by DispId rather than by
    /// vtable slot. Member order here therefore carries no meaning, but each DispId must stay on
    /// its member: swapping two would silently call the other one. Window, Shift, Button and X/Y/Z
    /// each come in an any-event, Up, Down and Move variant.
    /// </summary>
    [ComImport]
    [TypeIdentifierAttribute()]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("6CECF851-76F8-11D1-9F64-080036944303")]
    public interface _DMouse {

        // Summary:
        //     Returns or sets enabling of mouse move events.
        //
        // Returns:
        //     MslLocateWindow:TRUE if the control sends OnMouseMove events. MslLocateWindow:FALSE
        //     if mouse movement is disabled.
        [DispId(2)]
        bool EnabledMove { [DispId(2)]get; [DispId(2)]set; }
        //
        // Summary:
        //     Returns the last location object under the mouse cursor when any event occurs.
        //
        // Returns:
        //     MslLocateWindow:TRUE if a location object was under the mouse cursor. MslLocateWindow:FALSE
        //     if there was no object.
        [DispId(3)]
        object LastEventWindow { [DispId(3)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;[param: MarshalAs(UnmanagedType.IDispatch)] [DispId(3)]set; }
        //
        // Summary:
        //     Returns the last location object underneath the mouse cursor when an OnMouseUp
        //     event occurs.
        [DispId(4)]
        object LastUpEventWindow { [DispId(4)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;[param: MarshalAs(UnmanagedType.IDispatch)] [DispId(4)]set; }
        //
        // Summary:
        //     Returns the last location object underneath the mouse cursor when an OnMouseDown
        //     event occurs.
        [DispId(5)]
        object LastDownEventWindow { [DispId(5)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;[param: MarshalAs(UnmanagedType.IDispatch)] [DispId(5)]set; }
        //
        // Summary:
        //     Returns the last location object underneath the mouse cursor when an OnMouseMove
        //     event fires.
        [DispId(6)]
        object LastMoveEventWindow { [DispId(6)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;[param: MarshalAs(UnmanagedType.IDispatch)] [DispId(6)]set; }
        //
        // Summary:
        //     Returns the state of the SHIFT, CTRL, and ALT keys when any event occurs.
        [DispId(7)]
        short LastEventShift { [DispId(7)]get; [DispId(7)]set; }
        //
        // Summary:
        //     Returns the state of SHIFT, CTRL, and ALT keys when an OnMouseUp event occurs.
        [DispId(8)]
        short LastUpEventShift { [DispId(8)]get; [DispId(8)]set; }
        //
        // Summary:
        //     Returns the state of the SHIFT, CTRL, and ALT keys when an OnMouseDown event
        //     occurs.
        [DispId(9)]
        short LastDownEventShift { [DispId(9)]get; [DispId(9)]set; }
        //
        // Summary:
        //     Returns the state of the SHIFT, CTRL, and ALT when an OnMouseMove event occurs.
        [DispId(10)]
        short LastMoveEventShift { [DispId(10)]get; [DispId(10)]set; }
        //
        // Summary:
        //     Returns the state of all mouse buttons when any event occurs.
        [DispId(11)]
        short LastEventButton { [DispId(11)]get; [DispId(11)]set; }
        //
        // Summary:
        //     Returns the state of the mouse buttons when an OnMouseUp event occurs.
        [DispId(12)]
        short LastUpEventButton { [DispId(12)]get; [DispId(12)]set; }
        //
        // Summary:
        //     Returns the state of the mouse buttons when an OnMouseDown event occurs.
        [DispId(13)]
        short LastDownEventButton { [DispId(13)]get; [DispId(13)]set; }
        //
        // Summary:
        //     Returns the state of the mouse buttons when an OnMouseMove event occurs.
        [DispId(14)]
        short LastMoveEventButton { [DispId(14)]get; [DispId(14)]set; }
        //
        // Summary:
        //     Returns/sets the X coordinate of the cursor when any event occurs.
        [DispId(15)]
        double LastEventX { [DispId(15)]get; [DispId(15)]set; }
        //
        // Summary:
        //     Returns or sets the Y coordinate of the cursor when any event occurs.
        [DispId(16)]
        double LastEventY { [DispId(16)]get; [DispId(16)]set; }
        //
        // Summary:
        //     Returns the Z coordinate of the cursor location when any event occurs.
        [DispId(17)]
        double LastEventZ { [DispId(17)]get; [DispId(17)]set; }
        //
        // Summary:
        //     Returns the X coordinate of the cursor location when an OnMouseUp event occurs.
        [DispId(18)]
        double LastUpEventX { [DispId(18)]get; [DispId(18)]set; }
        //
        // Summary:
        //     Returns the Y coordinate of the cursor location when an OnMouseUp event occurs.
        [DispId(19)]
        double LastUpEventY { [DispId(19)]get; [DispId(19)]set; }
        //
        // Summary:
        //     Returns the Z coordinate of the cursor location when an OnMouseUp event occurs.
        [DispId(20)]
        double LastUpEventZ { [DispId(20)]get; [DispId(20)]set; }
        //
        // Summary:
        //     Returns the X coordinate of the cursor location when an OnMouseDown event
        //     occurs.
        [DispId(21)]
        double LastDownEventX { [DispId(21)]get; [DispId(21)]set; }
        //
        // Summary:
        //     Returns the Y coordinate of the cursor location when an OnMouseDown event
        //     occurs.
        [DispId(22)]
        double LastDownEventY { [DispId(22)]get; [DispId(22)]set; }
        //
        // Summary:
        //     Returns the Z coordinate of the cursor location when an OnMouseDown event
        //     occurs.
        [DispId(23)]
        double LastDownEventZ { [DispId(23)]get; [DispId(23)]set; }
        //
        // Summary:
        //     Returns the X coordinate of the cursor location when an OnMouseMove event
        //     occurs.
        [DispId(24)]
        double LastMoveEventX { [DispId(24)]get; [DispId(24)]set; }
        //
        // Summary:
        //     Returns the Y coordinate of the cursor location when an OnMouseMove event
        //     occurs.
        [DispId(25)]
        double LastMoveEventY { [DispId(25)]get; [DispId(25)]set; }
        //
        // Summary:
        //     Returns the Z coordinate of the cursor location when an OnMouseMove event
        //     occurs.
        [DispId(26)]
        double LastMoveEventZ { [DispId(26)]get; [DispId(26)]set; }
		
		/// <summary>
		/// Returns or sets a value that indicates whether an ActiveX control can
        /// respond to user-generated events.
		/// </summary>
        [DispId(-514)]
        bool Enabled { [DispId(-514)]get; [DispId(-514)]set; }

        //
        // Summary:
        //     Gets/sets the relative values of distance and position, indicating the mouse's
        //     motion and the curves created via dynamics.
        [DispId(1)]
        ScaleModeConstants ScaleMode { [DispId(1)]get; [DispId(1)]set; }

        //
        // Summary:
        //     Deprecated. OnMouse... events no longer fire for tasks. Use OnLocateMouseMove
        //     instead.
        //
        // Returns:
        //     System.Int32:A System.Int32.
        [DispId(27)]
        WindowTypesConstants WindowTypes { [DispId(27)]get; [DispId(27)]set; }
        //
        // Summary:
        //     Returns the last I2dMslMouse event that caused the action.
        //
        // Returns:
        //     System.Int32:A System.Int32.
        [DispId(28)]
        EventTypeConstants LastEventType { [DispId(28)]get; [DispId(28)]set; }
        //
        // Summary:
        //     Deprecated. OnMouseDown is no longer fired during drag operations. Use OnMouseDrag
        //     instead.
        //
        // Returns:
        //     MslLocateWindow:TRUE if OnMouseDrag events are enabled. FALSE if disabled.
        [DispId(29)]
        bool EnabledDrag { [DispId(29)]get; [DispId(29)]set; }
        //
        // Summary:
        //     Deprecated. Use SetMouseEnabled instead.
        //
        // Returns:
        //     System.Int32:A System.Int32.
        [DispId(30)]
        LocateModeConstants LocateMode { [DispId(30)]get; [DispId(30)]set; }
        //
        // Summary:
        //     Deprecated. Use the dynamics methods instead.
        //
        // Returns:
        //     System.Int32:A System.Int32.
        [DispId(31)]
        DynamicsModeConstants DynamicsMode { [DispId(31)]get; [DispId(31)]set; }
        //
        // Summary:
        //     Deprecated. Use PauseLocateLimit instead.
        //
        // Returns:
        //     LocateLimit if mouse is stopped.
        [DispId(32)]
        int PauseLocate { [DispId(32)]get; [DispId(32)]set; }
        //
        // Summary:
        //     Deprecated. Use SetLocateTypePriority instead.
        //
        // Returns:
        //     System.Int32:A System.Int32.
        [DispId(33)]
        LocateMethodConstants LocateMethod { [DispId(33)]get; [DispId(33)]set; }
        //
        // Summary:
        //     Deprecated. Use SetLocateFenceFlags instead.
        //
        // Returns:
        //     System.Int32:A System.Int32.
        [DispId(34)]
        LocateFenceModeConstants FenceLocateMode { [DispId(34)]get; [DispId(34)]set; }
        //
        // Summary:
        //     Deprecated. Use MoveLocateLimit instead.
        //
        // Returns:
        //     System.Int32:A System.Int32.
        [DispId(35)]
        int LocateLimit { [DispId(35)]get; [DispId(35)]set; }
        //
        // Summary:
        //     Deprecated. Use SetLocateFenceFlags instead.
        //
        // Returns:
        //     MslLocateWindow:TRUE if the locate member selection event is enabled. MslLocateWindow:FALSE
        //     if the locate member selection event is not enabled.
        [DispId(36)]
        bool LocateMembers { [DispId(36)]get; [DispId(36)]set; }
        
       /// <summary>
       /// Returns/sets the type of mouse icon displayed when control is moused over.
       /// </summary>
        [DispId(37)]
        MousePointerConstants MousePointer { [DispId(37)]get; [DispId(37)]set; }

        //
        // Summary:
        //     Returns or sets the line style of the dynamics pattern to display when display
        //     of a secondary dynamics pattern is enabled.
        //
        // Returns:
        //     System.Int32:A System.Int32.
        [DispId(38)]
        DynamicsLineStyleConstants DynamicsLineStyle { [DispId(38)]get; [DispId(38)]set; }
        //
        // Summary:
        //     Returns or sets the line weight of the dynamics pattern to display.
        //
        // Returns:
        //     System.Int32:A System.Int32.
        [DispId(39)]
        DynamicsLineWeightConstants DynamicsLineWeight { [DispId(39)]get; [DispId(39)]set; }
        //
        // Summary:
        //     Returns or sets the custom color of the dynamics pattern to display.
        [DispId(40)]
        uint DynamicsLineCustomColor { [DispId(40)]get; [DispId(40)]set; }
        //
        // Summary:
        //     Returns or sets the custom color of the secondary dynamics pattern.
        [DispId(41)]
        uint DynamicsSecondaryCustomColor { [DispId(41)]get; [DispId(41)]set; }
        //
        // Summary:
        //     Returns or sets whether or not display of the dynamics pattern uses a custom
        //     color.
        //
        // Returns:
        //     MslLocateWindow:TRUE if the dynamics pattern uses a custom color. MslLocateWindow:FALSE
        //     if the dynamics pattern uses a system symbology color.
        [DispId(42)]
        bool DynamicsLineColorIsCustom { [DispId(42)]get; [DispId(42)]set; }
        //
        // Summary:
        //     Returns or sets whether or not display of the secondary dynamics pattern uses
        //     a custom color.
        //
        // Returns:
        //     MslLocateWindow:TRUE if the dynamics pattern uses a custom color. MslLocateWindow:FALSE
        //     if it uses a system symbology color.
        [DispId(43)]
        bool DynamicsSecondaryColorIsCustom { [DispId(43)]get; [DispId(43)]set; }
        //
        // Summary:
        //     Returns or sets the line style of the secondary dynamics pattern to display
        //     when display of a secondary pattern is enabled.
        //
        // Returns:
        //     System.Int32:A System.Int32.
        [DispId(44)]
        DynamicsLineStyleConstants DynamicsSecondaryLineStyle { [DispId(44)]get; [DispId(44)]set; }
        //
        // Summary:
        //     Returns or sets the line weight of the secondary dynamics pattern to display.
        //
        // Returns:
        //     System.Int32:A System.Int32.
        [DispId(45)]
        DynamicsLineWeightConstants DynamicsSecondaryLineWeight { [DispId(45)]get; [DispId(45)]set; }
        //
        // Summary:
        //     Returns the X coordinate of the cursor location before any coordinate adjustments
        //     when an OnMouseDown event occurs.
        //
        // Returns:
        //     System.Double:A System.Double value.
        [DispId(46)]
        double LastUnadjustedX { [DispId(46)]get; [DispId(46)]set; }
        //
        // Summary:
        //     Returns the Y coordinate of the cursor location before any coordinate adjustments
        //     when an OnMouseDown event occurs.
        //
        // Returns:
        //     System.Double:A System.Double value.
        [DispId(47)]
        double LastUnadjustedY { [DispId(47)]get; [DispId(47)]set; }
        //
        // Summary:
        //     Returns or sets whether or not the designer wishes to receive OnLocateMoveValidate
        //     events.
        //
        // Returns:
        //     System.Int32:A System.Int32.
        [DispId(48)]
        EnableDisableConstants MoveLocateValidationEvents { [DispId(48)]get; [DispId(48)]set; }
        //
        // Summary:
        //     Returns or sets whether or not the designer wants to receive OnLocateValidate
        //     events during mouse pause, which happens when the timeout has been exceeded.
        //
        // Returns:
        //     System.Int32:A System.Int32.
        [DispId(49)]
        EnableDisableConstants PauseLocateValidationEvents { [DispId(49)]get; [DispId(49)]set; }
        //
        // Summary:
        //     Returns or sets whether or not to produce events when the mouse wheel is rolled.
        //
        // Returns:
        //     System.Int32:A System.Int32.
        [DispId(50)]
        EnableDisableConstants MouseWheelEvents { [DispId(50)]get; [DispId(50)]set; }
        //
        // Summary:
        //     Returns or sets whether or not to produce events when an equation is being
        //     edited. If tasks are running with Auto Recompute enabled, any edit of a graphic
        //     equation can generate events repeatedly as the edit field is scanned. The damage
        //     reported will only be the bounds of the equation itself, not the entire geometry
        //     of the design file.
        //
        // Returns:
        //     System.Int32:A System.Int32.
        [DispId(51)]
        EnableDisableConstants ModifyCommandEvents { [DispId(51)]get; [DispId(51)]set; }
        //
        // Summary:
        //     Returns or sets whether or not to highlight graphics when they are located
        //     during an ValnovexGraphicsLocateOnMouseMove event chain.
        //
        // Returns:
        //     System.Int32:A System.Int32.
        [DispId(52)]
        EnableDisableConstants LocateGraphicOnMouseMove { [DispId(52)]get; [DispId(52)]set; }
        //
        // Summary:
        //     Returns or sets whether or not to pan the design window when the mouse cursor
        //     is positioned in the extreme edge of the design window.
        //
        // Returns:
        //     System.Int32:A System.Int32.
        [DispId(53)]
        EnableDisableConstants MousePan { [DispId(53)]get; [DispId(53)]set; }
        //
        // Summary:
        //     Clears a previously set filter mask.
        //
        // Returns:
        //     None.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(54)]
        void ClearLocateFilter();
        //
        // Summary:
        //     Adds a filter mask.
        //
        // Parameters:
        //   Filter:
        //     MslLocateFilter.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(55)]
        void AddToLocateFilter([In, MarshalAs(UnmanagedType.Struct)] object Filter);
        //
        // Summary:
        //     Returns arc data defined by its start, end, and a third point on the arc.
        //
        // Returns:
        //     MslLocateWindow:TRUE if successful. MslLocateWindow:FALSE on failure.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(64)]
        bool get_LastArcBy3PointsData(ref double StartX, ref double StartY, ref double EndX, ref double EndY, ref double PointOnX, ref double PointOnY);
        //
        // Summary:
        //     Returns arc data defined by its center and start/end locations.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(65)]
        bool get_LastArcByCenterData([In, Out]
        ref double CenterX, [In, Out]
        ref double CenterY, [In, Out]
        ref double StartX, [In, Out]
        ref double StartY, [In, Out]
        ref double EndX, [In, Out]
        ref double EndY);
        //
        // Summary:
        //     Returns circle data defined by its center and radius.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(66)]
        bool get_LastCircleByCenterData([In, Out]
        ref double CenterX, [In, Out]
        ref double CenterY, [In, Out]
        ref double Radius);
        //
        // Summary:
        //     Returns ellipse data
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(67)]
        bool get_LastEllipseData([In, Out]
        ref double CenterX, [In, Out]
        ref double CenterY, [In, Out]
        ref double MajorX, [In, Out]
        ref double MajorY, [In, Out]
        ref double Ratio, [In, Out]
        ref int Orientation);
        /// <summary>
        /// Fills five caller variables with the last rotated-rectangle values, in the same X, Y,
        /// Height, Width, Angle order that DynamicsRectangleBy3PointsCompleted passes as RootX,
        /// RootY, Height, Width, Angle. Like the other Last...Data members (DispIds 64 to 68), it
        /// writes through ref arguments rather than returning a structure, so C# requires every
        /// variable to be assigned before the call. A variable the control does not write keeps its
        /// old value: pass all five as 0, and any that come back 0 may simply be untouched. Let the
        /// bool result decide whether the values are used, as the arc-by-3-points indexer's comment
        /// describes for its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(68)]
        bool get_LastRectangleBy3PointsData([In, Out]
        ref double X, [In, Out]
        ref double Y, [In, Out]
        ref double Height, [In, Out]
        ref double Width, [In, Out]
        ref double Angle);
        /// <summary>
        /// Carries no position and returns nothing, so it cannot target one particular anchor. A
        /// caller also cannot learn from it whether an anchor was in place before the call. It is
        /// dispatch member 56, separate from ClearDynamicsFloatPoint (58). Resetting both the
        /// anchor and the float point therefore takes two calls, because no member of this
        /// interface clears them together.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(56)]
        void ClearDynamicsAnchor();
        /// <summary>
        /// Both coordinates pass by value, so unlike the ref arguments of the Last...Data getters,
        /// the control cannot write a changed point back into the caller's variables. There is no
        /// property or getter that returns the anchor. An add-in that needs the current anchor must
        /// keep its own copy of the last pair it sent. For example, after SetDynamicsAnchor(2.0,
        /// 3.5) it should remember (2.0, 3.5) until it calls ClearDynamicsAnchor.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(57)]
        void SetDynamicsAnchor(double AnchorX, double AnchorY);
        /// <summary>
        /// Has the same parameterless, void shape as ClearDynamicsAnchor. A caller therefore gets
        /// no indication of whether a float point had been set, and calling it twice in a row sends
        /// the same empty request both times. The set/clear pairs take DispIds 56 to 59 in
        /// clear-then-set order. Keeping each number on its own member matters, because a swapped
        /// pair would turn a clear into a set call with missing arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(58)]
        void ClearDynamicsFloatPoint();
        /// <summary>
        /// Takes the same two by-value doubles as SetDynamicsAnchor but is a distinct dispatch
        /// member (59 rather than 57). Mixing them up in a late-bound call would therefore move the
        /// wrong point of the preview without any error. As with the anchor, nothing on this
        /// interface reads the float point back, so the add-in keeps the last X and Y it sent if it
        /// needs them later.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(59)]
        void SetDynamicsFloatPoint(double FloatX, double FloatY);
        /// <summary>
        /// The string is marshaled as a BSTR and is marked In only, so nothing comes back through
        /// it and the call returns no status. It is the only text this interface sends for handle
        /// editing: the handle callbacks on _DMouseEvents (BeforeHandleModified, LocateHandle,
        /// UpdateHandleCursor and the rest) carry only a graphic, integer handle ids and bool
        /// flags. There is no getter, so the add-in must remember the text it last set if it needs
        /// it again.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(60)]
        void SetHandleUndoText([In, MarshalAs(UnmanagedType.BStr)] string HandleUndoText);
        /// <summary>
        /// ResourceFilename travels as a BSTR by reference and is marked both In and Out. The
        /// control may therefore replace the caller's string, and the caller must pass a string
        /// variable rather than a literal. Read that variable again after the call if the file name
        /// is used afterwards. CursorID is a plain int: this interface puts no range on it and
        /// checks nothing about it, and the call returns nothing that would report an unknown id.
        /// ClearMouseCursor is its parameterless counterpart.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(61)]
        void SetMouseCursor([In, Out, MarshalAs(UnmanagedType.BStr)]ref string ResourceFilename, int CursorID);
        /// <summary>
        /// Carries no resource name or cursor id, so it cannot pick one cursor out of several
        /// earlier SetMouseCursor calls. Like the setter, it returns no status, so an add-in that
        /// must know which cursor is active tracks that state itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(62)]
        void ClearMouseCursor();
        /// <summary>
        /// A one-way flag: it is a method with a single bool argument rather than a property, so
        /// nothing on this interface can read the value back. The add-in has to remember what it
        /// last passed. Under IDispatch the bool goes across as a VARIANT_BOOL, so true arrives as
        /// -1 and false as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(63)]
        void WantsWrappers(bool bValue);
        /// <summary>
        /// DispId -552 is the stock OLE dispatch id for an ActiveX control's About box, just as
        /// -514 on Enabled is the stock enabled property. It takes no arguments and returns
        /// nothing, so there is nothing to check after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(-552)]
        void AboutBox();
    }

    /// <summary>
    /// The callback interface the add-in implements and the control invokes. It uses the same
    /// ComImport, TypeIdentifier and IDispatch setup as _DMouse. Its DispIds start again at 1; each
    /// dispatch interface has its own numbering, so they do not clash with _DMouse's. Invoke passes
    /// arguments by position, so an implementation must keep both each DispId and each parameter
    /// order exactly. In the Mouse... callbacks, X, Y, z and Graphic are declared by value, so
    /// assigning them inside a handler changes only its local copy. MouseDrag inserts State before
    /// KeyPointType, so its handler cannot share the other mouse callbacks' signature.
    /// </summary>
    [ComImport]
    [TypeIdentifierAttribute()]
    [InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("6CECF852-76F8-11D1-9F64-080036944303")]
    public interface _DMouseEvents {
        // Summary:
        //     Occurs when the user presses a mouse button.
        //
        // Parameters:
        //   Button:
        //     [in]: Current status of the mouse buttons.
        //
        //   Shift:
        //     [in]: Current status of the SHIFT, CTRL, and ALT keys.
        //
        //   X:
        //     [in/out]: X coordinate of the X, Y, Z position of the cursor (in cursor space).
        //
        //   Y:
        //     [in/out]: Y coordinate of the X, Y, Z position of the cursor (in cursor space).
        //
        //   z:
        //     [in/out]: Z coordinate of the X, Y, Z position of the cursor (in cursor space).
        //
        //   Window:
        //     [in] A location object or NULL.
        //
        //   KeyPointType:
        //     [in]: Snap Key Point Type.
        //
        //   Graphic:
        //     [out] The located graphic.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(1)]
        void MouseDown(short Button, short Shift, double X, double Y, double z, [In, MarshalAs(UnmanagedType.IDispatch)] object Window, int KeyPointType, [In, MarshalAs(UnmanagedType.IDispatch)] object Graphic);

        //
        // Summary:
        //     Occurs when the user releases a mouse button.
        //
        // Parameters:
        //   Button:
        //     [in]: Current state of the mouse buttons.
        //
        //   Shift:
        //     [in]: Current state of the SHIFT, CTRL, and ALT keys.
        //
        //   X:
        //     [in/out]: X coordinate of the X, Y, Z position of the cursor (in cursor space).
        //
        //   Y:
        //     [in/out]: Y coordinate of the X, Y, Z position of the cursor (in cursor space).
        //
        //   z:
        //     [in/out]: Z coordinate of the X, Y, Z position of the cursor (in cursor space).
        //
        //   Window:
        //     [in] A location object or NULL.
        //
        //   KeyPointType:
        //     [in] Snap Key Point Type.
        //
        //   Graphic:
        //     [out] The located graphic.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(2)]
        void MouseUp(short Button, short Shift, double X, double Y, double z, [In, MarshalAs(UnmanagedType.IDispatch)] object Window, int KeyPointType, [In, MarshalAs(UnmanagedType.IDispatch)] object Graphic);

        //
        // Summary:
        //     Occurs when the user moves the mouse.
        //
        // Remarks:
        //     Moving the mouse causes a system paint event that repaints the window with
        //     a dynamic match cursor. This event is called only when Enabled is TRUE and
        //     EnabledMove is TRUE.
        //
        // Parameters:
        //   Button:
        //     [in]: Current state of the mouse button.
        //
        //   Shift:
        //     [in]: Current state of the SHIFT, CTRL, and ALT keys.
        //
        //   X:
        //     [in/out]: X coordinate of the X, Y, Z position of the cursor (in cursor space).
        //
        //   Y:
        //     [in/out]: Y coordinate of the X, Y, Z position of the cursor (in cursor space).
        //
        //   z:
        //     [in/out]: Z coordinate of the X, Y, Z position of the cursor (in cursor space).
        //
        //   Window:
        //     [in] A location object or NULL.
        //
        //   KeyPointType:
        //     [in] Snap Key Point Type.
        //
        //   Graphic:
        //     [out] The located graphic.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(3)]
        void MouseMove(short Button, short Shift, double X, double Y, double z, [In, MarshalAs(UnmanagedType.IDispatch)] object Window, int KeyPointType, [In, MarshalAs(UnmanagedType.IDispatch)] object Graphic);
        //
        // Summary:
        //     Occurs when the user clicks a mouse button.
        //
        // Remarks:
        //     If the control is enabled and OnMouseDown and OnMouseUp events fire, MouseClick
        //     events also fire after all Mouse[Up/Down] events have occurred.
        //
        // Parameters:
        //   Button:
        //     Current state of the mouse buttons.
        //
        //   Shift:
        //     [in] Current state of the SHIFT, CTRL, and ALT keys.
        //
        //   X:
        //     [in/out] X coordinates of the X, Y, Z position of the cursor (in cursor space).
        //
        //   Y:
        //     [in/out] Y coordinates of the X, Y, Z position of the cursor (in cursor space).
        //
        //   z:
        //     [in/out] Z coordinates of the X, Y, Z position of the cursor (in cursor space).
        //
        //   Window:
        //     [in] A location object or NULL.
        //
        //   KeyPointType:
        //     [in] Snap Key Point Type.
        //
        //   Graphic:
        //     [out] The located graphic.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(4)]
        void MouseClick(short Button, short Shift, double X, double Y, double z, [In, MarshalAs(UnmanagedType.IDispatch)] object Window, int KeyPointType, [In, MarshalAs(UnmanagedType.IDispatch)] object Graphic);
        //
        // Summary:
        //     Occurs when the user clicks a mouse button twice.
        //
        // Parameters:
        //   Button:
        //     [in] Current state of the mouse buttons.
        //
        //   Shift:
        //     [in] Current state of the SHIFT, CTRL, and ALT keys.
        //
        //   X:
        //     [in/out] X coordinates of the X, Y, Z position of the cursor (in cursor space).
        //
        //   Y:
        //     [in/out] Y coordinates of the X, Y, Z position of the cursor (in cursor space).
        //
        //   z:
        //     [in/out] Z coordinates of the X, Y, Z position of the cursor (in cursor space).
        //
        //   Window:
        //     [in] A location object or NULL.
        //
        //   KeyPointType:
        //     [in] Snap Key Point Type.
        //
        //   Graphic:
        //     [out] The located graphic.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(5)]
        void MouseDblClick(short Button, short Shift, double X, double Y, double z, [In, MarshalAs(UnmanagedType.IDispatch)] object Window, int KeyPointType, [In, MarshalAs(UnmanagedType.IDispatch)] object Graphic);
        //
        // Summary:
        //     Occurs when the user drags the cursor.
        //
        // Remarks:
        //     For this event to occur, EnabledDrag must be TRUE. Dragging the mouse while
        //     the cursor is selecting an active dynamics operation (outside a locate window)
        //     can cause the cursor to resize to a data point. After this operation, MouseDrag
        //     events occur.
        //
        // Parameters:
        //   Button:
        //     [in]: Current state of the mouse buttons.
        //
        //   Shift:
        //     [in]: Current state of the SHIFT, CTRL, and ALT keys.
        //
        //   X:
        //     [in/out]: X coordinate of the X, Y, Z position of the cursor (in cursor space).
        //
        //   Y:
        //     [in/out]: Y coordinate of the X, Y, Z position of the cursor (in cursor space).
        //
        //   z:
        //     [in/out]: Z coordinate of the X, Y, Z position of the cursor (in cursor space).
        //
        //   Window:
        //     [in]: A location object or NULL.
        //
        //   State:
        //     [in]: Drag state of the cursor.
        //
        //   KeyPointType:
        //     [in]: Snap Key Point Type.
        //
        //   Graphic:
        //     [out] The located graphic.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(6)]
        void MouseDrag(short Button, short Shift, double X, double Y, double z, [In, MarshalAs(UnmanagedType.IDispatch)] object Window, short State, int KeyPointType, [In, MarshalAs(UnmanagedType.IDispatch)] object Graphic);
        
        /// <summary>
        /// Receives the two endpoints as four by-value doubles. _DMouse has no Last...Data getter
        /// for a line: getters exist only for the two arc forms, circle by center, ellipse and the
        /// three-point rectangle. This callback is therefore the only place these endpoints are
        /// given, so a handler must store them if they are needed later. DynamicsRectangleCompleted
        /// (DispId 10) has the same four-double shape, but there the pairs are opposite corners, so
        /// one shared handler must not confuse them. For example, start (1, 1) and end (4, 5) give
        /// a line length of the square root of 9 + 16, which is 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(7)]
        void DynamicsLineCompleted(double StartX, double StartY, double EndX, double EndY);

        //
        // Summary:
        //     Occurs when center and radius information is available from the dynamics.
        //
        // Parameters:
        //   CenterX:
        //     [in] X coordinate of the circle center.
        //
        //   CenterY:
        //     [in] Y coordinate of the circle center.
        //
        //   Radius:
        //     [in] Radius of the circle.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(8)]
        void DynamicsCircleByCenterCompleted(double CenterX, double CenterY, double Radius);
        //
        // Summary:
        //     Occurs when three points defining a circle are available from the dynamics.
        //
        // Parameters:
        //   FirstX:
        //     [in] X coordinate of the first point on the circle circumference.
        //
        //   FirstY:
        //     [in] Y coordinate of the first point on the circle circumference.
        //
        //   SecondX:
        //     [in] X coordinate of the second point on the circle circumference.
        //
        //   SecondY:
        //     [in] Y coordinate of the second point on the circle circumference.
        //
        //   ThirdX:
        //     [in] X coordinate of the third point on the circle circumference.
        //
        //   ThirdY:
        //     [in] Y coordinate of the third point on the circle circumference.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(9)]
        void DynamicsCircleBy3PointsCompleted(double FirstX, double FirstY, double SecondX, double SecondY, double ThirdX, double ThirdY);
        //
        // Summary:
        //     Occurs when corner point information is available from the rectangle dynamics.
        //
        // Parameters:
        //   FirstX:
        //     [in] X coordinate of the first corner point.
        //
        //   FirstY:
        //     [in] Y coordinate of the first corner point.
        //
        //   SecondX:
        //     [in] X coordinate of the second corner point.
        //
        //   SecondY:
        //     [in] Y coordinate of the second corner point.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(10)]
        void DynamicsRectangleCompleted(double FirstX, double FirstY, double SecondX, double SecondY);
        //
        // Summary:
        //     Occurs when corner point information is available from the rotated rectangle
        //     dynamics.
        //
        // Parameters:
        //   RootX:
        //     [in] X coordinate of the first corner point.
        //
        //   RootY:
        //     [in] Y coordinate of the first corner point.
        //
        //   Height:
        //     [in] Height of the rectangle.
        //
        //   Width:
        //     [in] Width of the rectangle.
        //
        //   Angle:
        //     [in] Angle of the rectangle.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(11)]
        void DynamicsRectangleBy3PointsCompleted(double RootX, double RootY, double Height, double Width, double Angle);
        //
        // Summary:
        //     Occurs when center point and start and end points are available from the arc
        //     dynamics.
        //
        // Detailed description:
        //     Information on the center and start and end points of an arc is available from
        //     the dynamics.
        //
        // Parameters:
        //   CenterX:
        //     [in] X coordinate of the center point.
        //
        //   CenterY:
        //     [in] Y coordinate of the center point.
        //
        //   StartX:
        //     [in] X coordinate of the start point.
        //
        //   StartY:
        //     [in] Y coordinate of the start point.
        //
        //   EndX:
        //     [in] X coordinate of the end point.
        //
        //   EndY:
        //     [in] Y coordinate of the end point.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(12)]
        void DynamicsArcByCenterCompleted(double CenterX, double CenterY, double StartX, double StartY, double EndX, double EndY);
        //
        // Summary:
        //     Occurs when three points defining an arc (start, end, and a third point on
        //     the arc) are available from the dynamics.
        //
        // Parameters:
        //   StartX:
        //     [in] X coordinate of the start point.
        //
        //   StartY:
        //     [in] Y coordinate of the start point.
        //
        //   EndX:
        //     [in] X coordinate of the end point.
        //
        //   EndY:
        //     [in] Y coordinate of the end point.
        //
        //   PointOnX:
        //     [in] X coordinate of the third point on the arc.
        //
        //   PointOnY:
        //     [in] Y coordinate of the third point on the arc.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(13)]
        void DynamicsArcBy3PointsCompleted(double StartX, double StartY, double EndX, double EndY, double PointOnX, double PointOnY);
        //
        // Summary:
        //     Occurs when ellipse dynamics are completed.
        //
        // Parameters:
        //   CenterX:
        //     [in] X coordinate of the ellipse center.
        //
        //   CenterY:
        //     [in] Y coordinate of the ellipse center.
        //
        //   MajorX:
        //     [in] X coordinate of the major axis.
        //
        //   MajorY:
        //     [in] Y coordinate of the major axis.
        //
        //   Ratio:
        //     [in] Ratio of the major to the minor axis.
        //
        //   Orientation:
        //     [in] Orientation of the axes.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(14)]
        void DynamicsEllipseByCenterCompleted(double CenterX, double CenterY, double MajorX, double MajorY, double Ratio, int Orientation);
        //
        // Summary:
        //     Occurs when an open curve of X and Y points completes its dynamics.
        //
        // Parameters:
        //   PointCount:
        //     [in]: Number of curve points.
        //
        //   PointsArray:
        //     2-Dimensional referenced array (dynamics filled).
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(15)]
        void DynamicsOpenCurveCompleted(int PointCount, [In, MarshalAs(UnmanagedType.Struct)] ref object PointsArray);
        //
        // Summary:
        //     Occurs when a closed curve has completed its dynamics.
        //
        // Parameters:
        //   PointCount:
        //     [in] Number of curve points.
        //
        //   PointsArray:
        //     2-Dimensional referenced array (dynamics filled).
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(16)]
        void DynamicsClosedCurveCompleted(int PointCount, [In, MarshalAs(UnmanagedType.Struct)] ref object PointsArray);
        //
        // Summary:
        //     Occurs when locate is in progress and the move locate validation events are
        //     enabled.
        //
        // Parameters:
        //   Graphic:
        //     [in] Graphic being located and moved.
        //
        //   bValid:
        //     [in/out] TRUE if validation has occurred.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(17)]
        void MoveLocateValidation([In, MarshalAs(UnmanagedType.IDispatch)] object Graphic, ref bool bValid);

        /// <summary>
        /// Has exactly the same signature as MoveLocateValidation and differs only in its DispId,
        /// 18 instead of 17. A handler wired to both cannot tell from its arguments which one
        /// fired. bValid is a bool by reference, carried as a VARIANT_BOOL under IDispatch, and
        /// whatever the handler leaves in it goes back to the control. If the handler never assigns
        /// it, the incoming value is returned unchanged, so true in comes back as true. Graphic is
        /// by value here, so unlike LocateHandle, this callback cannot hand the control a different
        /// graphic.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(18)]
        void PauseLocateValidation([In, MarshalAs(UnmanagedType.IDispatch)] object Graphic, ref bool bValid);

        //
        // Summary:
        //     Occurs when there is a mouse wheel rotation event. MouseWheelEvents must be
        //     enabled.
        //
        // Parameters:
        //   Shift:
        //     Current state of the SHIFT, CTRL, and ALT keys.
        //
        //   X:
        //     X coordinate of the X, Y, Z position of the cursor (in cursor space).
        //
        //   Y:
        //     Y coordinate of the X, Y, Z position of the cursor (in cursor space).
        //
        //   z:
        //     Z coordinate of the X, Y, Z position of the cursor (in cursor space).
        //
        //   Window:
        //     A location object or NULL.
        //
        //   zDelta:
        //     Mouse wheel movement value.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(19)]
        void MouseWheel(short Shift, double X, double Y, double z, [In, MarshalAs(UnmanagedType.IDispatch)] object Window, short zDelta);
        //
        // Summary:
        //     Occurs when an OnLocateHandle, OnModifyGeometry, or OnModifytext event has
        //     processed the last handle it was going to process.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(20)]
        void DisplayHandles();
        //
        // Summary:
        //     Occurs when a location action has selected an object.
        //
        // Parameters:
        //   Graphic:
        //     [out] The located graphic.
        //
        //   LocatePointX:
        //     [out] X coordinates of the X, Y, Z position of the cursor (in cursor space).
        //
        //   LocatePointY:
        //     [out] Y coordinates of the X, Y, Z position of the cursor (in cursor space).
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(21)]
        void ObjectSelected([In, MarshalAs(UnmanagedType.IDispatch)] object Graphic, double LocatePointX, double LocatePointY);
        //
        // Summary:
        //     FALSE -> Do not modify the given handle. TRUE -> OK to process the modification.
        //
        // Parameters:
        //   Graphic:
        //     [in]: A graphic element or NULL.
        //
        //   HandleId:
        //     [in]: Currently selected handle.
        //
        //   IsValid:
        //     [in/out]: Whether the geometry is valid or not.
        //
        // Remarks:
        //     The OnBeforeHandleModified event is called whenever the user is about to modify
        //     a handle. This event occurs inside a task's transaction (which extends inside
        //     the OnModifyGeometry event). Altering the element at this point causes problems.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(22)]
        void BeforeHandleModified([In, MarshalAs(UnmanagedType.IDispatch)] object Graphic, int HandleId, ref bool IsValid);
        //
        // Summary:
        //     The OnLocateHandleOnInitialSelect event selects the starting point of a handle.
        //
        // Parameters:
        //   CursorPointX:
        //     [in]: Return the X location of the cursor.
        //
        //   CursorPointY:
        //     [in]: Return the Y location of the cursor.
        //
        //   Graphic:
        //     [out]: A graphic element.
        //
        //   HandleId:
        //     [out]: Handle identifier.
        //
        // Remarks:
        //     The OnLocateHandleOnInitialSelect occurs when the user begins to drag a handle
        //     to a new position.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(23)]
        void LocateHandleOnInitialSelection(double CursorPointX, double CursorPointY, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object Graphic, ref int HandleId);
        //
        // Summary:
        //     The OnLocateHandle event is sent every time a handle is selected or pointed
        //     to.
        //
        // Parameters:
        //   CursorPointX:
        //     [in]: Return the X location of the cursor.
        //
        //   CursorPointY:
        //     [in]: Return the Y location of the cursor.
        //
        //   Graphic:
        //     [in]: A graphic element.
        //
        //   HandleId:
        //     [out]: A valid handle identifier.
        //
        // Remarks:
        //     The OnLocateHandle event occurs continuously throughout the handle dragging
        //     operation.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(24)]
        void LocateHandle(double CursorPointX, double CursorPointY, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object Graphic, ref int HandleId);
        //
        // Summary:
        //     Occurs when a handle gets the potential to be managed.
        //
        // Parameters:
        //   Graphic:
        //     [in]: A graphic element.
        //
        //   HandleId:
        //     [in]: Handle ID.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(25)]
        void UpdateHandleCursor([In, MarshalAs(UnmanagedType.IDispatch)] object Graphic, int HandleId, ref bool UseDefault);
        //
        // Summary:
        //     Notify the I2dMslMouse that the set or subset contents have been modified
        //     by selection.
        //
        // Returns:
        //     None.
        //
        // Remarks:
        //     Occurs when a selected set or subset's contents are modified (i.e., elements
        //     added, removed, or updated). This event enables controls to track subsequent
        //     calls to LocateSelectedSetElement.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(26)]
        void SelectSetContentsModified();
        //
        // Summary:
        //     Occurs when handles need to be erased.
        //
        // Returns:
        //     None.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [DispId(27)]
        void EraseHandles();
    }
}
