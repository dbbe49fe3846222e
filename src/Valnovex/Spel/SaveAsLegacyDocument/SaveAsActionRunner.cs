/*
 * Saves one drawing through the inherited save-as action: Initialize puts the stored id alone in
 * the base document list before base setup, and on any failure stops the action and rethrows.
 * SaveAsActionRunner starts that action for the application's active drawing.
 */
using System;
using Valnovex.Schematics.Graphics.GraphicsCore;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Spel.RadComponents;

namespace Valnovex.Spel.SaveAsLegacyDocument
{
    public class SaveAsActionRunner
    {
        public SaveAsActionRunner()
        {
        }

        /// <summary>
        /// Starts the legacy save-as of the active drawing; without one, nothing is saved.
        /// </summary>
        public void Run(IApplication application)
        {
            IGraphic document = application.ActiveDocument;
            if (document != null)
            {
                application.ActionManager.StartAction(new SaveAsLegacyDrawingAction(document.SPID));
            }
        }

    }

    public class SaveAsLegacyDrawingAction : ActionSaveAs
    {
        string _documentId;

        public SaveAsLegacyDrawingAction(string documentId)
            : this()
        {
            _documentId = documentId;
        }

        public SaveAsLegacyDrawingAction()
            : base()
        {
            ID = ActionNames.ED_SAVEDRAWING;
        }

        public override void Initialize()
        {
            try
            {
                // Clearing first makes the stored id the only entry the base setup sees.
                base.DocumentsId.Clear();
                base.DocumentsId.Add(_documentId);
                base.Initialize();

                //Set Parameter to Dirty State to mark documnet as Dirty after performing action..
                ActualParameter = (IBaseActionParameter)DirtyState;
            }
            catch (Exception)
            {
                Stop();
                // A bare throw passes on the original exception with its stack trace.
                throw;
            }

        }
    }
}
