/*
 * Tracks one long operation and reports it to observers through an ISubject. Each start, progress
 * step and end is sent as a Notification whose InData carries the current title, bounds, value,
 * text and whether cancel is allowed. Managed callers use the public constructor, then Start,
 * repeated Progress calls and Finished. COM callers use the parameterless constructor and pass the
 * data to the interface's Start instead. Observers cancel by setting Canceled in a progress
 * notification's OutData, which moves Status to Canceled and lets FormatCancelText build the
 * message shown afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Valnovex.Spel.Observer;
using System.Runtime.InteropServices;
using SpelUtilities;

namespace Valnovex.Spel.ProgressBar
{
    /// <summary>
    /// Sends progress notifications of an operation
    /// </summary>
    [Guid("6D67380E-8774-4f59-9DE2-4BC7AB1588B3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class OperationNotifier : Com.IOperationNotifier
    {
        /// <summary>
        /// Obtained once per notifier from SubjectFactory; every start, progress and end
        /// notification is passed to its Notify.
        /// </summary>
        private ISubject _Subject = new SubjectFactory().GetSubject();

        /// <summary>
        /// Constructor for use from COM clients
        /// </summary>
        [Obsolete("This CTOR can be used from COM clients only")]
        public OperationNotifier()
        {
        }

        #region IOperationNotifier Members

        /// <summary>
        /// The explicit COM members below forward to the public members, so COM and managed callers
        /// share the same state.
        /// </summary>
        string Com.IOperationNotifier.Title
        {
            get
            {
                return this.Title;
            }
        }

        string Com.IOperationNotifier.Text
        {
            get
            {
                return this.Text;
            }
        }

        int Com.IOperationNotifier.Maximum
        {
            get
            {
                return this.Maximum;
            }
            // Unlike the public property, whose setter is private, this lets COM clients change
            // the bounds after start; observers see the new values with the next notification.
            set
            {
                this.Maximum = value;
            }
        }

        int Com.IOperationNotifier.Minimum
        {
            get
            {
                return this.Minimum;
            }
            set
            {
                this.Minimum = value;
            }
        }

        int Com.IOperationNotifier.Value
        {
            get
            {
                return this.Value;
            }
        }

        /// <summary>
        /// Fills in all operation data and sends the start notice in one call, since the COM
        /// constructor leaves the data unset. Throws if operationName is null or empty, or if an
        /// operation is already started.
        /// </summary>
        void Com.IOperationNotifier.Start(string operationName, string title, int min, int max, int value, OperationProgressOptions options)
        {
            if (string.IsNullOrEmpty(operationName))
                throw new ArgumentException("operationName is null or empty.", "operationName");

            if (this.Started)
                throw new InvalidOperationException("Operation already started");

            this.SetData(operationName, title, min, max, value, options);
            this.SendStart();
        }

        /// <summary>
        /// Send a progress notification
        /// </summary>
        /// <param name="text">Progress string</param>
        /// <param name="value">Progress step</param>
        /// <returns>A response to the progress</returns>
        Com.OperationProgressResponse Com.IOperationNotifier.Progress(string text, int value)
        {
            // The cast keeps its meaning because Com.OperationProgressResponse has the same
            // numeric values as the managed enum.
            return (Com.OperationProgressResponse)this.Progress(text, value);
        }

        void Com.IOperationNotifier.Finished()
        {
            this.Finished();
        }

        OperationProgressOptions Com.IOperationNotifier.Options
        {
            get { return this.Options; }
        }

        /// <summary>
        /// Indicates if a operation has been started or not
        /// </summary>
        bool Com.IOperationNotifier.Started
        {
            get { return this.Started; }
        }

        /// <summary>
        /// Build the cancel text used in a message box in case of cancel.
        /// </summary>
        /// <param name="format">format of the cancel text.</param>
        string Com.IOperationNotifier.FormatCancelText(string format)
        {
            return this.FormatCancelText(format);
        }

        Com.OperationStatus Com.IOperationNotifier.Status
        {
            get { return (Com.OperationStatus)this.Status; }
        }

        string Com.IOperationNotifier.ItemBeenProcessed
        {
            // COM clients get an empty string rather than null when no item is set; a value set
            // here is stored as a string.
            get { return this.ItemBeenProcessed != null ? this.ItemBeenProcessed.ToString() : string.Empty; }
            set { this.ItemBeenProcessed = value; }
        }
        #endregion

        #region OperationNotifier Properties
        /// <summary>
        /// Title of the operation
        /// </summary>
        public string Title { get; private set; }

        public string Text { get; private set; }

        public int Maximum { get; private set; }

        public int Minimum { get; private set; }

        public int Value { get; private set; }

        public string OperationName { get; private set; }

        public OperationProgressOptions Options { get; private set; }

        /// <summary>
        /// Indicates if a operation has been started or not
        /// </summary>
        public bool Started { get; private set; }

        /// <summary>
        /// Starts as NotStarted. A start moves it to InProgress, a cancelled progress step to
        /// Canceled, and Finished to Finished unless it is already Canceled.
        /// </summary>
        public OperationStatus Status { get; private set; }

        /// <summary>
        /// May hold any object; only its ToString result is used, in the cancel text and by the COM
        /// getter.
        /// </summary>
        public object ItemBeenProcessed { get; set; }
        #endregion

        /// <summary>
        /// Set operation data.
        /// </summary>
        private void SetData(string operationName, string title, int min, int max, int value, OperationProgressOptions options)
        {
            // Checked here too because the managed constructor calls this method directly.
            if (string.IsNullOrEmpty(operationName))
                throw new ArgumentException("operationName is null or empty.", "operationName");

            this.Title = title;
            this.OperationName = operationName;
            this.Minimum = min;
            this.Maximum = max;
            this.Value = value;
            this.Options = options;
        }

        /// <summary>
        /// Constructor for use from managed code
        /// </summary>
        public OperationNotifier(string operationName, string title, int min, int max, int value, OperationProgressOptions options)
        {
            // Stores the data without notifying; Start must be called to send the start notice.
            this.SetData(operationName, title, min, max, value, options);
        }

        /// <summary>
        /// Sends a start notification
        /// </summary> 
        public void Start()
        {
            this.SendStart();
        }

        private void SendStart()
        {
            // An operation can be started again only after Finished has reset Started.
            if (this.Started)
                throw new InvalidOperationException("Operation already started");

            this.Started = true;
            // A restart after a cancel sets Status back to InProgress, so the earlier Canceled
            // status is lost.
            this.Status = OperationStatus.InProgress;
            Notification notification = this.GetNotification("OperationStarted");
            this._Subject.Notify(notification);
        }

        /// <summary>
        /// Send a progress notification
        /// </summary>
        /// <param name="text">Progress string</param>
        /// <param name="value">Progress step</param>
        /// <returns>A response to the progress</returns>
        public OperationProgressResponse Progress(string text, int value)
        {
            // Text and Value are stored before notifying so that GetNotification copies the new
            // step into InData.
            this.Text = text;
            this.Value = value;
            Notification notification = this.GetNotification("OperationProgress");
            _Subject.Notify(notification);

            bool isCanceled = false;
            // Observers signal cancel by writing a bool under Canceled in OutData. A missing key
            // means continue, and a value of another type makes the cast throw.
            if (notification.OutData.ContainsKey("Canceled"))
                isCanceled = (bool)notification.OutData["Canceled"];

            if (isCanceled)
            {
                // Status stays Canceled through later progress steps, even ones that return None,
                // until the next start.
                this.Status = OperationStatus.Canceled;
                return OperationProgressResponse.Cancel;
            }
            else
                return OperationProgressResponse.None;
        }

        /// <summary>
        /// Sends a finished notification and destroy progress frame in case of not canceled
        /// </summary>
        public void Finished()
        {
            // Does nothing when no operation is running, so a second call sends no second end
            // notice.
            if (this.Started)
            {
                this._Subject.Notify(this.GetNotification("OperationEnded"));
                // A cancelled operation keeps Canceled, which FormatCancelText needs in order to
                // build its text.
                if (this.Status != OperationStatus.Canceled)
                    this.Status = OperationStatus.Finished;

                this.Started = false;
            }
        }

        /// <summary>
        /// Get the operation notification
        /// </summary>
        private Notification GetNotification(string operationName)
        {
            // The argument is the event name, while the operation's own name goes into InData.
            // Text is null until the first Progress call.
            Notification notification = new Notification(operationName);
            Dictionary<string, object> inData = notification.InData;
            inData.Add("OperationName", this.OperationName);
            inData.Add("Title", this.Title);
            inData.Add("Min", this.Minimum);
            inData.Add("Max", this.Maximum);
            inData.Add("Value", this.Value);
            inData.Add("Text", this.Text);
            // True only when the Cancel flag is set in Options: Options = Cancel gives true, None
            // gives false.
            inData.Add("OptionCancel", (this.Options & OperationProgressOptions.Cancel) != 0);

            return notification;
        }

        /// <summary>
        /// Build the cancel text used in a message box in case of cancel.
        /// </summary>
        /// <param name="format">format of the cancel text.</param>
        public string FormatCancelText(string format)
        {
            string cancelText;
            // Returns an empty string unless the operation was cancelled.
            if (this.Status == OperationStatus.Canceled)
            {
                Resource resource = Resource.GetResource(ResourcesCompNames.ProgressBar);
                cancelText = resource.GetString(1191);
                // Passes the count done and the total from the bounds, both ends included: with
                // Minimum 1, Maximum 10 and Value 4 it passes "3" and "10".
                cancelText = cancelText + System.Environment.NewLine + resource.GetString(1192, (this.Value - this.Minimum).ToString(), (this.Maximum - this.Minimum + 1).ToString());
                if (this.ItemBeenProcessed != null)
                    cancelText = cancelText + System.Environment.NewLine + resource.GetString(1193, this.ItemBeenProcessed.ToString());

                // The format must place the text with {0}; without that placeholder the result is
                // the format alone.
                if (!string.IsNullOrEmpty(format))
                    cancelText = string.Format(format, cancelText);

                resource.Dispose();
            }
            else
                cancelText = string.Empty;

            return cancelText;
        }
    }
}
