/*
 * Debug control that lists BaseThreadWrapper instances: it has the ObjectsViewer base watch that
 * type and adds each wrapper reported by the static ObjectCreated event.
 */
using System.Windows.Forms;
using Pelrenor.Debugging.Controls;

namespace Valnovex.Spel.Threads
{
	public class ThreadsViewer : ObjectsViewer
	{
        private System.ComponentModel.IContainer components = null;
        public ThreadsViewer()
        {
            InitializeComponent();
            WatchType(typeof(BaseThreadWrapper));
            // The event is static, so wrappers created under any manager arrive here after this
            // control is constructed.
            BaseThreadWrapper.ObjectCreated +=
                new ObjectCreatedEventHandler<BaseThreadWrapper>(
                    BaseThreadWrapper_ObjectCreated);
        }
        private void BaseThreadWrapper_ObjectCreated(object sender,
            ObjectCreatedEventArgs<BaseThreadWrapper> e)
        {
            AddObject(e.CreatedObject);
        }
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Contained components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				BaseThreadWrapper.ObjectCreated -=
					new ObjectCreatedEventHandler<BaseThreadWrapper>(
						BaseThreadWrapper_ObjectCreated);
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // ThreadsWatcher
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ThreadsWatcher";
            this.Size = new System.Drawing.Size(642, 236);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
