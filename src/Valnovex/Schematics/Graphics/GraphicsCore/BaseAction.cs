/*
 * Provides the shared life cycle for an editing action: parameters collected one by one, rules,
 * validation, execution with a progress view, auto-save and event handling. Start runs PreAction,
 * which stops the action if the active document is read-only. It then calls Initialize to fill the
 * parameter and rule collections and hooks mouse and keyboard when WithCommand is set. With no
 * parameters, the action runs at once; otherwise input is gathered through the current parameter.
 * NextParameter steps to the following parameter, and past the last one it runs Validate,
 * PreExecute, Execute and PostExecute, then Stop. During execution the action registers itself as
 * an application event listener, so its cancel hooks and progress counters act on the shared
 * ProgressInfoModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Common.UI;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.Localization;
using System.IO;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Base class for the Action.
    /// </summary>
    [System.CLSCompliant(true)]
    public abstract class BaseAction : IApplicationEvents, IBaseAction
    {
        /// <summary>
        /// Gets or sets the ID of the Action.
        /// </summary>
        public ActionNames ID
        { get; set; }

        /// <summary>
        /// _actionParameters of the Action
        /// </summary>
        private BaseActionParameterCollection _actionParameters;

        /// <summary>
        /// _actionRules of the Action
        /// </summary>
        private BaseActionRuleCollection _actionRules;

        /// <summary>
        /// Gets or sets a boolean value indicating whether the Action needs to be repeated.
        /// </summary>
        public bool IsRepetitive
        { get; set; }

        /// <summary>
        /// Gets or sets a boolean value indicating whether mouse and keyboard commands are required during the action.
        /// </summary>
        public bool WithCommand
        { get; set; }

        /// <summary>
        /// Gets or sets a nullable boolean value indicating whether progress bar has to be shown during the action progress.
        /// </summary>
        public bool? ShowProgressBar
        { get; set; }

        /// <summary>
        /// Gets or sets a boolean value indicating whether on key is pressed during action, should act or not.
        /// </summary>
        public bool  ContinueCommand
        { get; set; }      
 
        /// <summary>
        /// Gets or sets a boolean value indicating whether the drag and drop is possible for the action.
        /// </summary>
        public bool HasDragDrop
        { get; set; }
        
        /// <summary>
        /// A boolean value indicating whether the ends un-expectedly.
        /// </summary>
        public bool IsAborted
        { get; private set; }

        /// <summary>
        /// Gets or sets a boolean value indicating whether the auto save operation has to be performed during the action.
        /// </summary>
        public bool IsAutoSave
        { get; set; }

        /// <summary>
        /// Gets a boolean value indicating whether the action is suspended or not.
        /// </summary>
        public bool IsSuspended
        { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether an execution was performed or not.
        /// </summary>
        internal bool IsExecuted
        { get; set; }

        /// <summary>
        /// _actualParameter of the action.
        /// </summary>
        private IBaseActionParameter _actualParameter;
        /// <summary>
        /// Gets or sets the _actualParameter of the action.
        /// </summary>        
        public IBaseActionParameter ActualParameter
        {
            get
            {
                return _actualParameter;
            }
            set
            {
                _actualParameter = value;
            }
        }

        /// <summary>
        /// Gets the _actionParameters of the action.
        /// </summary>
        public BaseActionParameterCollection ActionParameters
        {
            get
            {
                return _actionParameters;
            }
        }
        
        /// <summary>
        /// Gets the _actionRules of the action.
        /// </summary>
        public BaseActionRuleCollection ActionRules
        {
            get
            {
                return _actionRules;
            }
        }

        /// <summary>
        /// Gets or sets an Iterable DrwGraphics/DrwObjects collection, after all parameters are resolved.
        /// </summary>
        public IGraphics ActionResult
        { get; protected set; }

        /// <summary>
        /// _viewManager of the Action.
        /// </summary>
        private IViewManager _viewManager;

        /// <summary>
        /// Gets or sets a boolean value indicating whether the progress bar should be shown during the action or not.
        /// </summary>
        internal bool ShowProgress
        { get; set; }

        /// <summary>
        /// Gets or sets a boolean value indicating whether the action should support cancellation or not.
        /// </summary>
        internal bool IsCancellable
        { get; set; }

        /// <summary>
        /// Gets or sets the progress information of the action.
        /// </summary>
        internal IProgressInfoModel ProgressInfoModel
        { get; set; }
        
        /// <summary>
        /// A boolean value indicating whether the repetitive action has ended or not.
        /// </summary>
        private bool IsRepetitiveActionEnded
        {
            get
            {
                // True only when the application's ActionManager casts to ActionManager and has no
                // RepetitiveAction. A failed cast yields false, so AutoSave then never saves.
                IApplication application = GraphicsSingleton.GetInstance().Application;
                ActionManager actionManager = application.ActionManager as ActionManager;
                if (actionManager != null)
                {
                    if (actionManager.RepetitiveAction == null)
                    {
                        return true;
                    }
                }

                return false;
            }
        }


        /// <summary>
        /// Initializes a new instance of the BaseAction class.
        /// </summary>
        protected BaseAction()
        {
            // Both collections and the progress model exist from construction, so the event hooks
            // and PreExecute use ProgressInfoModel without a null check.
            _actionParameters = new BaseActionParameterCollection();
            _actionRules = new BaseActionRuleCollection();
            this.ProgressInfoModel = new ProgressInfoModel();
        }

        /// <summary>
        /// Initializes the _actionParameters and _actionRules.
        /// </summary>
        public virtual void Initialize()
        {
            //if action does't implement any initialize they behave as default
        }

        /// <summary>
        /// Initializes the action with custom parameters.
        /// </summary>
        /// <param name="actionParams">The custom action parameters.</param>
        public virtual void Initialize(params IBaseActionParameter[] actionParams)
        {
            //if action does't implement any initialize they behave as default
        }

        /// <summary>
        /// Validates the action in a particular situation.
        /// </summary>
        /// <returns></returns>
        public virtual bool Validate()
        {
            // Stop sets IsAborted, so once an action has been stopped, this base check refuses
            // execution until Start clears the flag again.
            return !IsAborted;
        }

        /// <summary>
        /// Executes the action in a particular situation.
        /// </summary>
        public virtual void Execute()
        {
            // AutoSave saves only when IsExecuted is true, and PreExecute resets it to false. An
            // override that skips this base call never triggers an auto-save unless it sets
            // IsExecuted itself.
            IsExecuted = true;
        }

        /// <summary>
        /// Suspends the action.
        /// </summary>
        public void Suspend()
        {
            // Only sets the flag; neither method touches the hooks, parameters or progress view.
            IsSuspended = true;           
        }

        /// <summary>
        /// Resumes the suspended action.
        /// </summary>
        public void Resume()
        {
            IsSuspended = false;           
        }

        /// <summary>
        /// Clears the state of the action.
        /// </summary>
        public void Reset()
        {
            try
            {
                // Rules are cleared before parameters, and Initialize then rebuilds both through
                // the parameterless overload, even if the action was started with custom
                // parameters.
                if (_actionRules != null)
                {
                    _actionRules.Clear();
                }
                if (_actionParameters != null)
                {
                    _actionParameters.Clear();
                }
                Initialize();
                // If Initialize adds no parameters, _actualParameter keeps whatever it referred to
                // before the reset.
                if (_actionParameters != null && _actionParameters.Count > 0)
                {
                    _actualParameter = _actionParameters[0];
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Error);
                throw;
            }          
        }

        /// <summary>
        /// Clears all the resources needed for action.
        /// </summary>
        public void ClearResources()
        {
            // Does nothing unless IsAborted is true, which is why Stop sets the flag before
            // calling this.
            if (this.IsAborted == true)
            {
                _actionRules.Clear();
                _actionParameters.Clear();
                _actualParameter = null;

                if (this.HasDragDrop == true)
                {
                    // Drag-and-drop actions may have drawn feedback in the window, so the window
                    // is refreshed once their state is dropped.
                    GraphicServices.WindowRefresh();
                }
            }
        }
      
        /// <summary>
        /// Starts the current _actionParameters.
        /// </summary>
        public void Start()
        {
            // Passing null selects the parameterless Initialize overload inside Start.
            Start(null);
        }

        /// <summary>
        /// Starts the action.
        /// </summary>
        /// <param name="ActionParams">The action parameters.</param>
        public virtual void Start(params IBaseActionParameter[] ActionParams)
        {
            try
            {
                // A repetitive action is restarted after the Stop that ended its last run, so that
                // abort is cleared first. PreAction may call Stop on a read-only document, which
                // sets IsAborted and clears the collections.
                if (this.IsRepetitive)
                {
                    this.IsAborted = false;
                }
                PreAction();

                // An abort from PreAction ends the start here. Otherwise the action initializes
                // and later clears IsAborted, so it keeps collecting input.
                if (!this.IsAborted)
                {
                    if (ActionParams == null)
                    {
                        Initialize();
                    }
                    else
                    {
                        Initialize(ActionParams);
                    }
                                        
                    // The hook is started before any parameter resolves, so mouse and keyboard
                    // events can reach the current parameter.
                    if (WithCommand)
                    {
                        IApplication application = GraphicsSingleton.GetInstance().Application;
                        IActionManager actionManager = application.ActionManager;
                        if (actionManager != null)
                        {
                            actionManager.StartMouseAndKeyHook();
                        }
                    }                    

                    // With no parameters, nothing is left to collect, so the action runs
                    // immediately. PostExecute sits in finally so the progress view closes and the
                    // listener is removed even if Execute throws.
                    if (_actionParameters.Count == 0)
                    {
                        if (Validate())
                        {
                            PreExecute();
                            try
                            {
                                Execute();                                
                            }
                            finally
                            {
                                PostExecute();
                            }
                        }
                        // The action is removed from the manager whether or not Validate passed.
                        IApplication application = GraphicsSingleton.GetInstance().Application;
                        ActionManager actionManager = application.ActionManager as ActionManager;
                        if (actionManager != null)
                        {
                            actionManager.RemoveAction(this);
                        }
                    }
                    // Cleared here so that later Validate calls from NextParameter succeed.
                    this.IsAborted = false;
                    // Start itself never picks a current parameter. It is present only if
                    // Initialize, Reset or a caller set it, and it is then initialized and
                    // resolved to begin collecting input.
                    if (_actualParameter != null)
                    {
                        _actualParameter.Initialize();
                        _actualParameter.Resolve();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Error);
                throw;
            }
        }

        /// <summary>
        /// Stops the action.
        /// </summary>
        public void Stop()
        {
            try
            {
                // The manager decides through NeedStopMouseCommand whether this action may release
                // the shared mouse and keyboard hook.
                if (WithCommand)
                {
                    IApplication application = GraphicsSingleton.GetInstance().Application;
                    ActionManager actionManager = application.ActionManager as ActionManager;
                    if (actionManager != null && actionManager.NeedStopMouseCommand(this))
                    {
                        actionManager.StopMouseAndKeyHook();
                    }
                }

                // EndAction runs while the collections are still intact. It auto-saves repetitive
                // actions and notifies every application listener.
                EndAction();

                // Must precede ClearResources, which clears nothing unless IsAborted is true.
                IsAborted = true;
                ClearResources();
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Error);
                throw;
            }
        }
                
        /// <summary>
        /// Validates the level of access to the active document, either as ReadWrite or ReadOnly.
        /// </summary>
        /// <returns>The DocumentAccessLevel enumeration.</returns>
        public virtual DocumentAccessLevel CheckAccessLevelForActiveDocument()
        {
            IApplication application = GraphicsSingleton.GetInstance().Application;
            IGraphicDocument activeDocument = application.ActiveDocument;
            // With no active document there is nothing to protect, so the action is treated as
            // read-write and allowed to proceed.
            if (activeDocument == null)
            {
                return DocumentAccessLevel.ReadWrite;
            }

            if (activeDocument.IsReadOnly)
            {
                return DocumentAccessLevel.ReadOnly;
            }

            return DocumentAccessLevel.ReadWrite;
        }

        /// <summary>
        /// Performs the pre action(validation) operation.
        /// </summary>
        public virtual void PreAction()
        {
            try
            {
                DocumentAccessLevel accessType = CheckAccessLevelForActiveDocument();
                if (accessType == DocumentAccessLevel.ReadOnly)
                {
                    // ReportError closes any progress view and shows a modal message. Stop then
                    // aborts the action, and Start sees IsAborted afterwards.
                    ReportError(GraphicsCoreResourceManager.GetString("Message_DISABLEMESSAGE_BODY"));
                    Stop();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Error);
                throw;
            }                     
        }

        /// <summary>
        /// Performs the pre execute operation.
        /// </summary>
        public virtual void PreExecute()
        {
            try
            {
                // Reset so that only an Execute that runs during this cycle can enable the
                // auto-save in PostExecute.
                IsExecuted = false;
                // The progress model takes the action's cancellability before the view is built
                // from it.
                this.ProgressInfoModel.IsCancellable = this.IsCancellable;
                // ShowProgressBar overrides the internal ShowProgress flag only when it has a
                // value. For example, null keeps ShowProgress as set internally, false forces it
                // off and true forces it on.
                if (ShowProgressBar == false && ShowProgressBar != null)
                {
                    ShowProgress = false;
                }
                if (ShowProgressBar == true && ShowProgressBar != null)
                {
                    ShowProgress = true;
                }
                // The action listens to application events only when progress is shown, so the
                // cancel hooks and progress counters below act only for visible progress.
                if (ShowProgress)
                {
                    IGraphicsServer graphicsServer = new GraphicsServer();
                    graphicsServer.Application.AddCompositeEventListener(this);
                }
                // A view manager is always created; ShowsView decides whether the view actually
                // appears.
                ShowProgressView();
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Error);
                throw;
            }
        }

        /// <summary>
        /// Performs the post execute operation.
        /// </summary>
        public virtual void PostExecute()
        {
            try
            {
                // Repetitive actions do not save after each execution; their save happens once in
                // EndAction when they stop.
                if (!IsRepetitive)
                {
                    AutoSave();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Error);
                throw;
            }
            finally
            {
                // Runs even if AutoSave throws. RemoveEventListner is called whether or not
                // PreExecute added the listener.
                CloseProgressView();
                IGraphicsServer graphicsServer = new GraphicsServer();
                graphicsServer.Application.RemoveEventListner(this);
            }
        }

        /// <summary>
        /// Shows the progress information view.
        /// </summary>
        private void ShowProgressView()
        {
            // The manager is kept in a field so that CloseProgressView, also called from
            // ReportError, can close and dispose it.
            _viewManager = ViewManagerFactory.Create(this.ProgressInfoModel, new ViewConfig() { ShowsView = this.ShowProgress });
            _viewManager.ShowView();
        }

        /// <summary>
        /// Closes the progress information view.
        /// </summary>
        private void CloseProgressView()
        {
            try
            {
                if (_viewManager != null)
                {
                    // The view is closed before it is disposed.
                    _viewManager.CloseView();
                    _viewManager.Dispose();
                }
            }
            finally
            {
                // Nulled in finally so the field is cleared even if CloseView or Dispose throws,
                // and a second call does nothing.
                _viewManager = null;
            }
        }

        /// <summary>
        /// Adds a parameter to the action.
        /// </summary>
        /// <param name="Key">The Name of the parameter.</param>
        /// <param name="Param">The parameter added to the action.</param>

        public void AddParameter(ParameterNames Key, IBaseActionParameter Param)
        {
            // A parameter counts as a duplicate if one with the same ParameterID or the very same
            // instance is already present. Duplicates are logged and ignored, with no exception.
            if (FindParameter(Key, Param) == null)
            {
                _actionParameters.Add(Param);
            }
            else
            {
                Logger.Log(MessageType.INFO, "Parameter with key:" + Key + " is already added", LogCategory.Error);
            }
        }

        /// <summary>
        /// Adds a Rule to the action.
        /// </summary>
        /// <param name="Key">The Name of the rule.</param>
        /// <param name="Rule">The rule added to the action.</param>
        
        public void AddRule(ActionRuleName Key, IBaseActionRule Rule)
        {
            // Same duplicate rule as parameters, matched by rule Name or by the same instance.
            if (FindRule(Key, Rule) == null)
            {
                _actionRules.Add(Rule);
            }
            else
            {
                Logger.Log(MessageType.INFO, "Rule with key:" + Key + " is already added", LogCategory.Error);
            }           
        }

        /// <summary>
        /// Replaces a parameter in the action.
        /// </summary>
        /// <param name="ID">The Name of the parameter to be replaced.</param>
        /// <param name="Param">The parameter to be replaced.</param>
        
        public void ReplaceParameter(ParameterNames ID, IBaseActionParameter Param)
        {
            IBaseActionParameter parameterToBeReplaced = FindParameter(ID);
            // The current parameter can't be replaced, because it may be mid-resolution. A missing
            // ID is only logged.
            if (parameterToBeReplaced == null || parameterToBeReplaced == _actualParameter)
            {
                Logger.Log(MessageType.INFO, "Parameter with ID:" + ID + " is null or same as the actual parameter", LogCategory.Error);
            }
            else
            {
                // The new parameter is added under the old ID, but lookups match on its own
                // ParameterID. If Param carries a different ID, later FindParameter(ID) calls
                // won't find it. It can also be skipped as a duplicate if its ID is already used
                // by another entry.
                this.RemoveParameter(ID);
                this.AddParameter(ID, Param);
            }
        }

        /// <summary>
        /// Replaces a _actionRules in the action.
        /// </summary>
        /// <param name="ID">The Name of the rule to be replaced.</param>
        /// <param name="Rule">The rule to be replaced.</param>
        
        public void ReplaceRule(ActionRuleName ID, IBaseActionRule Rule)
        {
            IBaseActionRule ruleToBeReplaced = FindRule(ID);
            // Unlike parameters, rules have no current entry, so any existing rule can be
            // replaced.
            if (ruleToBeReplaced == null)
            {
                Logger.Log(MessageType.INFO, "Rule with ID:" + ID + " is null", LogCategory.Error);
            }
            else
            {
                this.RemoveRule(ID);
                this.AddRule(ID, Rule);
            }
        }

        /// <summary>
        /// Removes a parameter from the current collection.
        /// </summary>
        /// <param name="Key">Key to be removed</param>
        
        public void RemoveParameter(ParameterNames Key)
        {
            try
            {
                IBaseActionParameter param = FindParameter(Key);
                // The parameter being collected is protected from removal. A missing key is logged
                // rather than thrown.
                if (param == null || param == _actualParameter)
                {
                    Logger.Log(MessageType.INFO, "Parameter with ID:" + Key + " is null or same as the actual parameter", LogCategory.Error);
                }
                else
                {
                    _actionParameters.Remove(param);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Error);
                throw;
            }            
        }

        /// <summary>
        /// Removes a _actionRules from the current collection.
        /// </summary>
        /// <param name="Key">Key to be removed</param>
       
        public void RemoveRule(ActionRuleName Key)
        {
            IBaseActionRule rule = FindRule(Key);
            if (rule == null)
            {
                Logger.Log(MessageType.INFO, "Rule with ID:" + Key + " is null", LogCategory.Error);
            }
            else
            {
                _actionRules.Remove(rule);
            }
        }

        /// <summary>
        /// Moves to the next parameter.
        /// </summary>
        /// <returns></returns>
        public bool NextParameter()
        {
            try
            {
                bool returnValue = false;
                // The current parameter is located by ParameterID, not by reference, and it must
                // not be null here. FindIndex returns -1 when no entry matches.
                int idx = _actionParameters.FindIndex(delegate(IBaseActionParameter x) { return _actualParameter.ParameterID == x.ParameterID; });
                // For example, with three parameters and the current one at index 0, the code
                // moves to index 1 and returns true. At index 2, the test 2 < 2 fails and the
                // action executes. A -1 from FindIndex passes the test when there is at least one
                // parameter, moving to index 0.
                if (idx < _actionParameters.Count - 1)
                {
                    _actualParameter = _actionParameters[idx + 1];
                    // The next parameter is re-initialized before Resolve, so it starts fresh even
                    // if visited before.
                    _actualParameter.Initialize();
                    _actualParameter.Resolve();
                    returnValue = true;

                }
                // Past the last parameter, the action runs with the same
                // PreExecute/Execute/PostExecute sequence as Start.
                if (!returnValue)
                {
                    if (Validate())
                    {
                        PreExecute();
                        try
                        {
                            Execute();                           
                        }
                        finally
                        {
                            PostExecute();
                        }
                    }
                    // Stop runs even when Validate fails, so a failed validation still ends the
                    // action, releases the hook and clears its parameters.
                    Stop();
                }

                return returnValue;

            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Error);
                throw;
            }
        }

        /// <summary>
        /// Ends the action in a particular situation.
        /// </summary>
        public void EndAction()
        {
            // Repetitive actions skip the save in PostExecute, so this is where their work is
            // saved. AutoSave still requires the manager to report no repetitive action.
            if (this.IsRepetitive)
            {
                AutoSave();
            }
            
            IApplication application = GraphicsSingleton.GetInstance().Application;
            // Every registered listener hears about the end, including other actions. This class's
            // own ActionEnded handler does nothing.
            foreach (IApplicationEvents applicationEvents in application.ApplicationEventsListners)
            {
                applicationEvents.ActionEnded(this);
            }
        }

        /// <summary> 
        /// Saves the document by validating the active document's access level.
        /// </summary>
        private void AutoSave()
        {
            IApplication application = GraphicsSingleton.GetInstance().Application;
            ActionManager actionManager = application.ActionManager as ActionManager;
            if (actionManager != null)
            {
                // On a read-only document, nothing is saved, but the manager's last moved graphic
                // is still cleared.
                if (this.CheckAccessLevelForActiveDocument() == DocumentAccessLevel.ReadOnly)
                {
                    actionManager.lastMovedGraphic = null;
                    return;
                }

               // Four conditions must all hold: the manager has no repetitive action running,
               // IsAutoSave is enabled, Execute ran during this cycle, and a document is active.
               // A repetitive action mid-run therefore never saves.
               if ((IsRepetitiveActionEnded) && (IsAutoSave) && (IsExecuted) && (application.ActiveDocument != null))
               {
                    application.ActiveDocument.Save();
                    actionManager.lastMovedGraphic = null;
                }
            }
        }

        /// <summary>
        /// Shows the error message.
        /// </summary>
        /// <param name="message">The message to be displayed.</param>
        protected void ReportError(string message)
        {
            // The progress view is closed before the modal message box is shown. The caption and
            // the read-only body shown from PreAction both come from localized resources.
            CloseProgressView();
            MessageBox.Show(message, GraphicsCoreResourceManager.GetString("Message_DISABLEMESSAGE_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Moves to the previous parameter
        /// </summary>
        /// <returns></returns>
        
        public bool PreviousParameter()
        {
            try
            {
                bool returnValue = false;
                // Unlike NextParameter, this step only calls Resolve, without Initialize, so the
                // earlier parameter keeps its state. At the first parameter, or if no entry
                // matches, it returns false and nothing executes.
                int idx = _actionParameters.FindIndex(delegate(IBaseActionParameter x) { return _actualParameter.ParameterID == x.ParameterID; });
                if (idx > 0)
                {
                    _actualParameter = _actionParameters[idx - 1];
                    _actualParameter.Resolve();
                    returnValue = true;
                }

                return returnValue;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Error);
                throw;
            }
        }

        /// <summary>
        /// Finds a BaseActionParameter from the collection and returns it.
        /// </summary>
        /// <param name="ID">The ID of the parameter.</param>
        /// <returns>The BaseActionParameter.</returns>
        public IBaseActionParameter FindParameter(ParameterNames ID)
        {
            try
            {
                // Passing a null instance means only the ID can match.
                return FindParameter(ID, null);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Error);
                throw;
            }
        }

        /// <summary>
        /// Finds a BaseActionRule from the collection and returns it.
        /// </summary>
        /// <param name="ID">The ID of the rule.</param>
        /// <returns>The BaseActionRule.</returns>
        public IBaseActionRule FindRule(ActionRuleName ID)
        {
            try
            {
                // Passing a null rule means only the name can match.
                return FindRule(ID, null);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Error);
                throw;
            }
        }

        /// <summary>
        /// Finds a BaseActionParameter from the collection.
        /// </summary>
        /// <param name="Key">The Parameter Name.</param>
        /// <param name="Param">The ActionParameter the one to find.</param>
        /// <returns>BaseActionParameter.</returns>
        private IBaseActionParameter FindParameter(ParameterNames Key, IBaseActionParameter Param = null)
        {
            // Returns the first parameter whose ID equals Key or that is the same instance as
            // Param. Callers treat null as not found.
            return (_actionParameters.Find(delegate(IBaseActionParameter param)
            {
                return ((Key == param.ParameterID) || ((Param != null) && (Param == param)));
            }));
        }

        /// <summary>
        /// Finds a _actionRules from the collection based on the rule name  passed.
        /// </summary>
        /// <param name="Key">The rule name the rule to find.</param>
        /// <param name="Rule">The rule the one to find.</param>
        /// <returns>BaseActionRule.</returns>
        private IBaseActionRule FindRule(ActionRuleName Key, IBaseActionRule Rule = null)
        {
            // Returns the first rule whose Name equals Key or that is the same instance as Rule.
            // Callers treat null as not found.
            return (_actionRules.Find(delegate(IBaseActionRule rule)
            {
                return ((Key == rule.Name) || ((Rule != null) && (Rule == rule)));
            }));
        }

        #region IApplicationEvents derived Members

        /// <summary>
        /// Function triggered after the action ends.
        /// </summary>
        /// <param name="action">Action that needs to ends.</param>
        public void ActionEnded(IBaseAction action)
        {
        }

        /// <summary>
        /// Function triggered after template is applied.
        /// </summary>
        /// <param name="document">Graphic document.</param>
        public void AfterApplyTemplate(IGraphicDocument document)
        {
        }

        /// <summary>
        /// Function triggered after closing the document.
        /// </summary>
        /// <param name="document">Graphic document.</param>
        public void AfterDocumentClose(IGraphicDocument document)
        {
        }

        /// <summary>
        /// Function triggered before sheet is deleted.
        /// </summary>
        /// <param name="sheetName">Sheet name.</param>
        /// <param name="cancel">Cancel parameter.</param>
        public void BeforeSheetDelete(string sheetName, out bool cancel)
        {
            // This and the other hooks that set cancel to false never veto the operation they
            // precede.
            cancel = false;
        }

        /// <summary>
        /// Function triggered after sheet is deleted.
        /// </summary>
        /// <param name="sheetName">Sheet name.</param>
        public void AfterSheetDeleted(string sheetName)
        {
        }

        /// <summary>
        /// Function triggered after active sheet is changed.
        /// </summary>
        /// <param name="sheetName">Sheet name.</param>
        public void ActiveSheetChanged(string sheetName)
        {
        }

        /// <summary>
        /// Function triggered after sheet name changed.
        /// </summary>
        /// <param name="sheetName">Sheetm name.</param>
        public void SheetNameChanged(string sheetName) 
        {
        }

        /// <summary>
        /// Function triggered after sheets are reordered.
        /// </summary>
        public void SheetsReordered()
        {
        }

        /// <summary>
        /// Function triggered after drawing objects are deselected.
        /// </summary>
        /// <param name="Document">Graphic document.</param>
        public void AfterDrawingObjectsDeselected(IGraphicDocument Document)
        {
        }

        /// <summary>
        /// Function triggered before application is exited.
        /// </summary>
        /// <param name="Documents">Graphic documents inside.</param>
        /// <param name="Cancel">Cancel parameter.</param>
        public void BeforeApplicationExit(IGraphics Documents, out bool Cancel)
        {
            Cancel = false;
        }

        /// <summary>
        /// Function triggered before applying template.
        /// </summary>
        /// <param name="document">Graphic document.</param>
        /// <param name="cancel">Cancel parameter.</param>
        public void BeforeApplyTemplate(IGraphicDocument document, out bool cancel)
        {
            cancel = false;
        }

        /// <summary>
        /// Function triggered before document close.
        /// </summary>
        /// <param name="GraphicDocument">Graphic document.</param>
        /// <param name="Cancel">Cancel parameter.</param>
        public void BeforeDocumentClose(IGraphicDocument GraphicDocument, out bool Cancel)
        {
            Cancel = false;
        }

        /// <summary>
        /// Function triggered before document deleted.
        /// </summary>
        /// <param name="Graphic">Graphic document.</param>
        /// <param name="Cancel">Cancel parameter.</param>
        public void BeforeDocumentDeleted(IGraphicDocument Graphic, out bool Cancel)
        {
            Cancel = false;
        }

        /// <summary>
        /// Function triggered before document is opened.
        /// </summary>
        /// <param name="Document">Graphic document.</param>
        /// <param name="Cancel">Cancel parameter.</param>
        public void BeforeDocumentOpen(IGraphicDocument Document, out bool Cancel)
        {
            Cancel = false;
        }

        /// <summary>
        /// Function triggered before document print.
        /// </summary>
        /// <param name="Document">Graphic document.</param>
        /// <param name="Cancel">Cancel parameter.</param>
        public void BeforeDocumentPrint(IGraphicDocument Document, out bool Cancel)
        {
            // Printing, saving as, and sheet save-as or print are the only operations this action
            // can veto. Each vetoes when the user has requested cancel in the progress view.
            Cancel = this.ProgressInfoModel.IsCancelRequested;
        }

        /// <summary>
        /// Function triggered before document is saved.
        /// </summary>
        /// <param name="GraphicDocument">Graphic document.</param>
        /// <param name="Cancel">Cancel parameter.</param>
        public void BeforeDocumentSave(IGraphicDocument GraphicDocument, out bool Cancel)
        {
            Cancel = false;
        }

        /// <summary>
        /// Function triggered before document is saved As.
        /// </summary>
        /// <param name="Document">Graphic document.</param>
        /// <param name="Cancel">Cancel parameter.</param>
        public void BeforeDocumentSaveAs(IGraphicDocument Document, out bool Cancel)
        {
            Cancel = this.ProgressInfoModel.IsCancelRequested;
        }

        /// <summary>
        /// Function triggered before drawing objects are desselected.
        /// </summary>
        /// <param name="Document">Graphic document.</param>
        public void BeforeDrawingObjectsDeselected(IGraphicDocument Document)
        {
        }

        /// <summary>
        /// Function triggered before drawing objects are selected.
        /// </summary>
        /// <param name="Document">Graphic document.</param>
        public void BeforeDrawingObjectsSelected(IGraphicDocument Document)
        {
        }

        /// <summary>
        /// Function triggered before graphics are assoicated.
        /// </summary>
        /// <param name="Graphics">Graphics.</param>
        /// <param name="Cancel">Cancel parameter.</param>
        public void BeforeGraphicsAssoicated(IGraphics Graphics, out bool Cancel)
        {
            Cancel = false;
        }

        /// <summary>
        /// Function triggered before graphics are dissociated.
        /// </summary>
        /// <param name="Graphics">Graphics.</param>
        /// <param name="Cancel">Cancel parameter.</param>
        public void BeforeGraphicsDissociated(IGraphics Graphics, out bool Cancel)
        {
            Cancel = false;
        }

        /// <summary>
        /// Function triggered before graphics are refreshed.
        /// </summary>
        /// <param name="Graphics">Graphics.</param>
        /// <param name="Cancel">Cancel parameter.</param>
        public void BeforeGraphicsRefresh(IGraphics Graphics, out bool Cancel)
        {
            Cancel = false;
        }

        /// <summary>
        /// Function triggered before graphics are differentiated.
        /// </summary>
        /// <param name="cancel">Cancel parameter.</param>
        public void BeforeGraphicsDifferentiated(out bool cancel)
        {
            cancel = false;
        }

        /// <summary>
        /// Function triggered after document is activated.
        /// </summary>
        /// <param name="DocumentActivated">Graphic document.</param>
        public void DocumentActivated(IGraphicDocument DocumentActivated)
        {
        }

        /// <summary>
        /// Function triggered after document is deactivated.
        /// </summary>
        /// <param name="DocumentDeactivated">Graphic document.</param>
        public void DocumentDeactivated(IGraphicDocument DocumentDeactivated)
        {
        }

        /// <summary>
        /// Function triggered after document is deleted.
        /// </summary>
        /// <param name="Graphics">Graphic document.</param>
        public void DocumentDeleted(IGraphicDocument Graphics)
        {
        }

        /// <summary>
        /// Function triggered after document is open.
        /// </summary>
        /// <param name="Document">Graphic document.</param>
        public void DocumentOpened(IGraphicDocument Document)
        {
        }

        /// <summary>
        /// Function triggered after document is printed.
        /// </summary>
        /// <param name="Document">Graphic document.</param>
        public void DocumentPrinted(IGraphicDocument Document)
        {
        }

        /// <summary>
        /// Function triggered after document is saved.
        /// </summary>
        /// <param name="GraphicDocument">Graphic document.</param>
        public void DocumentSaved(IGraphicDocument GraphicDocument)
        {
        }

        /// <summary>
        /// Function triggered after Graphics are assoicated.
        /// </summary>
        /// <param name="Graphics">Graphics.</param>
        public void GraphicsAssociated(IGraphics Graphics)
        {
        }

        /// <summary>
        /// Function triggered after Graphics are dissociated.
        /// </summary>
        /// <param name="Graphics">Graphics.</param>
        public void GraphicsDissociated(IGraphics Graphics)
        {
        }

        /// <summary>
        /// Function triggered after Graphics are refreshed.
        /// </summary>
        /// <param name="graphic">Graphics.</param>
        public void GraphicsRefreshed(IGraphics graphic)
        {
            // Only non-document refreshes are counted, and only for CopyDocument. An empty
            // collection gives null from FirstOrDefault, which is not an IGraphicDocument, so it
            // is counted too.
            if (graphic.FirstOrDefault() is IGraphicDocument == false)
            {
                if (this.ID == ActionNames.CopyDocument)
                {
                    this.ProgressInfoModel.PrimaryOperationProgressIndex++;
                    // With PrimaryOperationProgressCount 3, refreshes move the progress index
                    // 0→1→2→3 and the description index 0→1→2. On the third refresh the test 3 < 3
                    // fails, so the description stays on the last entry.
                    if (this.ProgressInfoModel.PrimaryOperationProgressIndex < this.ProgressInfoModel.PrimaryOperationProgressCount)
                    {                        
                        this.ProgressInfoModel.PrimaryOperationDescriptionIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// Function triggered after error handling of events fails.
        /// </summary>
        /// <param name="e">The ErrorEventArgs.</param>
        public void HandlingGraphicEngineEventFailed(ErrorEventArgs e)
        {
        }

        /// <summary>
        /// Function triggered after logging ot event failes.
        /// </summary>
        /// <param name="e">The ErrorEventArgs.</param>
        public void LoggingFailed(ErrorEventArgs e)
        {

        }

        /// <summary>
        /// Function triggered before sheet is saved as.
        /// </summary>
        /// <param name="sheetName">Sheet name.</param>
        /// <param name="cancel">Cancel parameter.</param>
        public void BeforeSheetSaveAs(string sheetName, out bool cancel)
        {
            cancel = this.ProgressInfoModel.IsCancelRequested;
        }

        /// <summary>
        /// Function triggered before sheet is printed.
        /// </summary>
        /// <param name="sheetName">Sheet name.</param>
        /// <param name="cancel">Cancel parameter.</param>
        public void BeforeSheetPrint(string sheetName, out bool cancel)
        {
            cancel = this.ProgressInfoModel.IsCancelRequested;
        }

        /// <summary>
        /// Function triggered after the sheet is saved as.
        /// </summary>
        /// <param name="sheetName">Sheet name.</param>
        public void AfterSheetSaveAs(string sheetName)
        {

        }

        /// <summary>
        /// Function triggerd after the sheet is printed.
        /// </summary>
        /// <param name="sheetName">Sheet name.</param>
        public void AfterSheetPrint(string sheetName)
        {

        }

        /// <summary>
        /// Function triggered after graphics are differentiated.
        /// </summary>
        public void AfterGraphicsDifferentiated()
        {
            if (this.ID == ActionNames.SaveDocument)
            {
                // While the save's own before-save or saved events are flagged in
                // ApplicationEventsStatus, differentiation is not counted as a save progress step.
                if ((ApplicationEventsStatus.BeforeDocumentSave == true) || (ApplicationEventsStatus.DocumentSaved == true))
                {
                    return;
                }
                // The same counting rule as GraphicsRefreshed applies: the description index
                // advances only while the progress index stays below the count.
                this.ProgressInfoModel.PrimaryOperationProgressIndex++;
                if (this.ProgressInfoModel.PrimaryOperationProgressIndex < this.ProgressInfoModel.PrimaryOperationProgressCount)
                {                    
                    this.ProgressInfoModel.PrimaryOperationDescriptionIndex++;
                }                
            }
        }
        #endregion

    }
}
