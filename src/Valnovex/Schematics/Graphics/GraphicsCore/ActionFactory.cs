/*
 * Turns an action, parameter or rule id into a new object that the editor can run. Each Get method
 * first looks the id up in one of three static dictionaries that hold class and assembly names. A
 * hit is built by reflection, and a miss falls through to a switch that builds the standard type.
 * The Register methods fill those dictionaries and replace any earlier entry for the same id. The
 * UnRegister methods remove an entry, so the id goes back to its standard type, or to null if it
 * has none. Because the dictionaries are static, a registration applies to every later Get call in
 * the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// This class implements an ActionFactory Component, providing access to Graphics package actions and
    /// support for generic actions creation. It can create any standard action that may have been already registered
    /// or load standard actions using default class locator, if the action has not been already registered.
    /// Also it can load externally registered actions. Any action can have any number of interaction components which
    /// can also be made of any combination of standard or externally registered parameter components. The classes made
    /// available thru externally registration are located by their class name and assembly name.
    /// </summary>
    class ActionFactory
    {
        /// <summary>
        /// A dictionary containing all registered action IDs and a class locator to locate the parameter loader and the
        /// parameter implementing assemblies which are also to be registered.
        /// </summary>
        private static Dictionary<ActionNames, RegistrationInfo> globalActions = new Dictionary<ActionNames, RegistrationInfo>();

        /// <summary>
        /// A dictionary containing all registered parameter IDs and a class locator to locate the parameter loader 
        /// and the parameter implementing assemblies which are also to be registered
        /// </summary>
        private static Dictionary<ParameterNames, RegistrationInfo> globalParameters = new Dictionary<ParameterNames, RegistrationInfo>();

        /// <summary>
        /// A dictionary containing all registered rule IDs and a class locator to locate the rule loader and the
        /// rule implementing assemblies which are also to be registered.
        /// </summary>
        private static Dictionary<ActionRuleName, RegistrationInfo> globalRules = new Dictionary<ActionRuleName, RegistrationInfo>();

        /// <summary>
        /// Default private constructor
        /// </summary>
        private ActionFactory()
        {
        }

        /// <summary>
        /// Provides IBaseAction for actions already registered or a new instance if none.
        /// </summary>
        /// <param name="actionId">The <see cref="ActionNames"/> enumeration of the action</param>
        /// <returns>A IBaseAction</returns>
        public static IBaseAction GetRegisteredAction(ActionNames actionId)
        {
            // Stays null when neither the registry nor the standard switch yields an action, so
            // callers must handle a null result.
            IBaseAction act = null;

            RegistrationInfo actInfo = null;
            // TryGetValue leaves actInfo null for an id with no entry, and that decides the branch
            // below. The registry is checked first, so registering a standard id such as Copy
            // overrides the built-in ActionCopy until it is unregistered.
            ActionFactory.globalActions.TryGetValue(actionId, out actInfo);

            if (actInfo == null)
            {
                // Falls back to the built-in type for this id; ids with no case in the switch give
                // null.
                act = GenerateStandardAction(actionId);
            }
            else
            {
                // Builds the registered class by reflection. If its type cannot be resolved the
                // result is null, and the standard type is not tried instead.
                act = LoadRegisteredAction(actInfo);
            }

            return act;
        }

        /// <summary>
        /// Provides IBaseActionParameter for a parameters already registered or a new instance if none.
        /// </summary>
        /// <param name="paramId">The <see cref="ParameterNames"/> enumeration of the parameter</param>
        /// <returns>A IBaseActionParameter</returns>
        public static IBaseActionParameter GetRegisteredActionParameter(ParameterNames paramId)
        {
            // Same lookup order as GetRegisteredAction: registry first, then the standard switch,
            // and null if both fail.
            IBaseActionParameter param = null;

            RegistrationInfo paramInfo = null;
            // A null paramInfo means the id was never registered or has since been unregistered.
            ActionFactory.globalParameters.TryGetValue(paramId, out paramInfo);

            if (paramInfo == null)
            {
                // For example, ApplicationItem gives a new ActionParameterDDApplicationItem, whose
                // constructor sets its ParameterID to match.
                param = GenerateStandardActionParameter(paramId);
            }
            else
            {
                // A registered class that cannot be found yields null, without falling back to the
                // standard parameter.
                param = LoadRegisteredParam(paramInfo);
            }

            return param;
        }

        /// <summary>
        /// Provides IBaseActionRule for rules already registered or a new instance if none.
        /// </summary>
        /// <param name="ruleId">The <see cref="ActionRuleName"/> enumeration of the rule</param>
        /// <returns>A IBaseActionRule</returns>
        public static IBaseActionRule GetRegisteredActionRule(ActionRuleName ruleId)
        {
            // Rules follow the same registry-then-standard order as actions and parameters.
            IBaseActionRule rule = null;

            RegistrationInfo ruleInfo = null;
            // A null ruleInfo selects the standard path below.
            ActionFactory.globalRules.TryGetValue(ruleId, out ruleInfo);

            if (ruleInfo == null)
            {
                // Only CompareApplicationItemType has a standard rule, so every other unregistered
                // rule id gives null.
                rule = GenerateStandardActionRule(ruleId);
            }
            else
            {
                // Loads the registered rule by reflection; the result is null if its type cannot
                // be resolved.
                rule = LoadRegisteredRule(ruleInfo);
            }

            return rule;
        }

        /// <summary>
        /// Registering a new action, for an externally implemented action.
        /// </summary> 
        /// <param name="actionId">The <see cref="ActionNames"/> enumeration for the new action to be registered</param>
        /// <param name="actionClassName">The class name, for the new action to be registered</param>
        /// <param name="assemblyName">The assembly name, for the new action
        /// to be registered</param>
        public static void RegisterAction(ActionNames actionId, string actionClassName, string assemblyName)
        {
            // The enum type of actionId picks which RegisterAssembly overload runs. A null class
            // or assembly name makes the call do nothing and leaves any earlier registration in
            // place.
            ActionFactory.RegisterAssembly(actionId, actionClassName, assemblyName);
        }

        /// <summary>
        /// Registering a new action parameter, for an externally implemented parameter.
        /// </summary> 
        /// <param name="paramId">The <see cref="ParameterNames"/> enumeration for the new parameter to be registered</param>
        /// <param name="paramClassName">The class name, for the new parameter to be registered</param>
        /// <param name="assemblyName">The assembly name, for the new parameter
        /// to be registered</param>
        public static void RegisterActionParameter(ParameterNames paramId, string paramClassName, string assemblyName)
        {
            // Resolves to the ParameterNames overload, which ignores null names the same way.
            ActionFactory.RegisterAssembly(paramId, paramClassName, assemblyName);
        }

        /// <summary>
        /// Registering a new action rule, for an externally implemented rule.
        /// </summary> 
        /// <param name="ruleId">The <see cref="ActionRuleName"/> enumeration for the new action rule to be registered</param>
        /// <param name="paramClassName">The class name, for the new action rule to be registered</param>
        /// <param name="assemblyName">The assembly name, for the new action rule
        /// to be registered</param>
        public static void RegisterActionRule(ActionRuleName ruleId, string paramClassName, string assemblyName)
        {
            // Resolves to the ActionRuleName overload, which stores into the rule registry.
            ActionFactory.RegisterAssembly(ruleId, paramClassName, assemblyName);
        }

        /// <summary>
        /// Unregisters a custom action from the action factory if already registered.
        /// If invoked with standard action names then the standard action will be regenerated when invoked after.
        /// </summary>
        /// <param name="actionId">The <see cref="ActionNames"/> enumeration for the action to be unregistered</param>
        public static void UnRegisterAction(ActionNames actionId)
        {
            // After removal, GetRegisteredAction uses GenerateStandardAction for this id again.
            ActionFactory.UnRegisterAssembly(actionId);
        }

        /// <summary>
        /// Unregisters a custom action parameter from the factory if already registered.
        /// If invoked with standard parameter names then the standard parameter will be regenerated when
        /// invoked after.
        /// </summary>
        /// <param name="paramId">The <see cref="ParameterNames"/> enumeration for the parameter to be
        /// unregistered</param>
        public static void UnRegisterActionParameter(ParameterNames paramId)
        {
            // Removing the entry makes later lookups of this id fall back to
            // GenerateStandardActionParameter.
            ActionFactory.UnRegisterAssembly(paramId);
        }

        /// <summary>
        /// Unregisters a custom action rule from the factory if already registered.
        /// If invoked with standard rule names then the standard rule will be regenerated when
        /// invoked after.
        /// </summary>
        /// <param name="ruleId">The <see cref="ActionRuleName"/> enumeration for the rule to be
        /// unregistered</param>
        public static void UnRegisterActionRule(ActionRuleName ruleId)
        {
            // Later lookups of this id fall back to GenerateStandardActionRule, which only knows
            // CompareApplicationItemType.
            ActionFactory.UnRegisterAssembly(ruleId);
        }

        /// <summary>
        /// Private unregister method for IBaseAction.
        /// </summary>
        /// <param name="id">Enumeration value</param>
        private static void UnRegisterAssembly(ActionNames id)
        {
            // get the previous location info from the map
            RegistrationInfo preLocInfo = null;
            // The entry is removed only when present. Unregistering an id twice, or one that was
            // never registered, changes nothing and does not throw.
            ActionFactory.globalActions.TryGetValue(id, out preLocInfo);

            // if registered from before then remove it
            if (preLocInfo != null)
            {
                ActionFactory.globalActions.Remove(id);
            }
        }

        /// <summary>
        /// Private unregister method for IBaseActionParameter.
        /// </summary>
        /// <param name="id">Enumeration value</param>
        private static void UnRegisterAssembly(ParameterNames id)
        {
            // get the previous location info from the map
            RegistrationInfo preLocInfo = null;
            // As for actions, an id with no entry leaves the parameter registry unchanged.
            ActionFactory.globalParameters.TryGetValue(id, out preLocInfo);

            // if registered from before then remove it
            if (preLocInfo != null)
            {
                ActionFactory.globalParameters.Remove(id);
            }
        }

        /// <summary>
        /// Private unregister method for IBaseActionRule.
        /// </summary>
        /// <param name="id">Enumeration value</param>
        private static void UnRegisterAssembly(ActionRuleName id)
        {
            // get the previous location info from the map
            RegistrationInfo preLocInfo = null;
            // As for actions, an id with no entry leaves the rule registry unchanged.
            ActionFactory.globalRules.TryGetValue(id, out preLocInfo);

            // if registered from before then remove it
            if (preLocInfo != null)
            {
                ActionFactory.globalRules.Remove(id);
            }
        }

        /// <summary>
        /// Private registration method for IBaseAction.
        /// </summary>
        /// <param name="id">Enumeration</param>
        /// <param name="className">Class name</param>
        /// <param name="assemblyName">Assembly name.</param>
        private static void RegisterAssembly(ActionNames id, string className, string assemblyName)
        {
            // Both names must be non-null, or the call returns without changing the registry. The
            // names are not checked any further here, so a wrong name only shows up when
            // GetRegisteredAction tries to load it and gets null.
            if (className != null && assemblyName != null)
            {
                // Always remove before adding, in case if its been registered from before.
                RegistrationInfo preLocInfo = null;
                // Dictionary.Add throws ArgumentException for a key that is already present, so an
                // earlier entry has to be removed first. As a result the last registration wins:
                // registering Copy to class A and then to class B leaves only B.
                ActionFactory.globalActions.TryGetValue(id, out preLocInfo);
                if (preLocInfo != null)
                {
                    ActionFactory.globalActions.Remove(id);
                }

                // Only the two names are stored. No type is loaded until the action is requested,
                // and each Get call then creates a fresh instance from them.
                ActionFactory.globalActions.Add(id, new RegistrationInfo(className, assemblyName));
            }
        }

        /// <summary>
        /// Private registration method for IBaseActionParameter.
        /// </summary>
        /// <param name="id">Enumeration</param>
        /// <param name="className">Class name</param>
        /// <param name="assemblyName">Assembly name.</param>
        private static void RegisterAssembly(ParameterNames id, string className, string assemblyName)
        {
            // Same null rule as for actions: both names are needed, or nothing is stored.
            if (className != null && assemblyName != null)
            {
                // Always remove before adding, in case if its been registered from before.
                RegistrationInfo preLocInfo = null;
                // Removing first keeps Add below from throwing on a repeated id.
                ActionFactory.globalParameters.TryGetValue(id, out preLocInfo);
                if (preLocInfo != null)
                {
                    ActionFactory.globalParameters.Remove(id);
                }

                // The names are kept as given and resolved again on each
                // GetRegisteredActionParameter call.
                ActionFactory.globalParameters.Add(id, new RegistrationInfo(className, assemblyName));
            }
        }

        /// <summary>
        /// Private registration method for IBaseActionRule.
        /// </summary>
        /// <param name="id">Enumeration</param>
        /// <param name="className">Class name</param>
        /// <param name="assemblyName">Assembly name.</param>
        private static void RegisterAssembly(ActionRuleName id, string className, string assemblyName)
        {
            // Null class or assembly names leave the rule registry untouched.
            if (className != null && assemblyName != null)
            {
                // Always remove before adding, in case if its been registered from before.
                RegistrationInfo preLocInfo = null;
                // Replacing an existing rule entry needs this removal, because Add rejects
                // duplicate keys.
                ActionFactory.globalRules.TryGetValue(id, out preLocInfo);
                if (preLocInfo != null)
                {
                    ActionFactory.globalRules.Remove(id);
                }

                ActionFactory.globalRules.Add(id, new RegistrationInfo(className, assemblyName));
            }
        }

        /// <summary>
        /// Get registered action based on class location information.
        /// </summary>
        /// <param name="info">The <see cref="RegistrationInfo"/> Class Location</param>
        /// <returns>A registered action.</returns>
        private static IBaseAction LoadRegisteredAction(RegistrationInfo info)
        {
            IBaseAction act = null;

            // A null info skips loading and returns null.
            if (info != null)
            {
                // Joins the names into an assembly-qualified type name; class Demo.MyAction in
                // assembly MyLib gives "Demo.MyAction, MyLib". This single-argument Type.GetType
                // returns null rather than throwing when the type is not found, so the method then
                // returns null.
                Type t = Type.GetType(String.Format("{0}, {1}", info.ClassName, info.AssemblyName));

                if (t != null)
                {
                    // Activator.CreateInstance calls the public parameterless constructor, so a
                    // registered class needs one. The cast throws InvalidCastException if the type
                    // does not implement IBaseAction.
                    act = (IBaseAction)Activator.CreateInstance(t);
                }
            }

            return act;
        }

        /// <summary>
        /// Get registered parameter based on class location information.
        /// </summary>
        /// <param name="info">The <see cref="RegistrationInfo"/> Class Location</param>
        /// <returns>A registered parameter.</returns>
        private static IBaseActionParameter LoadRegisteredParam(RegistrationInfo info)
        {
            IBaseActionParameter param = null;

            if (info != null)
            {
                // Builds the same "ClassName, AssemblyName" string as LoadRegisteredAction; an
                // unresolved type leaves param null.
                Type t = Type.GetType(String.Format("{0}, {1}", info.ClassName, info.AssemblyName));

                if (t != null)
                {
                    // The class needs a public parameterless constructor and must implement
                    // IBaseActionParameter, or this line throws.
                    param = (IBaseActionParameter)Activator.CreateInstance(t);
                }
            }

            return param;
        }

        /// <summary>
        /// Get registered rule based on class location information.
        /// </summary>
        /// <param name="info">The <see cref="RegistrationInfo"/> Class Location</param>
        /// <returns>A registered rule.</returns>
        private static IBaseActionRule LoadRegisteredRule(RegistrationInfo info)
        {
            IBaseActionRule rule = null;

            if (info != null)
            {
                // Same assembly-qualified name form as the other loaders; an unresolved type
                // leaves rule null.
                Type t = Type.GetType(String.Format("{0}, {1}", info.ClassName, info.AssemblyName));

                if (t != null)
                {
                    // Requires a public parameterless constructor and an IBaseActionRule
                    // implementation, or this line throws.
                    rule = (IBaseActionRule)Activator.CreateInstance(t);
                }
            }

            return rule;
        }

        /// <summary>
        /// Instantiating the standard generic action
        /// If the Id is an unknown one it returns null.
        /// </summary>        
        private static IBaseAction GenerateStandardAction(ActionNames actionId)
        {
            IBaseAction act = null;
            // Every call builds a new object and nothing is cached, so two requests for the same
            // id never share state. Several ids map to classes with different names, so callers
            // pass the case label, not the class name.
            switch (actionId)
            {
                case ActionNames.Delete:
                    {
                        act = new ActionDelete();
                        break;
                    }
                case ActionNames.DeleteSheet:
                    {
                        act = new ActionDeleteSheet();
                        break;
                    }
                case ActionNames.Drag_Drop:
                    {
                        act = new ActionDragDrop();
                        break;
                    }
                case ActionNames.TriggerMouseClickPlace:
                case ActionNames.SymbolMultiPlacement:
                    {
                        act = new ActionTriggerMouseClickPlace();
                        break;
                    }
                case ActionNames.Copy:
                    {
                        act = new ActionCopy();
                        break;
                    }
                case ActionNames.Cut:
                    {
                        act = new ActionCut();
                        break;
                    }
                case ActionNames.Paste:
                    {
                        act = new ActionPaste();
                        break;
                    }
                // PlaceItemAsSymbol builds ActionPlaceSymbolAsSymbol, and the connector,
                // multiple-item and catalog cases below pair their ids with classes in the same
                // way.
                case ActionNames.PlaceItemAsSymbol:
                    {
                        act = new ActionPlaceSymbolAsSymbol();
                        break;
                    }
                case ActionNames.PlaceItemAsConnector:
                    {
                        act = new ActionPlaceSymbolAsConnector();
                        break;
                    }
                case ActionNames.Label_Drag_Drop:
                    {
                        act = new ActionDdPlaceLabel();
                        break;
                    }
                case ActionNames.PlaceMultipleItemAsSymbol:
                case ActionNames.PlaceAsActiveConnector:
                    {
                        act = new ActionPlaceMultipleSymbolAsSymbol();
                        break;
                    }
                case ActionNames.PlaceMultipleItemAsConnector:
                case ActionNames.PlaceConnectorOnMouseClick:
                case ActionNames.PlacePipingOnMouseClick:
                    {
                        act = new ActionPlaceMultipleSymbolAsConnector();
                        break;
                    }
                case ActionNames.PlaceMouseClickLabel:
                    {
                        act = new ActionPlaceMouseClickLabel();
                        break;
                    }
                case ActionNames.PlaceCatalogPlantItemAsSymbol:
                    {
                        act = new ActionPlacePlantItemAsSymbol();
                        break;
                    }
                case ActionNames.PlaceCatalogPlantItemAsConnector:
                    {
                        act = new ActionPlacePlantItemAsConnector();
                        break;
                    }
                case ActionNames.PrintActiveDocument:
                    {
                        act = new ActionPrintActiveDocument();
                        break;
                    }
                case ActionNames.PrintSelected:
                case ActionNames.BatchPrint:
                    {
                        act = new ActionPrintSelected();
                        break;
                    }
                case ActionNames.Associate:
                case ActionNames.AssociateSelectedGraphic:
                    {
                        act = new ActionAssociateSelectedGraphic();
                        break;
                    }
                case ActionNames.Dissociate:
                case ActionNames.DissociateSelected:
                    {
                        act = new ActionDissociateSelected();
                        break;
                    }
                case ActionNames.DeassociateWithNested:
                case ActionNames.DissociateAllSelected:
                    {
                        act = new ActionDissociateAllSelected();
                        break;
                    }
                case ActionNames.AssociateDragDrop:
                    {
                        act = new ActionAssociateDragDrop();
                        break;
                    }
                case ActionNames.Group:
                    {
                        act = new ActionGroup();
                        break;
                    }
                case ActionNames.Ungroup:
                    {
                        act = new ActionUngroup();
                        break;
                    }
                case ActionNames.Tooltip:
                    {
                        act = new ActionTooltip();
                        break;
                    }
                case ActionNames.RepositionLabel:
                    {
                        act = new ActionRepositioningOfLabel();
                        break;
                    }
                case ActionNames.PasteSpecial:
                    {
                        act = new ActionPasteSpecial();
                        break;
                    }
                case ActionNames.Refresh:
                case ActionNames.RefreshFromDb:
                    {
                        act = new ActionRefresh();
                        break;
                    }
                case ActionNames.SaveAsSelected:
                case ActionNames.BatchSaveAs:
                    {
                        act = new ActionSaveAsSelected();
                        break;
                    }
                case ActionNames.SaveAsActiveDoc:
                case ActionNames.SaveAs:
                    {
                        act = new ActionSaveAsActiveDocument();
                        break;
                    }
                case ActionNames.FindInDrawing:
                case ActionNames.FindAssociatedGraphic:
                    {
                        act = new ActionFindAssociatedGraphic();
                        break;
                    }
                case ActionNames.ToggleGraphicsDifferentiation:
                case ActionNames.DifferentiateGraphics:
                    {
                        act = new ActionToggleGraphicsDifferentiation();
                        break;
                    }
                case ActionNames.ConvertGraphic:
                case ActionNames.ExplodeNonSmartSymbols:
                    {
                        act = new ActionConvertGraphic();
                        break;
                    }
                case ActionNames.SmartSelect:
                case ActionNames.SmartSelection:
                    {
                        act = new ActionSmartSelection();
                        break;
                    }
            }

            // act is still null here for any ActionNames value without a case above.
            return act;
        }

        /// <summary>
        /// Instantiating the standard generic action parameter
        /// If the Id is an unknown one it returns null.
        /// </summary>        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        private static IBaseActionParameter GenerateStandardActionParameter(ParameterNames paramId)
        {
            // Holds a parameter despite its name and stays null for ids without a case.
            IBaseActionParameter act = null;

            // Creates one new parameter object per call, chosen by id. The many classes referenced
            // here are why the code-analysis class-coupling warning is suppressed on this method.
            switch (paramId)
            {
                // The drag and drop application item parameter; its own constructor sets
                // ParameterID to ApplicationItem, which matches this case.
                case ParameterNames.ApplicationItem:
                    {
                        act = new ActionParameterDDApplicationItem();
                        break;
                    }
                case ParameterNames.DDMove:
                    {
                        act = new ActionParameterDDMove();
                        break;
                    }
                case ParameterNames.DDCoordinates:
                    {
                        act = new ActionParameterDDCoordinates();
                        break;
                    }
                case ParameterNames.MouseClickGraphic:
                    {
                        act = new ActionParameterMouseClickGraphic();
                        break;
                    }
                case ParameterNames.MouseClickCoordinates:
                    {
                        act = new ActionParameterMouseClickCoordinates();
                        break;
                    }
                case ParameterNames.MouseMove:
                case ParameterNames.ActionParameterMouseMove:
                    {
                        act = new ActionParameterMouseMove();
                        break;
                    }
                case ParameterNames.ParameterSelectedGraphics:
                case ParameterNames.SelectedGraphics:
                    {
                        act = new ActionParameterSelectedGraphics();
                        break;
                    }
                case ParameterNames.SelectedAssociatedGraphics:
                case ParameterNames.SelectedAssocGraphics:
                    {
                        act = new ActionParameterSelectedAssociatedGraphics();
                        break;
                    }
                case ParameterNames.ActionParameterDeleteMessage:
                case ParameterNames.DeleteMessage:
                    {
                        act = new ActionParameterDeleteMessage();
                        break;
                    }
                case ParameterNames.DeleteSheetConfirmation:
                    {
                        act = new ActionParameterDeleteSheetConfirmation();
                        break;
                    }
                case ParameterNames.AssociateMessage:
                    {
                        act = new ActionParameterAssociateMessage();
                        break;
                    }
                case ParameterNames.DissociateMessage:
                    {
                        act = new ActionParameterDissociateMessage();
                        break;
                    }
                case ParameterNames.MessageDissociateAll:
                case ParameterNames.DissociateAllMessage:
                    {
                        act = new ActionParameterDissociateAllMessage();
                        break;
                    }
                case ParameterNames.ParameterConvertConfirmation:
                case ParameterNames.ConvertDissociateConfirmation:
                    {
                        act = new ActionParameterConvertDissociateConfirmation();
                        break;
                    }
                case ParameterNames.PlacementMessage:
                    {
                        act = new ActionParameterPlacePlantItemMessage();
                        break;
                    }
                case ParameterNames.MoveGraphicDisplay:
                    {
                        act = new ActionParameterMoveGraphicDisplay();
                        break;
                    }
                case ParameterNames.ActionPrintParameters:
                case ParameterNames.PrintUI:
                    {
                        act = new ActionParameterPrintUI();
                        break;
                    }
                case ParameterNames.ActionParameterUngroupConfirmation:
                case ParameterNames.UngroupConfirmation:
                    {
                        act = new ActionParameterUngroupConfirmation();
                        break;
                    }
                case ParameterNames.ActionParameterBatchPrintMessage:
                case ParameterNames.BatchPrintMessage:
                    {
                        act = new ActionParameterBatchPrintMessage();
                        break;
                    }
                case ParameterNames.ActionParameterOutOfDatePrintMessage:
                case ParameterNames.OutOfDatePrintMessage:
                    {
                        act = new ActionParameterOutOfDatePrintMessage();
                        break;
                    }
                case ParameterNames.HoveredGraphic:
                    {
                        act = new ActionParameterHoveredGraphic();
                        break;
                    }
                case ParameterNames.ConnectorInformation:
                    {
                        act = new ActionParameterConnectorInformation();
                        break;
                    }
                case ParameterNames.DissociateGraphics:
                case ParameterNames.SelectedDissociateGraphics:
                    {
                        act = new ActionParameterSelectedDissociateGraphics();
                        break;
                    }
                case ParameterNames.SelectedAssociableGraphics:
                    {
                        act = new ActionParameterSelectedAssociableGraphics();
                        break;
                    }
                case ParameterNames.ParameterSelectedCompoundGraphics:
                case ParameterNames.SelectedCompoundGraphics:
                    {
                        act = new ActionParameterSelectedCompoundGraphics();
                        break;
                    }
                case ParameterNames.SaveUI:
                    {
                        act = new ActionParameterSaveUI();
                        break;
                    }
                case ParameterNames.BatchSaveMessage:
                    {
                        act = new ActionParameterBatchSaveMessage();
                        break;
                    }
                case ParameterNames.OutOfDateSaveMessage:
                    {
                        act = new ActionParameterOutOfDateSaveMessage();
                        break;
                    }
                case ParameterNames.NeedZoom:
                    {
                        act = new ActionParameterNeedZoom();
                        break;
                    }
                case ParameterNames.NonAssociatedStyle:
                    {
                        act = new ActionParameterNonAssociatedStyle();
                        break;
                    }
                case ParameterNames.ActionParameterUngroupValidation:
                case ParameterNames.UngroupValidation:
                    {
                        act = new ActionParameterUngroupValidation();
                        break;
                    }
            }
            // Null for an unknown id, which GetRegisteredActionParameter passes straight back to
            // its caller.
            return act;
        }

        /// <summary>
        /// Instantiating the standard generic action rule
        /// If the Id is an unknown one it returns null.
        /// </summary>        
        private static IBaseActionRule GenerateStandardActionRule(ActionRuleName ruleId)
        {
            IBaseActionRule act = null;

            // Only one standard rule exists; any other ActionRuleName needs RegisterActionRule, or
            // the result is null.
            switch (ruleId)
            {
                case ActionRuleName.CompareApplicationItemType:
                    {
                        act = new CompareApplicationItemType();
                        break;
                    }
            }
            // Null when no case matched.
            return act;
        }
    }
}
