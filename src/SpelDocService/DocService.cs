/*
 * Runs as a Windows service that opens the shared request/response queue and then hosts the
 * SPELWebAgent WCF endpoint. The endpoint's HTTP address is built from this machine's name and a
 * configured port. On start the queue opens before the host, so calls that reach the endpoint can
 * enqueue work at once. On stop the queue closes first and the host second. A failure in either
 * step is traced; a failure on start then closes the queue, aborts the host and fails the start.
 */
using System;
using System.Diagnostics;
using System.ServiceProcess;
using System.ServiceModel;
using System.ComponentModel;
using SPELWCFAgent;
using System.Configuration;

namespace SpelDocService
{
    public class DocService : ServiceBase
    {
        private static readonly string defaultPort = "13005";

        public ServiceHost serviceHost = null;
        private IContainer components;

        public DocService() {
            InitializeComponent();
        }
        /// <summary>
        /// Gives code outside the service control manager a way to run the start sequence, since
        /// OnStart is protected.
        /// </summary>
        public void CallOnStart(string[] args)
        {
            OnStart(args);
        }
        protected override void OnStart(string[] args)
        {
            SpelServicesInf.RequestResponseQueue.Open();
            try
            {
                // Closes a host left open by an earlier start before a new one replaces it in
                // serviceHost.
                if (serviceHost != null)
                {
                    serviceHost.Close();
                }
                serviceHost = new ServiceHost(typeof(SPELWebAgent), new Uri[] { new Uri(GetBaseAddress()) });
                serviceHost.Closing += new EventHandler(serviceHost_Closing);
                serviceHost.Open();
            }
            catch (Exception ex)
            {
               // The exception is traced, the host is aborted and the queue closed, and the start
               // then fails.
               Trace.Write(ex.ToString());
               if (serviceHost != null)
               {
                   serviceHost.Abort();
                   serviceHost = null;
               }
               SpelServicesInf.RequestResponseQueue.Close();
               throw;
            }
        }
        void serviceHost_Closing(object sender, EventArgs e)
        {
            Trace.WriteLine("Service Host: closing");
        }

        protected override void OnStop()
        {
            Trace.WriteLine("WindowsService: OnStop");
            try
            {
                // The queue closes before the host, and an exception here skips the host close,
                // though base.OnStop still runs.
                SpelServicesInf.RequestResponseQueue.Close();
                if (serviceHost != null)
                {
                    serviceHost.Close();
                    serviceHost = null;
                    
                }
            }
            catch (Exception ex)
            {
               Trace.WriteLine(ex.ToString());
            }
            finally
            {
                base.OnStop();
            }
        }

        private string GetBaseAddress()
        {
            string port = defaultPort;
            try
            {
                 string configuredPort = ConfigurationManager.AppSettings["ServicePort"];
                 if (!string.IsNullOrEmpty(configuredPort))
                 {
                     port = configuredPort;
                 }
                 else
                 {
                     Trace.WriteLine("Could not find ServicePort in config file,using default port:" + port);
                 }
            }
            catch (Exception)
            {
                Trace.WriteLine("Could not find ServicePort in config file,using default port:" + port);
            }
            string url = string.Format("http://{0}:{1}/spelwebagent", System.Environment.MachineName, port);
            return url;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ServiceName = "SpelDocService";
        }
    }
}
