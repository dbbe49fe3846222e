/*
 * Forwards the host's menu commands to the drawing engine's action manager. The constructor first
 * registers, for each parameter name, the class in this assembly that resolves it, so that the
 * engine can build those classes when a started action asks for the parameter. Every command
 * method starts one action by name and writes any exception to the log instead of letting it reach
 * the caller. The bool-returning methods report whether the start call went through. Associate,
 * dissociate, group and ungroup are first checked against the status validation given to the
 * constructor, and symbol placement stores its path before starting.
 */
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Spel.Logging;
using SpelCgfInterfaces;
using SpelCgfAdapter.Actions;

namespace SpelCgfAdapter
{
    /// <summary>
    /// Apart from the two references set in the constructor, no method keeps state between calls.
    /// Each public method is an independent entry point that may be called in any order after
    /// construction.
    /// </summary>
    public class CgfActions : ICgfActions
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="applicatoin">the application object</param>
        /// <param name="statusValidation">the status validation which is initialized with the user status data</param>
        public CgfActions(IApplication applicatoin, IStatusValidation statusValidation)
        {
            // init
            _application = applicatoin;
            // Both references are stored before the registrations below because every later call
            // goes through _application.ActionManager and some through _statusValidation. Neither
            // is checked for null, so a null application fails at the first registration and a
            // null validation fails at the first gated command.
            _statusValidation = statusValidation;

            // per parameter type
            _application.ActionManager.RegisterActionParameter(ParameterNames.ApplicationItem, "SpelCgfAdapter.Actions.AssociatePlantItemParameter", "Spel");
            // Each registration binds a parameter name to a class by its full type name and
            // assembly name given as strings. If any class in SpelCgfAdapter.Actions is renamed or
            // moved, these strings no longer match it, and no compiler error points this out.
            _application.ActionManager.RegisterActionParameter(ParameterNames.DDApplicationItem, "SpelCgfAdapter.Actions.AssociateDragDropParameter", "Spel");
            _application.ActionManager.RegisterActionParameter(ParameterNames.DDSymbolDefinition, "SpelCgfAdapter.Actions.AssociateDragDropSymbolParameter", "Spel");
            _application.ActionManager.RegisterActionParameter(ParameterNames.SelectedDocuments, "SpelCgfAdapter.Actions.PrintSelectedDocumentsParameter", "Spel");
            _application.ActionManager.RegisterActionParameter(ParameterNames.DirtyState, "SpelCgfAdapter.Actions.DocumentsDirtyStateParameter", "Spel");
            _application.ActionManager.RegisterActionParameter(ParameterNames.SelectedSymbolDefinition, "SpelCgfAdapter.Actions.SelectedSymbolDefinitionParameter", "Spel");
            _application.ActionManager.RegisterActionParameter(ParameterNames.FileExtension, "SpelCgfAdapter.Actions.SaveAsExtensionsParameter", "Spel");
            _application.ActionManager.RegisterActionParameter(ParameterNames.ApplicationItemID, "SpelCgfAdapter.Actions.ApplicationItemParameter", "Spel");
            _application.ActionManager.RegisterActionParameter(ParameterNames.ApplyStyle, "SpelCgfAdapter.Actions.SymbolStyleParameter", "Spel");
            _application.ActionManager.RegisterActionParameter(ParameterNames.NonAssociatedStyle, "SpelCgfAdapter.Actions.NonAssociatedStyleParameter", "Spel");
        }

        /////////////////////////////////////////////////////////////////////////////////////
        // all actions    
        // a. all action must be exceute when the status is ready
        // b. we don't say sorry in case when the action can't exceute.
        ////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// smart selection
        /// </summary>
        public void SmartSelection()
        {
            // because this action need some time to complet, so try catch must be here to avoid the effect on PT to run the other actions
            try
            {
                // StartAction only receives the action name here. If it throws, the exception is
                // logged and the method returns normally, so the caller sees a failed start
                // exactly like a successful one.
                _application.ActionManager.StartAction(ActionNames.SmartSelect);
            }
            catch (System.Exception e)
            {
                QuickLog.Write(e);
            }
        }

        /// <summary>
        /// wizard to set style by different types
        /// </summary>
        public void DifferentiateGraphics()
        {
            // because this action need some time to complet, so try catch must be here to avoid the effect on PT to run the other actions
            try
            {
                // Same start-and-log pattern: a failure never leaves this method, it only ends up
                // in the log.
                _application.ActionManager.StartAction(ActionNames.DifferentiateGraphics);
            }
            catch (System.Exception e)
            {
                QuickLog.Write(e);
            }
        }

        /// <summary>
        /// find in drawing
        /// </summary>
        public void FindInDrawingAction()
        {
            // because this action need some time to complet, so try catch must be here to avoid the effect on PT to run the other actions
            try
            {
                // The action is identified only by the ActionNames constant, so this method needs
                // no parameters of its own.
                _application.ActionManager.StartAction(ActionNames.FindInDrawing);
            }
            catch (System.Exception e)
            {
                QuickLog.Write(e);
            }
        }

