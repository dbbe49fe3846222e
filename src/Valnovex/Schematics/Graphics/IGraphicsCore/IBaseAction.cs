/*
 * Contract for one action: its lifecycle from Initialize and Start through PreExecute, Execute,
 * PostExecute, Suspend, Resume, Stop and EndAction, the parameters it steps through keyed by
 * ParameterNames, and the rules keyed by ActionRuleName.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IBaseAction
    {
        ActionNames ID { get; set; }
        bool IsRepetitive { get; set; }
        bool WithCommand { get; set; }
        /// <summary>
        /// Nullable, so it has a third, unset state besides true and false.
        /// </summary>
        bool? ShowProgressBar { get; set; }
        bool  ContinueCommand { get; set; }
        bool HasDragDrop { get; set; }
        bool IsAborted { get; }
        bool IsAutoSave { get; set; }
        bool IsSuspended { get; }
        IBaseActionParameter ActualParameter { get; set; }
        IGraphics ActionResult { get; }
        void Initialize();
        /// <summary>
        /// The params overloads accept parameters inline; a call with none binds to the plain
        /// overload.
        /// </summary>
        void Initialize(params IBaseActionParameter[] actionParams);
        bool Validate();
        void Execute();
        void Suspend();
        void Resume();
        void Reset();
        void ClearResources();
        void Start();
        void Start(params IBaseActionParameter[] ActionParams);
        void Stop();
        DocumentAccessLevel CheckAccessLevelForActiveDocument();
        void PreAction();
        void PreExecute();
        void PostExecute();
        void AddParameter(ParameterNames Key, IBaseActionParameter Param);
        void AddRule(ActionRuleName Key, IBaseActionRule Rule);
        void ReplaceParameter(ParameterNames ID, IBaseActionParameter Param);
        void ReplaceRule(ActionRuleName ID, IBaseActionRule Rule);
        void RemoveParameter(ParameterNames Key);
        void RemoveRule(ActionRuleName Key);
        bool NextParameter();
        void EndAction();
        bool PreviousParameter();
        /// <summary>
        /// Find lookups go by the same keys used to add, replace and remove.
        /// </summary>
        IBaseActionParameter FindParameter(ParameterNames ID);
        IBaseActionRule FindRule(ActionRuleName ID);
    }
}
