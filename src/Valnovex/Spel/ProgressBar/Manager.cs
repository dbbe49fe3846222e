/*
 * Shows the progress of the operations that OperationNotifier reports. Initialize subscribes to the
 * shared subject's "OperationStarted", "OperationProgress" and "OperationEnded" notifications: a
 * start opens a progress window with the title, the bounds and the value, each progress step shows
 * its text and value, and the end closes the window. When the operation allows it the window has a
 * Cancel button; once pressed, the next progress step answers with OutData["Canceled"] = true.
 */
using System.Windows.Forms;
using Valnovex.Spel.Observer;

namespace Valnovex.Spel.ProgressBar
{
    public static class Manager
    {
        private static readonly string[] _Actions = { "OperationStarted", "OperationProgress", "OperationEnded" };

        private static Form _Form;
        private static Label _Text;
        private static System.Windows.Forms.ProgressBar _Bar;
        private static bool _Canceled;

        /// <summary>
        /// Subscribes once to the operation notifications of the shared subject; called again, it
        /// replaces its own subscription.
        /// </summary>
        public static void Initialize()
        {
            ISubject subject = new SubjectFactory().GetSubject();
            foreach (string action in _Actions)
            {
                subject.UnRegister(action, OnOperation);
                subject.Register(action, OnOperation);
            }
        }

        private static void OnOperation(Notification notification)
        {
            var data = notification.InData;
            switch (notification.ActionName)
            {
                case "OperationStarted":
                    Close();
                    _Canceled = false;
                    _Form = new Form { Text = (string)data["Title"], Width = 400, Height = 130, FormBorderStyle = FormBorderStyle.FixedDialog, ControlBox = false, StartPosition = FormStartPosition.CenterScreen };
                    _Text = new Label { Left = 10, Top = 10, Width = 370 };
                    _Bar = new System.Windows.Forms.ProgressBar { Left = 10, Top = 35, Width = 370, Minimum = (int)data["Min"], Maximum = (int)data["Max"] };
                    _Form.Controls.Add(_Text);
                    _Form.Controls.Add(_Bar);
                    if ((bool)data["OptionCancel"])
                    {
                        Button cancel = new Button { Text = "Cancel", Left = 305, Top = 65 };
                        cancel.Click += (sender, e) => _Canceled = true;
                        _Form.Controls.Add(cancel);
                    }
                    Show(data);
                    _Form.Show();
                    break;
                case "OperationProgress":
                    if (_Form == null) return;
                    Show(data);
                    if (_Canceled) notification.OutData["Canceled"] = true;
                    break;
                case "OperationEnded":
                    Close();
                    break;
            }
            Application.DoEvents();
        }

        private static void Show(System.Collections.Generic.Dictionary<string, object> data)
        {
            _Text.Text = (string)data["Text"];
            _Bar.Value = System.Math.Max(_Bar.Minimum, System.Math.Min(_Bar.Maximum, (int)data["Value"]));
        }

        private static void Close()
        {
            if (_Form != null)
            {
                _Form.Close();
                _Form.Dispose();
                _Form = null;
            }
        }
    }
}
