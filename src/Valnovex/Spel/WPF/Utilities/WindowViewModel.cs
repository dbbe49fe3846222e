/*
 * Abstract base for dialog view models. It wires the OK, Apply, Cancel and Help buttons to
 * overridable methods through DelegateCommands, and asks the view to close through the
 * RequestClose event. Derived classes supply ApplyExecute and the help topic number.
 */
using System;

namespace Valnovex.Spel.WPF.Utilities
{
    public abstract class WindowViewModel : ViewModelBase
    {
        public WindowButtonsViewModel WindowButtons { get; private set; }

        #region Public Events
        public event EventHandler RequestClose;

        protected virtual void OnRequestClose(EventArgs e)
        {
            var handler = this.RequestClose;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion // Public Events

        #region Public Methods


        public abstract int HelpTopicID { get; }


        #endregion 

        public WindowViewModel()
        {
            // The commands bind to virtual methods, so overrides in derived classes are the ones
            // invoked, even though the delegates are created in this base constructor.
            WindowButtons = new WindowButtonsViewModel 
            { 
                ApplyCommand = new DelegateCommand(ApplyExecuteInternal, CanApply),
                CancelCommand = new DelegateCommand(CloseExecute, CanClose),
                HelpCommand = new DelegateCommand(HelpExecute, CanHelp),
                OKCommand = new DelegateCommand(OKExecute, CanOK),
            };
        }

        /// <summary>
        /// Wraps ApplyExecute because the command needs an Action; the bool result is dropped for
        /// the Apply button.
        /// </summary>
        private void ApplyExecuteInternal(object parameter)
        {
            ApplyExecute(parameter);
        }

        public abstract bool ApplyExecute(object parameter);

        public virtual bool CanApply(object parameter)
        {
            return true;
        }

        public virtual void OKExecute(object parameter)
        {
            // res starts as true, so when CanApply is false the dialog still closes without
            // applying; when ApplyExecute returns false the dialog stays open.
            bool res = true;
            if (CanApply(parameter))
            {
                res = ApplyExecute(parameter);
            }

            if (res)
            {
                CloseExecute(parameter);
            }
        }

        public virtual bool CanOK(object parameter)
        {
            return true;
        }

        public virtual void CloseExecute(object parameter)
        {
            OnRequestClose(EventArgs.Empty);
        }

        public virtual bool CanClose(object parameter)
        {
            return true;
        }

        public virtual void HelpExecute(object parameter)
        {
            InteropSpelHtmlHelp.HtmlHelpClass help = new InteropSpelHtmlHelp.HtmlHelpClass();
            help.ShowTopic(HelpTopicID);
        }

        public virtual bool CanHelp(object parameter)
        {
            return true;
        }
    }
}
