/*
 * Contract for the object that starts, stops and removes actions, either by instance or by
 * ActionNames id, and starts and stops the mouse and keyboard hook. Actions, action parameters and
 * action rules are registered under an id with a class name and an assembly name given as strings,
 * and actions and parameters can be unregistered by that id.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IActionManager
    {
        void StartMouseAndKeyHook();
        void StopMouseAndKeyHook();
        IMouse MouseControl { get; set; }
        IBaseAction RepetitiveAction { get; set; }
        bool NeedStopMouseCommand(IBaseAction action);
        void StartAction(IBaseAction action);
        /// <summary>
        /// A call with no parameters binds to the overload above, since C# prefers the non-params
        /// form.
        /// </summary>
        void StartAction(IBaseAction action, params IBaseActionParameter[] ActionParameters);
        void StartAction(ActionNames actionId);
        void StartAction(ActionNames actionId, params IBaseActionParameter[] ActionParameters);
        /// <summary>
        /// Takes the delegate holder and the properties object for it separately, with the delay as
        /// an int.
        /// </summary>
        void StartActionWithDelay(IActionDelay actionDelay,IActionDelayProperties actionDelayProperties,int delay);
        void RegisterAction(ActionNames actionId, string anActionClassName, string assemblyName);
        void RegisterActionParameter(ParameterNames paramId, string paramClassName, string assemblyName);
        void RegisterActionRule(ActionRuleName ruleId, string paramClassName, string assemblyName);
        void UnRegisterAction(ActionNames actionId);
        void UnRegisterActionParameter(ParameterNames paramId);
        void StopAction(IBaseAction action);
        void StopAction(ActionNames ID);
        void StopActualActions();
        void RemoveAction(IBaseAction action);
        void RemoveAction(ActionNames actionId);
    }
}
