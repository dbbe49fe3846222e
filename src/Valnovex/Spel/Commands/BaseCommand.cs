/*
 * Hosts an IgCommand control on a Form so that derived classes can do their work through the
 * application's command framework. The constructor wires the control's Initialize, Terminate and
 * Activate events between BeginInit and EndInit. Initialize and Terminate both set Done.
 * Command_Initialize attaches the command object passed to it, then calls the derived Run.
 */
using Valnovex.RAD2D.MacroControls.CmdCtrl;
using System;
using System.Windows.Forms;
namespace Valnovex.Spel.Commands
{
    public abstract class BaseCommand : IDisposable
    {
        private IgCommand _radCommand;
        protected Form _form;
        protected IgCommand RadCommand { get { return _radCommand; } }
        protected BaseCommand()
        {
            _form = new Form();
            _radCommand = new IgCommand();
            ((System.ComponentModel.ISupportInitialize)(_radCommand)).BeginInit();
            _form.Controls.Add(_radCommand);
            //
            // _radCommand
            //
            _radCommand.Initialize += new System.EventHandler(_radCommand_Initialize);
            _radCommand.Terminate += new System.EventHandler(_radCommand_Terminate);
            _radCommand.Activate += new System.EventHandler(_radCommand_Activate);

            ((System.ComponentModel.ISupportInitialize)(_radCommand)).EndInit();
        }
        private void _radCommand_Activate(object sender, EventArgs e)
        {
           
        }

        private void _radCommand_Terminate(object sender, EventArgs e)
        {
            _radCommand.Done = true;
        }

        public void  _radCommand_Initialize(object sender, EventArgs e)
        {
           _radCommand.Done = true;
        }

        public abstract void Run();
        public virtual void Command_Initialize(object BasicCmd)
        {
            // A null argument leaves RadCommand.Command unchanged.
            if (!object.ReferenceEquals(BasicCmd, null))
            {
                RadCommand.Command = BasicCmd;
            }
            Run();
        }
        public String GetTooltip
        {
            // Always returns an empty string.
            get { return string.Empty; }
        }

        ~BaseCommand()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool disposed; // to detect redundant calls

        // Protected implementation of Dispose pattern.
        protected virtual void Dispose(bool disposing)
        {
            // Later calls return here, so the control and the form are disposed at most once.
            if (disposed) return; // get out

            // When called from the finalizer, disposing is false and the control and the form are
            // left alone.
            if (disposing)
            {
                _radCommand.Dispose();
                _form.Dispose();
            }

            disposed = true;
        }
    }
}