        /// <summary>
        /// refresh the document
        /// </summary>
        public void RefreshAction()
        {
            // because this action need some time to complet, so try catch must be here to avoid the effect on PT to run the other actions
            try
            {
                // The action manager receives RefreshFromDb; any error from it is logged and
                // swallowed.
                _application.ActionManager.StartAction(ActionNames.RefreshFromDb);
            }
            catch (System.Exception e)
            {
                QuickLog.Write(e);
            }
        }

        /// <summary>
        /// batch export.
        /// </summary>
        public void BatchSaveAsAction()
        {
            // because this action need some time to complet, so try catch must be here to avoid the effect on PT to run the other actions
            try
            {
                // Batch save as and the single save as below both go through StartAction and
                // differ only in the action name passed.
                _application.ActionManager.StartAction(ActionNames.BatchSaveAs);
            }
            catch (System.Exception e)
            {
                QuickLog.Write(e);
            }
        }

        /// <summary>
        /// save the selected documents
        /// </summary>
        public void SaveAsAction()
        {
            // because this action need some time to complet, so try catch must be here to avoid the effect on PT to run the other actions
            try
            {
                // The file types offered by this action are supplied by SaveAsExtensionsParameter,
                // which the constructor registers under ParameterNames.FileExtension.
                _application.ActionManager.StartAction(ActionNames.SaveAs);
            }
            catch (System.Exception e)
            {
                QuickLog.Write(e);
            }
        }

        /// <summary>
        /// save the selected document as dgn
        /// </summary>
        public void LegacyDocumentSaveAsAction()
        {
            // because this action need some time to complet, so try catch must be here to avoid the effect on PT to run the other actions
            try
            {
                // Unlike the other commands, this one bypasses the action manager: a new runner is
                // created on every call and handed the application object directly. Its exceptions
                // are still logged and swallowed.
                var actionRunner = new Valnovex.Spel.SaveAsLegacyDocument.SaveAsActionRunner();
                actionRunner.Run(_application);
            }
            catch (System.Exception e)
            {
                QuickLog.Write(e);
            }
        }

        /// <summary>
        /// delete a sheet
        /// </summary>
        public void DeleteSheetsAction()
        {
            // because this action need some time to complet, so try catch must be here to avoid the effect on PT to run the other actions
            try
            {
                // No status check is made before deleting sheets; any refusal or error comes from
                // the action itself and is only logged.
                _application.ActionManager.StartAction(ActionNames.DeleteSheet);
            }
            catch (System.Exception e)
            {
                QuickLog.Write(e);
            }
        }

        /// <summary>
        /// remove selected items from record
        /// </summary>
        public void RemoveSelectedItems()
        {
            // because this action need some time to complet, so try catch must be here to avoid the effect on PT to run the other actions
            try
            {
                // The action started here is DocumentRecord, whatever the method name suggests.
                _application.ActionManager.StartAction(ActionNames.DocumentRecord);
            }
            catch (System.Exception e)
            {
                QuickLog.Write(e);
            }
        }

        /// <summary>
        /// associate all the selected objects with current selected item in PT.
        /// </summary>
        public void AssociateSelectedItems()
        {
            // The status check sits outside the try block, so an exception thrown by
            // IsAvailableForAssociate reaches the caller. A false result makes the method do
            // nothing, with no message.
            if (_statusValidation.IsAvailableForAssociate())
            {
                // because this action need some time to complet, so try catch must be here to avoid the effect on PT to run the other actions
                try
                {
                    // This line runs only after the associate check has passed.
                    _application.ActionManager.StartAction(ActionNames.Associate);
                }
                catch (System.Exception e)
                {
                    QuickLog.Write(e);
                }
            }
        }

        /// <summary>
        /// dissociate all the selected objects.
        /// </summary>
        public void DissociateSelectedItems()
        {
            // Gated the same way as associate: a refused check is silent, and an exception from
            // the check itself is not caught here.
            if (_statusValidation.IsAvailableForDissociate())
            {
                // because this action need some time to complet, so try catch must be here to avoid the effect on PT to run the other actions
                try
                {
                    _application.ActionManager.StartAction(ActionNames.Dissociate);
                }
                catch (System.Exception e)
                {
                    QuickLog.Write(e);
                }
            }
        }

        /// <summary>
        /// dissociate all the selected objects and nested objects.
        /// </summary>
        public bool DissociateWithNestedItems()
        {
            // Returns true only when the check passes and StartAction returns without throwing.
            if (_statusValidation.IsAvailableForDissociateAll())
            {
                try
                {
                    // True means only that the start call did not throw; it says nothing about
                    // whether the action has finished.
                    _application.ActionManager.StartAction(ActionNames.DeassociateWithNested);
                    return true;
                }
                catch (System.Exception e)
                {
                    QuickLog.Write(e);
                    // A thrown exception also gives false, so callers cannot tell a refused check
                    // from a failed start.
                    return false;
                }
            }
            // This is the path taken when the status validation refuses dissociating with nested
            // items.
            return false;
        }

