/*
 * Receives keyboard, mouse, drag-and-drop and located-object callbacks from the drawing host and
 * passes each one to the parameter objects of the running editing actions, but only while the
 * active document is composite. StartMouseAndKeyHook subscribes the handlers to the static
 * ActionCommandClass events and StopMouseAndKeyHook removes them, so these two calls bracket all
 * routing. Mouse handlers map the hit drawing object to its top owner and then to its graphic
 * wrapper, give that to an action parameter, let InternalActionParamCheck advance or reset the
 * parameter, and then remove aborted actions. A lazily created highlighter outlines groups and
 * symbols during move and drag-over, and is disposed on click, drop, leave, finish and terminate.
 * RadValidateLocatedObject decides which graphic gets a tooltip after a click.
 */
using Valnovex.RAD2D.MacroControls;
using System.Linq;
using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using System.Diagnostics.CodeAnalysis;
using Valnovex.Schematics.Graphics.Localization;
using Valnovex.RAD2D;
using Valnovex.RAD2D.MacroControls.MouseCtrl;
using Valnovex.RAD2D.MacroControls.CmdCtrl;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// The highlighter held in _radHighlighter is released through DisposeRadHighlighter at the
    /// points listed for each handler, not through an IDisposable implementation on this class.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    internal class RadActionManager : ActionManager
    {
        /// <summary>
        /// Stays null until the RadHighlighter property is first read, and is set back to null by
        /// DisposeRadHighlighter, so each disposal is followed by a fresh instance on the next
        /// read.
        /// </summary>
        IHighlighter _radHighlighter;
        /// <summary>
        /// Never returns null. Even a plain Clear() call through this property creates a
        /// highlighter when none exists, as happens on the first drag-over.
        /// </summary>
        IHighlighter RadHighlighter
        {
            get
            {
                // Initialize highlighter only if it's required.
                if (_radHighlighter == null)
                {
                    _radHighlighter = new RadHighlighter();
                }

                return _radHighlighter;
            }
        }

        #region Private methods.

        /// <summary>
        /// Uses an as-cast, so this is null when the host application is not a radApplication.
        /// Every public handler except RadValidateLocatedObject then returns at once.
        /// </summary>
        private radApplication RadApplication
        {
            get
            {
                return Application as radApplication;
            }
        }

        #endregion

        #region Public methods used by Commands.

        /// <summary>
        /// Unlike the mouse handlers, which serve only the first action, this sends the key to
        /// every action that passes InternalActionCheck and has a live parameter. The parameter
        /// check runs right after each delivery, so a finished step is replaced before the loop
        /// moves to the next action.
        /// </summary>
        public void KeyUp(object sender, KeyUpEventArgs e)
        {
            // This guard sits outside the try, so its own exceptions are not logged by the catch
            // below.
            if (RadApplication == null || !RadApplication.IsActiveDocumentComposite)
            {
                return;
            }

            try
            {
                if (e == null)
                    return;

                foreach (IBaseAction action in ActualActions)
                {
                    if (!InternalActionCheck(action)) continue;

                    if (action.ActualParameter != null)
                    {
                        action.ActualParameter.KeyUp(sender, e.keyCode, e.Modifiers);

                        // decide if ParamReset is necessary
                        InternalActionParamCheck(action);
                    }
                }

                // Aborted actions are removed only after every action has seen the key, so none of
                // them is removed while the foreach is still enumerating ActualActions.
                InternalRemoveAbortedActions();
            }
            catch (Exception ex)
            {
                // Handler exceptions are logged and raised as an event here, so they do not reach
                // the host's event source.
                Logger.LogAndRaiseEvent(ex);
            }
        }

        /// <summary>
        /// Two jobs per pointer move. It highlights the group or symbol under the pointer, then
        /// forwards the move to the first action only.
        /// </summary>
        public void MouseMove(object sender, MouseMoveEventArgs e)
        {
            if (RadApplication == null || !RadApplication.IsActiveDocumentComposite)
            {
                return;
            }

            try
            {
                if (e == null)
                    return;

                RadDocument doc = (RadDocument)Application.ActiveDocument;
                Valnovex.RAD2D.DrawingObjectBase lObj = null;
                Graphic gr = null;
                RADObject graphicRADObj = e.graphic;

                if (graphicRADObj != null)
                {
                    // The hit object is mapped to its top owner and then to that owner's graphic
                    // wrapper. Actions and the highlighter therefore receive the whole graphic
                    // instead of the sub-object that was actually hit.
                    lObj = doc.GetTopOwner(graphicRADObj, true);
                    gr = doc.GetChildOnDemand(lObj) as Graphic;
                    // Clearing before adding keeps only the current graphic lit. When the pointer
                    // moves from symbol A to symbol B, A's outline is removed and only B is added.
                    RadHighlighter.Clear();
                    AddToHighlighter(gr as IGraphic2D);
                }
                else
                {
                    // With nothing under the pointer the highlighter is disposed, not just
                    // cleared. The next hit builds a new one through the property.
                    DisposeRadHighlighter();
                }


                // Only ActualActions[0] receives moves, and the loop-free form means one delivery
                // per event.
                int index = 0;
                if (ActualActions != null && ActualActions.Count > 0)
                {
                    IBaseAction action = ActualActions[index];
                    if (InternalActionCheck(action))
                    {
                        // don't draw for MouseMove, otherwise all the graphics graphs from tree to symbol will light up
                        if (action.ActualParameter != null)
                        {
                            // gr is null over empty space, and also when the wrapper is not a
                            // Graphic, because of the as-cast above.
                            action.ActualParameter.MouseMove(sender, e.button, gr, e.keyPointType, e.shift, e.window, e.x, e.y, e.z);

                            // decide if ParamReset is necessary
                            InternalActionParamCheck(action);
                        }
                    }
                    // This sits inside the count check, so with no actions nothing is removed.
                    InternalRemoveAbortedActions();
                }
            }
            catch (Exception ex)
            {
                Logger.LogAndRaiseEvent(ex);
            }
        }

        /// <summary>
        /// Wraps the host mouse control in a new RadMouse on every call and stores it as
        /// MouseControl, replacing any earlier wrapper.
        /// </summary>
        public void ActionInitialize(IgMouse Mouse)
        {
            // as RAD's init sequence makes sure that Mouse hook is first
            // anything else can only happen after they've completely established their connection

            if (RadApplication == null || !RadApplication.IsActiveDocumentComposite)
            {
                return;
            }

            try
            {
                RadMouse rmouse = new RadMouse();
                rmouse.MouseControl = Mouse;

                MouseControl = rmouse;
            }
            catch (Exception ex)
            {
                Logger.LogAndRaiseEvent(ex);
            }
        }

        /// <summary>
        /// Resolves the hit object the same way as MouseMove, but without highlighting. It forwards
        /// the drag, including e.state, to the first action.
        /// </summary>
        public void MouseDrag(object sender, MouseDragEventArgs e)
        {
            if (RadApplication == null || !RadApplication.IsActiveDocumentComposite)
            {
                return;
            }

            try
            {
                if (e == null)
                    return;

                RadDocument doc = (RadDocument)Application.ActiveDocument;
                IGraphic gr = null;
                RADObject graphicRADObj = e.graphic;

                if (graphicRADObj != null)
                {
                    DrawingObjectBase lObj = doc.GetTopOwner(graphicRADObj, true);
                    // gr is kept as IGraphic here. MouseMove casts it to Graphic instead.
                    gr = doc.GetChildOnDemand(lObj);
                }

                if (ActualActions == null || ActualActions.Count == 0)
                    return;

                int index = 0;
                IBaseAction action = ActualActions[index];
                if (InternalActionCheck(action) && action.ActualParameter != null)
                {
                    action.ActualParameter.MouseDrag(sender, e.button, gr, e.keyPointType, e.shift, e.state, e.window, e.x, e.y, e.z);

                    // decide if ParamReset is necessary
                    InternalActionParamCheck(action);
                }
                InternalRemoveAbortedActions();
            }
            catch (Exception ex)
            {
                Logger.LogAndRaiseEvent(ex);
            }
        }

        /// <summary>
        /// Clears the highlight and then delivers the click to the first action, repeating the
        /// delivery while the action keeps switching to new parameters.
        /// </summary>
        public void MouseClick(object sender, MouseClickEventArgs e)
        {
            if (RadApplication == null || !RadApplication.IsActiveDocumentComposite)
            {
                return;
            }

            try
            {
                if (e == null)
                    return;

                DisposeRadHighlighter();

                RadDocument doc = (RadDocument)Application.ActiveDocument;
                IGraphic gr = null;
                RADObject graphicRADObj = e.graphic;

                if (graphicRADObj != null)
                {
                    DrawingObjectBase lObj = doc.GetTopOwner(graphicRADObj, true);
                    gr = doc.GetChildOnDemand(lObj);
                }

                int index = 0;
                if (ActualActions != null && ActualActions.Count > 0)
                {
                    IBaseAction action = ActualActions[index];

                    // A click can complete a step, and InternalActionParamCheck may then install
                    // the next parameter. The same click is delivered again to that new parameter.
                    // For example, parameter A takes the click and is replaced by B, so B receives
                    // the click; if B is still in place afterwards, the loop ends.
                    while (true)
                    {
                        if (InternalActionCheck(action))
                        {
                            if (action.ActualParameter != null)
                            {
                                action.ActualParameter.MouseClick(sender, e.button, gr, e.keyPointType, e.shift, e.window, e.x, e.y, e.z);

                                // Holds the parameter from before the check, so a replacement can
                                // be detected by reference comparison.
                                var tmp = action.ActualParameter;
                                InternalActionParamCheck(action);

                                // Unchanged parameter: the step is still in progress, so the click
                                // is fully handled.
                                if (tmp == action.ActualParameter)
                                    break;
                                
                                // A null parameter means the action has no further step to feed.
                                if (action.ActualParameter == null)
                                    break;

                                continue;
                            }
                        }

                        break;
                    }

                    // Aborted actions are removed, and InternalCheckOfRepetitive runs, only when
                    // the first action's parameter has ended. A click that only advances a step
                    // leaves the action list as it is.
                    if (action.ActualParameter == null)
                    {
                        InternalRemoveAbortedActions();

                        InternalCheckOfRepetitive();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogAndRaiseEvent(ex);
            }
        }

        /// <summary>
        /// Disposes the highlighter and clears the field, so the next property read builds a new
        /// one. If the field is already null, nothing happens.
        /// </summary>
        private void DisposeRadHighlighter()
        {
            if (_radHighlighter != null)
            {
                _radHighlighter.Dispose();
                _radHighlighter = null;
            }
        }

        /// <summary>
        /// Drops the highlight first, then tells every eligible action's parameter to terminate and
        /// lets the parameter check react before aborted actions are removed.
        /// </summary>
        public void ActionTerminate()
        {
            if (RadApplication == null || !RadApplication.IsActiveDocumentComposite)
            {
                return;
            }

            try
            {
                DisposeRadHighlighter();

                foreach (IBaseAction action in ActualActions)
                {
                    if (!InternalActionCheck(action)) continue;

                    if (action.ActualParameter != null)
                    {
                        action.ActualParameter.ActionTerminate();

                        // decide if ParamReset is necessary
                        InternalActionParamCheck(action);
                    }
                }

                InternalRemoveAbortedActions();
            }
            catch (Exception ex)
            {
                Logger.LogAndRaiseEvent(ex);
            }
        }

        /// <summary>
        /// Handles all five drag-drop phases for the located target. bCancel is set before the
        /// guard because C# requires an out parameter to be assigned on every return path.
        /// </summary>
        public void RadDragDropEvent(DragDropEventConstants rc, RADDataObjectFiles dataFiles,
                                     double ptX, double ptY, KeyStateConstants k, out bool bCancel)
        {
            IGraphics outGraphics = null;
            bCancel = false;

            if (RadApplication == null || !RadApplication.IsActiveDocumentComposite)
            {
                return;
            }

            try
            {
                // Null when the host passes no data object. That null then goes to every Do* call
                // below.
                string[] astrFiles = ParseDragDropBuffer(dataFiles); // get the list of file names to be dropped from the buffer

                IBaseActionParameter initialActionParameter = null;

                #region Find the drop target object
                GraphicDocument activeDoc = (GraphicDocument)Application.ActiveDocument;

                // This return happens inside the try, so the finally block still disposes
                // dataFiles.
                if (activeDoc == null)
                    return;

                //find out what RAD object has been dragged over or dragged enter or dropped in or dragged leave or drag drop finished
                outGraphics = activeDoc.LocateAt(ptX, ptY);
                #endregion //Find the drop target object

                switch (rc)
                {
                    // Chain pattern shared by all phases. When an action's parameter ends (becomes
                    // null), the drop moves on to the next action. When the parameter is replaced,
                    // the same action gets the drop again with its new parameter. When the
                    // parameter is unchanged, the walk stops.
                    case DragDropEventConstants.igDrop:
                        DisposeRadHighlighter();

                        #region Actual ActionProc of DragDrop
                        int index = 0;
                        if (ActualActions != null && ActualActions.Count > 0)
                        {
                            IBaseAction action = ActualActions[index];
                            while (action != null)
                            {
                                if (action.HasDragDrop)
                                {
                                    if (InternalActionCheck(action) && action.ActualParameter != null)
                                    {
                                        // Each call overwrites bCancel, so the last parameter
                                        // reached decides the value returned to the host.
                                        action.ActualParameter.DoDrop(outGraphics, astrFiles, ptX, ptY, (int)k, out bCancel);

                                        initialActionParameter = action.ActualParameter;

                                        InternalActionParamCheck(action);

                                        if (action.ActualParameter == null)
                                        {
                                            index++;
                                            action = index < ActualActions.Count ? ActualActions[index] : null;

                                            continue;
                                        }
                                        else if (initialActionParameter == action.ActualParameter)
                                        {
                                            break;
                                        }

                                        continue;
                                    }
                                    else if (action.IsAborted)
                                    {
                                        // DragDrop was aborted so try getting a new state
                                        bCancel = true;
                                        break;
                                    }
                                }

                                index++;
                                action = index < ActualActions.Count ? ActualActions[index] : null;
                            }
                        }
                        InternalRemoveAbortedActions();
                        #endregion //Actual ActionProc of DragDrop
                        break;

                    case DragDropEventConstants.igDragOver:
                        // Cleared on every drag-over, so only the target under the current point
                        // stays lit.
                        RadHighlighter.Clear();
                        if (outGraphics != null)
                        {
                            // Cast is lazy, and FirstOrDefault reads only the first element, so
                            // only that element is converted. An empty result gives null, and
                            // AddToHighlighter then ignores it.
                            Graphic outGraphic = outGraphics.Cast<Graphic>().FirstOrDefault();

                            AddToHighlighter(outGraphic as IGraphic2D);
                        }

                        // Same chain walk as the drop phase, but an action is only considered when
                        // it both passes InternalActionCheck and supports drag-drop.
                        int dragOverIndex = 0;
                        if (ActualActions != null && ActualActions.Count > 0)
                        {
                            IBaseAction action = ActualActions[dragOverIndex];
                            while (action != null)
                            {
                                if (InternalActionCheck(action) && action.HasDragDrop && (action.ActualParameter != null))
                                {
                                    action.ActualParameter.DoDragOver(outGraphics, astrFiles, ptX, ptY, (int)k, out bCancel);

                                    initialActionParameter = action.ActualParameter;

                                    InternalActionParamCheck(action);

                                    if (action.ActualParameter == null)
                                    {
                                        dragOverIndex++;
                                        action = dragOverIndex < ActualActions.Count ? ActualActions[dragOverIndex] : null;
                                    }
                                    else if (initialActionParameter == action.ActualParameter)
                                    {
                                        break;
                                    }


                                    continue;
                                }

                                dragOverIndex++;
                                action = dragOverIndex < ActualActions.Count ? ActualActions[dragOverIndex] : null;
                            }
                        }

                        InternalRemoveAbortedActions(); // remove the drop action
                        break;

                    case DragDropEventConstants.igDragEnter:
                        // Stays true for the whole drag. Only the igDropFinished branch sets it
                        // back to false.
                        ApplicationEventsStatus.DragDropActive = true; // set DragDrop flag

                        // The symbol-placement action is started before the walk, so an action
                        // that supports drag-drop is present to receive the enter event.
                        StartInternalAction(ActionNames.Drag_Drop);
                        int dragEnterIndex = 0;

                        if (ActualActions != null && ActualActions.Count > 0)
                        {
                            IBaseAction action = ActualActions[dragEnterIndex];
                            while (action != null)
                            {
                                if (InternalActionCheck(action) && action.HasDragDrop && (action.ActualParameter != null))
                                {
                                    action.ActualParameter.DoDragEnter(outGraphics, astrFiles, ptX, ptY, (int)k, out bCancel);

                                    initialActionParameter = action.ActualParameter;

                                    InternalActionParamCheck(action);

                                    if (action.ActualParameter == null)
                                    {
                                        dragEnterIndex++;
                                        action = dragEnterIndex < ActualActions.Count ? ActualActions[dragEnterIndex] : null;
                                    }
                                    else if (initialActionParameter == action.ActualParameter)
                                    {
                                        break;
                                    }
                                    continue;
                                }

                                dragEnterIndex++;
                                action = dragEnterIndex < ActualActions.Count ? ActualActions[dragEnterIndex] : null;
                            }
                        }

                        InternalRemoveAbortedActions(); // remove the drop action
                        break;

                    case DragDropEventConstants.igDragLeave:
                        // Leaving the canvas removes the highlight entirely. The next drag-over
                        // recreates the highlighter through the property.
                        DisposeRadHighlighter();
                        int dragLeaveIndex = 0;

                        if (ActualActions != null && ActualActions.Count > 0)
                        {
                            IBaseAction action = ActualActions[dragLeaveIndex];
                            while (action != null)
                            {
                                if (InternalActionCheck(action) && action.HasDragDrop && (action.ActualParameter != null))
                                {
                                    action.ActualParameter.DoDragLeave(outGraphics, astrFiles, ptX, ptY, (int)k, out bCancel);

                                    initialActionParameter = action.ActualParameter;

                                    InternalActionParamCheck(action);

                                    if (action.ActualParameter == null)
                                    {
                                        dragLeaveIndex++;
                                        action = dragLeaveIndex < ActualActions.Count ? ActualActions[dragLeaveIndex] : null;
                                    }
                                    else if (initialActionParameter == action.ActualParameter)
                                    {
                                        break;
                                    }
                                    continue;
                                }

                                dragLeaveIndex++;
                                action = dragLeaveIndex < ActualActions.Count ? ActualActions[dragLeaveIndex] : null;
                            }
                        }
                        else
                        {
                            // that can only happen when we have interrupted the sequence already
                            bCancel = true; // silently continue, we just don't want to do any actual inserts
                        }

                        InternalRemoveAbortedActions(); // remove the drop action
                        break;

                    // Ends the drag. Actions get the finished notice, aborted ones are removed,
                    // and only then is the global drag-drop flag cleared.
                    case DragDropEventConstants.igDropFinished:
                        DisposeRadHighlighter();
                        int dragFinishedIndex = 0;

                        if (ActualActions != null && ActualActions.Count > 0)
                        {
                            IBaseAction action = ActualActions[dragFinishedIndex];
                            while (action != null)
                            {
                                if (InternalActionCheck(action) && action.HasDragDrop && (action.ActualParameter != null))
                                {
                                    action.ActualParameter.DoDropFinished(outGraphics, astrFiles, ptX, ptY, (int)k, out bCancel);

                                    initialActionParameter = action.ActualParameter;

                                    InternalActionParamCheck(action);

                                    if (action.ActualParameter == null)
                                    {
                                        dragFinishedIndex++;
                                        action = dragFinishedIndex < ActualActions.Count ? ActualActions[dragFinishedIndex] : null;
                                    }
                                    else if (initialActionParameter == action.ActualParameter)
                                    {
                                        break;
                                    }
                                    continue;
                                }

                                dragFinishedIndex++;
                                action = dragFinishedIndex < ActualActions.Count ? ActualActions[dragFinishedIndex] : null;
                            }
                        }
                        else
                        {
                            bCancel = true; // silently continue, we just don't want to do any actual inserts
                        }

                        InternalRemoveAbortedActions(); // remove the drop action
                        // Reached only if nothing above throws. After an exception the catch logs
                        // it and the flag keeps its previous value.
                        ApplicationEventsStatus.DragDropActive = false; // unset DragDrop flag
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.LogAndRaiseEvent(ex);
            }
            finally
            {
                // Runs for every path through the try, including the null-document return. The
                // composite-document guard returns before the try, so this does not run in that
                // case.
                RadServices.Dispose(dataFiles);
            }
        }

        /// <summary>
        /// On a click, picks the graphic that should show a tooltip. Any other validation kind
        /// resets the tooltip flag. Cancel is always left false.
        /// </summary>
        public void RadValidateLocatedObject(ValidateLocatedObjectConstants vloConstant, DrawingObjectBase DrawingObject, out bool Cancel)
        {
            Cancel = false;

            try
            {
                if (vloConstant == ValidateLocatedObjectConstants.igPauseLocate)
                {
                    // Once a tooltip is shown, further click validations are ignored until a
                    // non-click validation clears the flag.
                    if (IsToolTipDisplayed)
                    {
                        return;
                    }

                    RadDocument doc = Application.ActiveDocument as RadDocument;
                    if (doc == null)
                    {
                        return; 
                    }

                    // locate your P&ID graphic object with your DrawingObject. 
                    IGraphic clickedGraphic = doc.GetChildOnDemand(DrawingObject);
                    if (clickedGraphic == null)
                    {
                        return;
                    }

                    // The top parent is the ancestor whose own parent is the document. It is the
                    // fallback tooltip target.
                    IGraphic parent = GetTopParent(clickedGraphic);

                    //  HitTest call back does not locate the right graphic. We dont find a match for the DrawingObject with the Tool Tip Graphic
                    string drawingObjectName = GraphicServices.GetName(DrawingObject);
                    // If the located object's name differs from the wrapper's GID, the clicked
                    // graphic wins when its visual is selected, otherwise the top parent is used.
                    // Either way the method ends here. The dynamic cast makes the
                    // IsVisualGraphicSelected overload be chosen at run time from DrawingObject's
                    // actual type.
                    if (drawingObjectName != clickedGraphic.GID)
                    {      
                        if ((doc.SelectSet as RadSelectSet).IsVisualGraphicSelected((dynamic)DrawingObject, clickedGraphic as IGraphic2D))
                        {
                            DisplayToolTip(clickedGraphic);
                        }
                        else if (parent != null)
                        {
                            DisplayToolTip(parent);
                        }

                        return;
                    }

                    // When there are selected objects and when the hit test call back locates the selected graphic,
                    // the code should go for the selected graphic
                    if (doc.SelectSet.GraphicsCount > 0)
                    {
                        // A selected clicked graphic takes priority over its parent.
                        if (IsGraphicSelected(clickedGraphic))
                        {
                            DisplayToolTip(clickedGraphic);
                            return;
                        }

                        // A nested graphic gets no tooltip when some descendant of its top parent
                        // is selected, or when it has children of its own.
                        if (clickedGraphic is INestedGraphic && ((parent != null && IsGraphicChildSelected(parent)) || clickedGraphic.Childs.Count > 0))
                        {
                            return;
                        }
                    }

                    // Labels keep their own tooltip. Every other graphic shows its top parent's
                    // tooltip instead.
                    if (!IsToolTipDisplayed)
                    {
                        if (clickedGraphic is ILabel)
                        {
                            DisplayToolTip(clickedGraphic);
                        }
                        else
                        {
                            DisplayToolTip(parent);
                        }
                    }
                }
                else
                {
                    // Clearing the flag here allows the next click to show a tooltip again.
                    IsToolTipDisplayed = false;
                }
            }
            catch(Exception ex)
            {
                Logger.LogAndRaiseEvent(ex);
            }
        }

        #endregion

        #region Public Core CMD methods

        /// <summary>
        /// Returns early when the command is already running. Each += adds another delegate, so
        /// subscribing twice would deliver every event twice. If RadApplication is null, the
        /// handlers are subscribed but StartCommand is not called.
        /// </summary>
        public override void StartMouseAndKeyHook()
        {
            try
            {
                if (ActionCommandClass.IsCommandStarted)
                {
                    return;
                }

                ActionCommandClass.KeyUpEvent += new ActionCommandClass.KeyUpEventDelegate(KeyUp);
                ActionCommandClass.MouseMoveEvent += new ActionCommandClass.MouseMoveDelegate(MouseMove);
                ActionCommandClass.MouseClickEvent += new ActionCommandClass.MouseClickDelegate(MouseClick);
                ActionCommandClass.MouseDragEvent += new ActionCommandClass.MouseDragDelegate(MouseDrag);
                ActionCommandClass.ActionTerminate += new ActionCommandClass.ActionTerminateDelegate(ActionTerminate);
                ActionCommandClass.ActionInitialize += new ActionCommandClass.ActionInitializeDelegate(ActionInitialize);

                if (RadApplication != null)
                {
                    Valnovex.RAD2D.Application visApp = RadApplication.VisualGraphic as Valnovex.RAD2D.Application;
                    ActionCommandClass.StartCommand(visApp);
                }
            }
            catch (Exception e)
            {
                // Logged as critical and rethrown with throw;, which keeps the original stack
                // trace.
                Logger.Log(e, MessageImportance.Critical);
                throw;
            }
        }

        /// <summary>
        /// Unsubscribing with new delegate instances works because delegates compare equal when
        /// target and method match.
        /// </summary>
        public override void StopMouseAndKeyHook()
        {
            try
            {
                if (!ActionCommandClass.IsCommandStarted)
                {
                    return;
                }

                ActionCommandClass.KeyUpEvent -= new ActionCommandClass.KeyUpEventDelegate(KeyUp);
                ActionCommandClass.MouseMoveEvent -= new ActionCommandClass.MouseMoveDelegate(MouseMove);
                ActionCommandClass.MouseClickEvent -= new ActionCommandClass.MouseClickDelegate(MouseClick);
                ActionCommandClass.MouseDragEvent -= new ActionCommandClass.MouseDragDelegate(MouseDrag);
                ActionCommandClass.ActionTerminate -= new ActionCommandClass.ActionTerminateDelegate(ActionTerminate);
                ActionCommandClass.ActionInitialize -= new ActionCommandClass.ActionInitializeDelegate(ActionInitialize);

                ActionCommandClass.TerminateCommand();
            }
            catch (Exception e)
            {
                Logger.Log(e, MessageImportance.Critical);
                throw;
            }
        }

        #endregion


        #region Utility method

        /// <summary>
        /// Climbs while the parent is a symbol. For example, a text inside symbol S1, inside symbol
        /// S2 whose parent is a document, returns S2. A non-IGraphic2D input returns null.
        /// </summary>
        private Valnovex.Schematics.Graphics.IGraphicsCore.IGraphic GetTopSymbol(IGraphic graphic)
        {
            IGraphic2D curGraphic = graphic as IGraphic2D;

            while (curGraphic != null && curGraphic.Parent is ISymbol)
            {
                curGraphic = curGraphic.Parent as IGraphic2D;
            }

            return curGraphic;
        }

        /// <summary>
        /// Climbs until the parent is the document. For example, a pin inside symbol S whose parent
        /// is the document returns S. A graphic directly under the document returns itself. Because
        /// each step uses an as-cast to Graphic2D, a parent of another type ends the climb with
        /// null.
        /// </summary>
        private Valnovex.Schematics.Graphics.IGraphicsCore.IGraphic GetTopParent(IGraphic graphic)
        {
            IGraphic2D curGraphic = graphic as IGraphic2D;

            while (curGraphic != null && !(curGraphic.Parent is IDocument))//to get only parent object
            {
                curGraphic = curGraphic.Parent as Graphic2D;
            }

            return curGraphic;
        }

        /// <summary>
        /// Returns null for null input and an empty array for an empty buffer. OfType skips any
        /// entry that is not a string.
        /// </summary>
        private string[] ParseDragDropBuffer(RADDataObjectFiles dataFiles)
        {
            // get the buffer, and parse it into an array of strings.
            if (dataFiles == null)
                return null;

            return dataFiles.OfType<string>().ToArray();
        }

        /// <summary>
        /// Reads the selection from the global singleton application, not from a document passed
        /// in. The graphic counts as selected when RadSelectSet reports its VisualGraphic as
        /// selected. A non-Graphic input short-circuits to false.
        /// </summary>
        private bool IsGraphicSelected(IGraphic graphic)
        {
            IApplication app = GraphicsSingleton.GetInstance().Application;
            ISelectSet selectSet = app.ActiveDocument.SelectSet;

            if (selectSet != null && selectSet.GraphicsCount > 0)
            {
                Graphic parentGraphic = graphic as Graphic;

                RadSelectSet radSelectSet = selectSet as RadSelectSet;

                dynamic retRes = parentGraphic != null && radSelectSet.IsVisualGraphicSelected(parentGraphic.VisualGraphic,
                                                                                                graphic as IGraphic2D);
                if (retRes)
                {
                    return true;
                }
            }              

            return false;
        }

        /// <summary>
        /// Depth-first search that stops at the first selected descendant. For example, if S has
        /// child G and G has selected child L, it returns true while checking G. With an empty
        /// selection it returns false without looking at the children.
        /// </summary>
        private bool IsGraphicChildSelected(IGraphic graphic)
        {
            IApplication app = GraphicsSingleton.GetInstance().Application;
            ISelectSet selectSet = app.ActiveDocument.SelectSet;

            if (selectSet != null && selectSet.GraphicsCount > 0)
            {
                foreach (IGraphic2D childGraphic in graphic.Childs)
                {
                    if (childGraphic.IsSelected) return true;
                    if (IsGraphicChildSelected(childGraphic)) return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Null and anything other than a group or symbol are ignored, so lines and labels never
        /// get an outline.
        /// </summary>
        private void AddToHighlighter(IGraphic2D graphic2D)
        {
            if (graphic2D == null)
            {
                return;
            }

            //Do not display highlighter when pointing on the sub-setlected tag.
            if (graphic2D is IGroup || graphic2D is ISymbol)
            {
                RadHighlighter.Add(graphic2D);
            }           
        }

        #endregion   
    }
}
