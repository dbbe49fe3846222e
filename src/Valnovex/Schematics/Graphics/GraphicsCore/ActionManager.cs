/*
 * Keeps the list of running interactive actions and owns their life cycle: starting an action
 * restarts any running action with the same ID, stops it, adds the new one, starts it, skips its
 * already finished parameters and then purges aborted actions. Lookups by ActionNames reuse a
 * running instance when one exists and otherwise fetch one from ActionFactory, which also holds
 * the registrations made here. A single static Windows Forms timer shared by every manager runs
 * one delayed callback at a time. Hover tooltips are driven by starting the ToolTip action and
 * feeding the hovered graphic to its current parameter. Every public operation logs an exception
 * and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

using Valnovex.Schematics.Graphics.IGraphicsCore;
using System.Linq;


namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public abstract class ActionManager : IActionManager
    {
        #region declarations
        /// <summary>
        /// Holds the one pending delayed callback for the shared timer; its getters are private, so
        /// only Timer_Elapsed reads them.
        /// </summary>
        class TimerDelay
        {
            internal IActionDelay ActionDelay { private get; set; }
            internal IActionDelayProperties ActionDelayProperties { private get; set; }

            /// <summary>
            /// Stops the timer before invoking, so each StartActionWithDelay call fires at most
            /// once rather than every Interval.
            /// </summary>
            internal void Timer_Elapsed(object sender, EventArgs e)
            {
                Timer.Stop();
                ActionDelay.DeletegatedMethod.Invoke(ActionDelayProperties);
            }
        }

        #endregion

        #region members
        /// <summary>
        /// Running actions; StartAction removes any entry with the same ID before adding, so each
        /// ID normally appears once.
        /// </summary>
        Collection<IBaseAction> _actualActions;

        /// <summary>
        /// Static, so all manager instances share one timer and one pending callback.
        /// </summary>
        static Timer _timer;
        static TimerDelay _timerDelay;
        #endregion

        public abstract void StartMouseAndKeyHook();
        public abstract void StopMouseAndKeyHook();

        #region properties
        internal bool IsToolTipDisplayed { get; set; }
        public IMouse MouseControl { get; set; }
        public IBaseAction RepetitiveAction { get; set; }

        internal Valnovex.Schematics.Graphics.IGraphicsCore.IGraphic lastMovedGraphic { get; set; }
        internal Collection<IBaseAction> ActualActions
        {
            get
            {
                return _actualActions;
            }
        }
        /// <summary>
        /// Lazily creates the timer and its TimerDelay together and wires Tick once, so _timerDelay
        /// is non-null only after this getter has run.
        /// </summary>
        protected static Timer Timer
        {
            get
            {
                if (_timer == null)
                {
                    _timer = new Timer();
                    _timerDelay = new TimerDelay();
                    _timer.Tick += _timerDelay.Timer_Elapsed;
                }
                return _timer;
            }
        }
        protected IApplication Application
        {
            get
            {
                return GraphicsSingleton.GetInstance().Application;
            }
        }
        #endregion

        #region ctor
        protected ActionManager()
        {
            _actualActions = new Collection<IBaseAction>();
        }
        #endregion


        #region protected methods
        /// <summary>
        /// True only for a non-null action that is neither aborted nor suspended.
        /// </summary>
        protected bool InternalActionCheck(IBaseAction action)
        {
            bool retVal = false;
            if (action != null)
            {
                retVal = true;
                if (action.IsAborted || action.IsSuspended)
                    retVal = false;
            }
            return retVal;
        }
        /// <summary>
        /// Advances past parameters that are already finished until it reaches an unfinished one,
        /// runs out of parameters (ActualParameter null) or the action aborts; null actions are
        /// ignored.
        /// </summary>
        protected void InternalActionParamCheck(IBaseAction action)
        {
            if (action != null)
            {
                while (action.ActualParameter != null && action.ActualParameter.Finished && !action.IsAborted)
                {
                    action.NextParameter();
                }
            }
        }
        /// <summary>
        /// Decides whether the mouse command may be stopped for the given action: true for null,
        /// false while a repetitive action is set, false if any other running action (different ID)
        /// has WithCommand, otherwise true. Example: with A (WithCommand) and B running, asking for
        /// B gives false, while asking for A with only A running gives true because A's own entry
        /// is skipped.
        /// </summary>
        public bool NeedStopMouseCommand(IBaseAction action)
        {
           

            if (action == null)
                return true; // default after starting application

            if (RepetitiveAction != null)
                return false; // if any action is Repetitive then the Mouse command shall NOT be Stopped 

            foreach (var a in ActualActions)
            {
                if (a.ID != action.ID)  //if Start new Action then not Validate Action with same ID cause the Command was related already not Stopped elements
                {
                    if (a.WithCommand)
                        return false; // the Mouse command shall NOT be stopped if any action requer it
                }
            }
            

            return true;
        }
        /// <summary>
        /// Collects the aborted actions first and removes them afterwards, because removing from a
        /// Collection while a foreach enumerates it throws InvalidOperationException.
        /// </summary>
        protected void InternalRemoveAbortedActions()
        {
            if (_actualActions != null && _actualActions.Count > 0)
            {
                List<IBaseAction> lstAbortedActions = new List<IBaseAction>();

                foreach (var item in _actualActions)
                    if (item.IsAborted)
                        lstAbortedActions.Add(item);
                //remove aborted actions from collection, so we can not process aborted actions
                if (lstAbortedActions.Count > 0)
                    foreach (var item in lstAbortedActions)
                        _actualActions.Remove(item);
            }
        }
        /// <summary>
        /// Restarts the repetitive action once nothing else is running, so it stays active between
        /// other actions.
        /// </summary>
        protected void InternalCheckOfRepetitive()
        {
            if ((RepetitiveAction != null) && _actualActions.Count == 0)
            {
                StartAction(RepetitiveAction);
            }
        }
        /// <summary>
        /// Unlike the public StartAction(ActionNames), this leaves other running actions and
        /// RepetitiveAction alone; a running instance with the ID is restarted, otherwise a
        /// registered one is started, and an unknown ID does nothing.
        /// </summary>
        internal void StartInternalAction(ActionNames actionId)
        {
            var startAction = _actualActions.FirstOrDefault(param => param.ID.CompareTo(actionId) == 0);
            if (startAction == null)
            {
                startAction = ActionFactory.GetRegisteredAction(actionId);
            }

            if (startAction != null)
                StartAction(startAction);
        }
        /// <summary>
        /// Same lookup as the overload above, but passes the parameters to Start.
        /// </summary>
        internal void StartInternalAction(ActionNames actionId, params IBaseActionParameter[] ActionParameters)
        {
            var startAction = _actualActions.FirstOrDefault(param => param.ID.CompareTo(actionId) == 0);
            if (startAction == null)
            {
                startAction = ActionFactory.GetRegisteredAction(actionId);
            }

            if (startAction != null)
                StartAction(startAction, ActionParameters);
        }
        #endregion

        #region interface IActionManager implementation

        /// <see cref="IActionManager.StartAction"/>
        public void StartAction(IBaseAction action)
        {
            try
            {
                // The null check inside the lambda keeps a null action from throwing here; a null
                // action then does nothing at all.
                var actionInCollection = _actualActions.FirstOrDefault(elem => action != null && elem.ID == action.ID);
                if (actionInCollection != null) //if if is there then restart it
                    StopAction(actionInCollection);

                if (action != null)
                {
                    _actualActions.Add(action);
                    action.Start();
                    InternalActionParamCheck(action);
                    // Runs last so that an action which aborted during Start or parameter skipping
                    // is dropped immediately.
                    InternalRemoveAbortedActions();
                }  
            }
            catch (Exception exc)
            {
                Logger.Log(exc, Valnovex.Schematics.Graphics.IGraphicsCore.ErrorType.Error);
                throw;
            }
        }
        /// <see cref="IActionManager.StartAction"/>
        public void StartAction(IBaseAction action, params IBaseActionParameter[] ActionParameters)
        {
            try
            {
                // Same restart sequence as the overload without parameters, except Start receives
                // the given parameters.
                var actionInCollection = _actualActions.FirstOrDefault(elem => action != null && elem.ID == action.ID);
                if (actionInCollection != null) //if if is there then restart it
                    StopAction(actionInCollection);

                if (action != null)
                {
                    _actualActions.Add(action);
                    action.Start(ActionParameters);
                    InternalActionParamCheck(action);
                    InternalRemoveAbortedActions();
                }
            }
            catch (Exception exc)
            {
                Logger.Log(exc, Valnovex.Schematics.Graphics.IGraphicsCore.ErrorType.Error);
                throw;
            }
        }


        /// <see cref="IActionManager.StartAction"/>
        public void StartAction(ActionNames actionId)
        {
            try
            {
                //remove the repetitive action if any other action is done
                if (_actualActions.Count > 0)
                {
                    // Clearing RepetitiveAction first stops InternalCheckOfRepetitive from
                    // restarting it after this explicit start.
                    RepetitiveAction = null;
                    //Stop not repetitive action
                    int index = 0;
                    // Each pass stops the current first element, and StopAction removes it from
                    // the collection, so the loop ends once the collection is empty.
                    while (_actualActions.Any())
                    {
                        var tmpAction = _actualActions[index];
                        StopAction(tmpAction);
                    }
                }
                //select the required action
                var startAction = _actualActions.FirstOrDefault(param => param.ID.CompareTo(actionId) == 0);
                if (startAction == null)
                {
                    startAction = ActionFactory.GetRegisteredAction(actionId);
                }

                if (startAction != null)
                    StartAction(startAction);
            }
            catch (Exception exc)
            {
                Logger.Log(exc, Valnovex.Schematics.Graphics.IGraphicsCore.ErrorType.Error);
                throw;
            }
        }

        /// <see cref="IActionManager.StartAction"/>
        public void StartAction(ActionNames actionId, params IBaseActionParameter[] ActionParameters)
        {
            // Unlike the overload without parameters, this keeps other running actions and
            // RepetitiveAction.
            try
            {
                var startAction = _actualActions.FirstOrDefault(param => param.ID.CompareTo(actionId) == 0);

                if (startAction == null)
                {
                    startAction = ActionFactory.GetRegisteredAction(actionId);
                }

                if (startAction != null)
                    StartAction(startAction, ActionParameters);
            }
            catch (Exception exc)
            {
                Logger.Log(exc, Valnovex.Schematics.Graphics.IGraphicsCore.ErrorType.Error);
                throw;
            }
        }
        /// <see cref="IActionManager.StartActionWithDelay"/>
        public void StartActionWithDelay(IActionDelay actionDelay,IActionDelayProperties actionDelayProperties,int delay)
        {
            try
            {
                // Reading Timer here also creates _timerDelay on first use, so the next two
                // assignments have an object to write to; stopping first replaces any pending
                // callback instead of letting it fire.
                Timer.Stop();
                _timerDelay.ActionDelay = actionDelay;
                _timerDelay.ActionDelayProperties = actionDelayProperties;
                // Interval is in milliseconds, and the Windows Forms timer rejects values below 1
                // with ArgumentOutOfRangeException.
                Timer.Interval = delay;
                Timer.Start();
            }
            catch (Exception exc)
            {
                Logger.Log(exc, Valnovex.Schematics.Graphics.IGraphicsCore.ErrorType.Error);
                throw;
            }

        }

        /// <see cref="IActionManager.RegisterAction"/>
        public void RegisterAction(ActionNames actionId, string anActionClassName, string assemblyName)
        {
            // The registration methods below only forward to ActionFactory, adding logging and
            // rethrow.
            try
            {
                ActionFactory.RegisterAction(actionId, anActionClassName, assemblyName);
            }
            catch (Exception exc)
            {
                Logger.Log(exc, Valnovex.Schematics.Graphics.IGraphicsCore.ErrorType.Error);
                throw;
            }
        }
        /// <see cref="IActionManager.RegisterActionParameter"/>
        public void RegisterActionParameter(ParameterNames paramId, string paramClassName, string assemblyName)
        {
            try
            {
                ActionFactory.RegisterActionParameter(paramId, paramClassName, assemblyName);
            }
            catch (Exception exc)
            {
                Logger.Log(exc, Valnovex.Schematics.Graphics.IGraphicsCore.ErrorType.Error);
                throw;
            }
        }

        public void RegisterActionRule(ActionRuleName ruleId, string paramClassName, string assemblyName)
        {
            try
            {
                ActionFactory.RegisterActionRule(ruleId, paramClassName, assemblyName);
            }
            catch (Exception exc)
            {
                Logger.Log(exc, Valnovex.Schematics.Graphics.IGraphicsCore.ErrorType.Error);
                throw;
            }
        }

        /// <see cref="IActionManager.UnRegisterAction"/>
        public void UnRegisterAction(ActionNames actionId)
        {
            try
            {
                ActionFactory.UnRegisterAction(actionId);
            }
            catch (Exception exc)
            {
                Logger.Log(exc, Valnovex.Schematics.Graphics.IGraphicsCore.ErrorType.Error);
                throw;
            }
        }

        public void UnRegisterActionParameter(ParameterNames paramId)
        {
            try
            {
                ActionFactory.UnRegisterActionParameter(paramId);
            }
            catch (Exception exc)
            {
                Logger.Log(exc, Valnovex.Schematics.Graphics.IGraphicsCore.ErrorType.Error);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Marks the tooltip as shown, starts or restarts the ToolTip action and passes the hovered
        /// graphic to its current parameter. It then advances finished parameters and repeats with
        /// the next one. The loop ends when no parameter remains, when the parameter is
        /// unchanged, meaning it is still waiting, or when the action is suspended or aborted.
        /// Null graphics are ignored.
        /// </summary>
        protected void DisplayToolTip(Valnovex.Schematics.Graphics.IGraphicsCore.IGraphic graphic)
        {
            if (graphic!=null)
            {
                IsToolTipDisplayed = true;

                StartInternalAction(ActionNames.ToolTip);
                    if (ActualActions != null && ActualActions.Count > 0)
                    {
                        var toolTipAction = ActualActions.FirstOrDefault(action => action.ID == ActionNames.ToolTip);

                        while (toolTipAction!=null)
                        {
                            if (InternalActionCheck(toolTipAction) && toolTipAction.ActualParameter != null)
                            {
                                var param = toolTipAction.ActualParameter;                            
                                toolTipAction.ActualParameter.GraphicHover(graphic);
                                InternalActionParamCheck(toolTipAction);

                                // Comparing the saved reference with the new one tells whether the
                                // hover finished the parameter and moved the action on.
                                if (toolTipAction.ActualParameter == null) //if there is no param anymore => ActualParameter is null 
                                    toolTipAction = null;
                                else if (param == toolTipAction.ActualParameter) //if ActualParameter ref is  same
                                    break;                        
                            }
                            else
                                break;
                        }
                    }
                    // Purges the ToolTip action if it aborted while handling the hover.
                    InternalRemoveAbortedActions();
            }
        }

        #region interface IActionManager implementation
        /// <see cref="IActionManager.StopAction"/>
        public void StopAction(IBaseAction action)
        {
            try
            {
                // Matches by ID, not by reference, so a different instance with the same ID is the
                // one stopped and removed.
                var actionInCollection = _actualActions.FirstOrDefault(elem => elem.ID == action.ID);

                if (actionInCollection != null)
                {
                    actionInCollection.Stop();
                    _actualActions.Remove(actionInCollection);
                }
            }
            catch (Exception exc)
            {
                Logger.Log(exc, Valnovex.Schematics.Graphics.IGraphicsCore.ErrorType.Error);
                throw;
            }

        }
        /// <see cref="IActionManager.StopAction"/>
        public void StopAction(ActionNames ID)
        {
            try
            {
                var action = _actualActions.FirstOrDefault(elem => elem.ID == ID);

                if (action != null)
                {
                    action.Stop();
                    _actualActions.Remove(action);
                }

            }
            catch (Exception exc)
            {
                Logger.Log(exc, Valnovex.Schematics.Graphics.IGraphicsCore.ErrorType.Error);
                throw;
            }
        }
        /// <see cref="IActionManager.StopActualActions"/>
        public void StopActualActions()
        {
            try
            {
                //Stop all commands
                foreach (var item in _actualActions)
                {
                    // Every running action is stopped before the whole list is cleared, so none is
                    // left removed but still active.
                    item.Stop();
                }

                //removelist action from collection, so we don't process action any more
                _actualActions.Clear();
            }
            catch (Exception exc)
            {
                Logger.Log(exc, Valnovex.Schematics.Graphics.IGraphicsCore.ErrorType.Error);
                throw;
            }
        }
        /// <see cref="IActionManager.RemoveAction"/>
        public void RemoveAction(IBaseAction action)
        {
            try
            {
                // Removes by reference, unlike StopAction; Stop is called even when the action is
                // not in the collection.
                if (action != null)
                {
                    action.Stop();
                    _actualActions.Remove(action);
                }
            }
            catch (Exception exc)
            {
                Logger.Log(exc, Valnovex.Schematics.Graphics.IGraphicsCore.ErrorType.Error);
                throw;
            }
        }
        /// <see cref="IActionManager.RemoveAction"/>
        public void RemoveAction(ActionNames actionId)
        {
            try
            {
                var actionInCollection = _actualActions.FirstOrDefault(elem => elem.ID == actionId);

                if (actionInCollection != null)
                {
                    actionInCollection.Stop();
                    _actualActions.Remove(actionInCollection);
                }
            }
            catch (Exception exc)
            {
                Logger.Log(exc, Valnovex.Schematics.Graphics.IGraphicsCore.ErrorType.Error);
                throw;
            }

        }
        #endregion

        /// <see cref="IActionManager.SetNextParameter"/>
        internal bool SetNextParameter(IBaseAction action)
        {
            if (action == null)
                return false;
            return action.NextParameter();
        }
        /// <see cref="IActionManager.SetNextParameter"/>
        internal bool SetNextParameter(ActionNames ID)
        {
            IBaseAction action = _actualActions.FirstOrDefault(elem => elem.ID == ID);
            if (action == null)
                return false;
            return action.NextParameter();
        }

        /// <summary>
        /// Mirror of SetNextParameter, stepping back with PreviousParameter.
        /// </summary>
        internal bool SetPreviousParameter(IBaseAction action)
        {
            if (action == null)
                return false;
            return action.PreviousParameter();
        }
        internal bool SetPreviousParameter(ActionNames ID)
        {
            IBaseAction action = _actualActions.FirstOrDefault(elem => elem.ID == ID);
            if (action == null)
                return false;
            return action.PreviousParameter();
        }

        #region dtor
        /// <summary>
        /// On finalization, stops and clears whatever actions are still running.
        /// </summary>
        ~ActionManager()
        {
            //remove self
            StopActualActions();
        }
        #endregion
    }
}
