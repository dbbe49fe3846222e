/*
 * Gives COM clients one entry point that prepares the shared services before use and shuts some of
 * them down later. Initialize must run first: it registers the message filter on the calling
 * thread, initializes notifications, application management, parallel equipment and progress
 * display, and then sends unhandled UI thread exceptions to the log.
 */
using Valnovex.Spel;
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Valnovex.Spel.Logging;

namespace SPELStarter
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("c7c1c0d7-1b7e-4b86-b80d-3fcfea6b1486")]
    [ComSourceInterfaces(typeof(IStarter))]
    [ComVisible(true)]
    public class Starter : IStarter
    {
        public void Initialize()
        {
            MessageFilter.Register();

            //Initialize static members for subscriber - subscription model.
            Valnovex.Spel.Observer.SubjectFactory.Initialize();

            //Initialize static members for Application Manager.
            Valnovex.Spel.ApplicationManager.Factory.Initialize();

            //Intialize static members for PBO.
            Valnovex.Spel.BO.ParallelEquipments.PBOFactory.Initialize();

            //Initialize static members for progress bar.
            Valnovex.Spel.ProgressBar.Manager.Initialize();
            
            //Add the event handler for handling UI thread exceptions to the event.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
        }

        /// <summary>
        /// Each Initialize call subscribes this handler again, so repeated initialization writes
        /// every exception to the log more than once.
        /// </summary>
        private void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            QuickLog.Write(e.Exception);
        }

        public void UnInstall()
        {
            // Terminates in reverse order of initialization; the message filter stays registered
            // until the process exits.
            Valnovex.Spel.BO.ParallelEquipments.PBOFactory.Terminate();
            Valnovex.Spel.ApplicationManager.Factory.Terminate();
        }

    }
}