        /// <summary>
        /// group the selected objects
        /// </summary>
        public bool GroupAction()
        {
            // Follows the same true/false rules as DissociateWithNestedItems, with the group check
            // in front.
            if (_statusValidation.IsAvailableForGroup())
            {
                try
                {
                    _application.ActionManager.StartAction(ActionNames.Group);
                    return true;
                }
                catch (System.Exception e)
                {
                    QuickLog.Write(e);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// group the selected objects
        /// </summary>
        public void GroupSelectedItems()
        {
            // Acts directly on the active document's selection set, with no status check and no
            // try/catch. A null active document or a failing CreateGroup therefore throws to the
            // caller, unlike GroupAction, which goes through validation and the action manager.
            _application.ActiveDocument.SelectSet.CreateGroup();            
        }

        /// <summary>
        /// ungroup the selected objects
        /// </summary>
        public bool UngroupSelectedItems()
        {
            // The ungroup check and the same true/false rules apply as for grouping.
            if (_statusValidation.IsAvailableForUngroup())
            {
                try
                {
                    _application.ActionManager.StartAction(ActionNames.Ungroup);
                    return true;
                }
                catch (System.Exception e)
                {
                    QuickLog.Write(e);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// export the document or the selected documents to .pdf.
        /// </summary>
        public bool BatchPrint()
        {
            // because this action need some time to complet, so try catch must be here to avoid the effect on PT to run the other actions
            try
            {
                // No status check is made here, so true only means the start call did not throw.
                _application.ActionManager.StartAction(ActionNames.BatchPrint);
                return true;
            }
            catch (System.Exception e)
            {
                QuickLog.Write(e);
                return false;
            }
        }

        /// <summary>
        /// add multiple symbols to the draw with the specified symbol
        /// </summary>
        /// <param name="symbolPath">the full path of the symbol</param>
        public bool SymbolMultiplePlacement(string symbolPath)
        {
            // A null or empty path returns false before anything is stored or started, so the
            // previously stored SymbolPath stays in place.
            if (string.IsNullOrEmpty(symbolPath)) return false;

            // save the selection, discard an item or not is decided by the callback
            SelectedSymbolDefinitionParameter.SymbolPath = symbolPath;

            // because this action need some time to complet, so try catch must be here to avoid the effect on PT to run the other actions
            try
            {
                // SelectedSymbolDefinitionParameter.Resolve reads the static SymbolPath, which is
                // why the path must be stored before this start. Swapping the two steps would hand
                // the action the path from the previous call.
                _application.ActionManager.StartAction(ActionNames.SymbolMultiPlacement);
                return true;
            }
            catch (System.Exception e)
            {
                QuickLog.Write(e);
                return false;
            }
        }

        /// <summary>
        /// remove the selected objects
        /// </summary>
        public void CutAction()
        {
            // because this action need some time to complet, so try catch must be here to avoid the effect on PT to run the other actions
            try
            {
                // Cut, copy, paste and paste special below differ only in the action name passed
                // to StartAction.
                _application.ActionManager.StartAction(ActionNames.Cut);
            }
            catch (System.Exception e)
            {
                QuickLog.Write(e);
            }
        }

        /// <summary>
        /// copy the selected objects
        /// </summary>
        public void CopyAction()
        {
            // because this action need some time to complet, so try catch must be here to avoid the effect on PT to run the other actions
            try
            {
                // Errors from the copy action are only logged and are not reported back to the
                // caller.
                _application.ActionManager.StartAction(ActionNames.Copy);
            }
            catch (System.Exception e)
            {
                QuickLog.Write(e);
            }
        }

        /// <summary>
        /// paste the selected objects
        /// </summary>
        public void PasteAction()
        {
            // because this action need some time to complet, so try catch must be here to avoid the effect on PT to run the other actions
            try
            {
                // No status check is done before pasting; the outcome depends entirely on the
                // action manager.
                _application.ActionManager.StartAction(ActionNames.Paste);
            }
            catch (System.Exception e)
            {
                QuickLog.Write(e);
            }
        }

        /// <summary>
        /// paste the selected objects special
        /// </summary>
        public void PasteSpecialAction()
        {
            // because this action need some time to complet, so try catch must be here to avoid the effect on PT to run the other actions
            try
            {
                // Paste special follows the same start-and-log pattern as paste.
                _application.ActionManager.StartAction(ActionNames.PasteSpecial);
            }
            catch (System.Exception e)
            {
                QuickLog.Write(e);
            }
        }

        /// <summary>
        /// explode all non smart symbol associated with non smart symols filter
        /// </summary>
        public void ExplodeNonSmartSymbol()
        {
            // because this action need some time to complet, so try catch must be here to avoid the effect on PT to run the other actions
            try
            {
                // Any exception from the explode action is logged and then ignored.
                _application.ActionManager.StartAction(ActionNames.ExplodeNonSmartSymbols);
            }
            catch (System.Exception e)
            {
                QuickLog.Write(e);
            }
        }

        // data members        
        private IApplication _application;
        /// <summary>
        /// Set once in the constructor and never reassigned afterwards.
        /// </summary>
        private IStatusValidation _statusValidation;

    }
}
