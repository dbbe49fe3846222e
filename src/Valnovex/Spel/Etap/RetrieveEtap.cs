/*
 * Drives one import of an ETAP export file. The ExportedFileName setter checks the chosen file's
 * project name and mapping version. Worker objects then build create/update tasks and delete
 * tasks, and save them, all sharing one TasksCollection. SaveXml copies the file into the history
 * folder. Each Begin method starts a worker over the collection held at that moment. The matching
 * Build method does the same and then joins the thread, and the End method asks a live worker to
 * stop. SaveXml reads the delete worker's IsFullPublish flag, so a delete build must have run
 * first.
 */
using System;
using SpelUtilities.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.Tasks;
using Valnovex.Spel.Threads;
using Valnovex.Spel.PlantSettings;

using System.IO;
using SpelUtilities;

namespace Valnovex.Spel.Etap
{
    /// <summary>
    /// Owns the task collection and its read-only view, and keeps the latest worker of each kind so
    /// the End methods can stop it.
    /// </summary>
    public class RetrieveEtap : IDisposable
    {
        #region Dispose
        // Track whether Dispose has been called.
        protected bool disposed = false;
        /// <summary>
        /// Appended to the ObjectDisposedException message by CheckIfDisposed.
        /// </summary>
        private string m_sDisposeInfo = string.Empty;

        /// <summary>
        /// Indicate whether Dispose has been called
        /// for the current instance of the Object.
        /// </summary>
      
        public bool Disposed
        {
            get
            {
                return disposed;
            }
        }
        /// <summary>
      
        /// Returns a string containing information describing
        /// the enviroment when Dispose has been called.
        /// </summary>
      
        public string DisposeInfo
        {
            get
            {
                return m_sDisposeInfo;
            }
        }

        /// <summary>
      
        /// Check if Object was diposed of and throw an
        /// ObjectDisposedException if it was.
        /// </summary>
        protected void CheckIfDisposed()
        {
            // Disposed reports the disposed flag, which is set at the end of Dispose(bool).
            if (Disposed)
            {
                String strMessage =
                    "Cannot access a disposed object." + Environment.NewLine +
                    m_sDisposeInfo;
                // The object name passed is the class name, so the exception message identifies
                // RetrieveEtap.
                throw new ObjectDisposedException("RetrieveEtap", strMessage);
            }
        }

        /// <summary>
      
        /// Method to implement IDisposable interface.
        /// This code will be used when the user explicitly calls
        /// Dispose to release both unmanaged and managed resources
        /// used by this object.
        /// </summary>
        void IDisposable.Dispose()
        {
            
            // Dispose of managed and unmanaged resources
            Dispose();
        }
      
        /// <summary>
      
        /// Method to implement IDisposable interface.
        /// This code will be used when the user explicitly calls
        /// Dispose to release both unmanaged and managed resources
        /// used by this object.
        /// </summary>
        public void Dispose()
        {
            

            // Dispose of managed and unmanaged resources
            Dispose(true);

            // Tell the GC not to put this object in its finalize queue, now that
            // you have disposed of it.
            GC.SuppressFinalize(this);

           
        }
        /// <summary>
      
        /// Destructor will be surpressed if user calls Dispose.
        /// </summary>
        ~RetrieveEtap() 
        {
            // Call our helper method.
            // Specifying "false" signifies that we want the values of
            // the object's members to be retained for the finalize process.
            Dispose(false);
        }
      
        /// <summary>
      
        /// Implements the Dispose pattern
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Do nothing if the class has already been disposed of
            if(!disposed)
            {
                // clear links so all items connected get killed
                if(m_colTasks !=null)
                    m_colTasks.Clear();

                // If this Dispose method was actually called
                // by a user then the class is still completely valid and
                // can properly dispose of all objects it references
                if (disposing)
                {
                    // release managed resources aggregated in this class
                    if(!object.ReferenceEquals(m_colTasks, null))
                        m_colTasks.Dispose();
                                
                    // The read-only view is disposed only on an explicit Dispose, and its
                    // reference is not cleared afterwards.
                    if(!object.ReferenceEquals(m_colReadOnly, null))                    
                        m_colReadOnly.Dispose();
                }

                // from the NGen reports...the BCL is now smart 
                // so we need to set the collections to null after we have cleared the contents.
                m_colTasks = null;
            }

            // Set even on the finalizer path, so a second Dispose call skips all cleanup.
            disposed = true;
        }
        #endregion
        #region Public vars
        /// <summary>
        /// Returns the live read-write collection the workers fill, not the read-only view, and
        /// null after Dispose.
        /// </summary>
        public TasksCollection CreatedTasks
        {
            get { return m_colTasks; }
        }
        #endregion Public vars

        #region private vars
        
        /// <summary>
        /// Latest workers started by the Begin methods; each Begin call replaces the previous
        /// reference.
        /// </summary>
        private InsertNewTasks m_objInsertNewTasks;
        private DeleteTasks m_objDeleteTasksThread;
        private SaveTasks m_objSaveTasks;
        private TasksCollection m_colTasks;
        private ReadOnlyTasksCollection m_colReadOnly;
        /// <summary>
        /// Path of the imported file; set only through ExportedFileName, which validates the file.
        /// </summary>
        private string m_sExportedFileName = "";
        private string m_sEtapXmlsHistoryFolder = "";
        #endregion private vars

        #region Contructor
        /// <summary>
        /// Creates the history folder if needed and starts with an empty task collection.
        /// </summary>
        public RetrieveEtap()
        {
            EtapXmlsHistoryFolder = GetXMLStorageFolder();
            ClearTasks();
          

        }

        
        
        
        /// <summary>
        /// Disposes the current collection and creates a new one with a read-only view over it.
        /// Only workers started after this call see the new collection, because each Begin method
        /// reads m_colTasks when it runs.
        /// </summary>
        public void ClearTasks()
        {
            if (object.ReferenceEquals(m_colTasks, null)==false)
                m_colTasks.Dispose();

            m_colTasks = new TasksCollection();//read write collection
            m_colReadOnly = new ReadOnlyTasksCollection(m_colTasks);
        }
        #endregion Contructor
        #region Methods
        #region Async Methods

       /// <summary>
       /// Starts a background worker that adds create and update tasks to the current collection,
       /// and returns it so the caller can track it.
       /// </summary>
       public InsertNewTasks BeginBuildCreateAndUpdateTasks(ThreadCompletedEventHandler eThreadCompletedHandler, int iMaxThreads)
        {
            m_objInsertNewTasks = new InsertNewTasks(m_colTasks);
            m_objInsertNewTasks.SetMaxThreads(iMaxThreads);

            // AsyncOperationManager.CreateOperation captures the calling thread's synchronization
            // context, so starting this from the UI thread lets the worker report back to that
            // thread.
            m_objInsertNewTasks.ApplicationModelAsyncOp = System.ComponentModel.AsyncOperationManager.CreateOperation("NewTasks");
            // Name Thread
            m_objInsertNewTasks.WrappedThread.Name = "InsertNewTasks";

            
            if (!object.ReferenceEquals(eThreadCompletedHandler, null))
            {//an event handler execution must be last, do not add any tasks after this block
                // The handler is attached before the thread starts, so the completion event cannot
                // fire before anyone listens.
                m_objInsertNewTasks.ThreadCompleted += eThreadCompletedHandler;
            }
            m_objInsertNewTasks.WrappedThread.Start();
            return m_objInsertNewTasks;

        }

        /// <summary>
        /// Synchronous form: the same worker with no completion handler, blocking until its thread
        /// ends.
        /// </summary>
        public void BuildCreateAndUpdateTasks(int iMaxThreads)
        {
            BeginBuildCreateAndUpdateTasks(null, iMaxThreads);

            m_objInsertNewTasks.WrappedThread.Join();//wait for thread to finish
        }

       
        /// <summary>
        /// Only asks a running worker to stop; it does not wait for the thread to finish.
        /// </summary>
        public void EndBuildCreateAndUpdateTasks()
        {
            if (object.ReferenceEquals(m_objInsertNewTasks, null))
                return;

            if ( m_objInsertNewTasks.WrappedThread.IsAlive)
                m_objInsertNewTasks.RequestStop();

        }



        /// <summary>
        /// Starts a worker that adds delete tasks to the current collection. The worker also
        /// receives the history folder, and SaveXml later reads its IsFullPublish flag.
        /// </summary>
        public DeleteTasks BeginBuildDeleteTasks(ThreadCompletedEventHandler eThreadCompletedHandler)
        {
            m_objDeleteTasksThread = new DeleteTasks(m_colTasks, EtapXmlsHistoryFolder);

            m_objDeleteTasksThread.ApplicationModelAsyncOp = System.ComponentModel.AsyncOperationManager.CreateOperation("DeleteTasks");
            // Name Thread
            m_objDeleteTasksThread.WrappedThread.Name = "DeleteTasks";


            if (!object.ReferenceEquals(eThreadCompletedHandler, null))
            {//an event handler execution must be last, do not add any tasks after this block
                m_objDeleteTasksThread.ThreadCompleted += eThreadCompletedHandler;
            }
            m_objDeleteTasksThread.WrappedThread.Start();
            return m_objDeleteTasksThread;
        }

        /// <summary>
        /// Blocks until the delete worker ends; this is the usual way to run it before SaveXml.
        /// </summary>
        public void BuildDeleteTasks()
        {
            BeginBuildDeleteTasks(null);
            m_objDeleteTasksThread.WrappedThread.Join();

        }
        public void EndBuildDeleteTasks()
        {
            // The null check lets this be called before any delete build has started.
            if (object.ReferenceEquals(m_objDeleteTasksThread, null))
                return;

            if (m_objDeleteTasksThread.WrappedThread.IsAlive)
                m_objDeleteTasksThread.RequestStop();
        }

        /// <summary>
        /// Starts a worker that saves the collected tasks through the application manager. Unlike
        /// the other workers it gets no AsyncOperation and no thread name.
        /// </summary>
        public SaveTasks BeginSaveTasks(ThreadCompletedEventHandler eThreadCompletedHandler)
        {
            // CreatedTasks returns the same m_colTasks that the build workers filled.
            m_objSaveTasks = new SaveTasks(CreatedTasks, Valnovex.Spel.ApplicationManager.Factory.GetAppMgr());
            
            if (!object.ReferenceEquals(eThreadCompletedHandler, null))
            {
                m_objSaveTasks.ThreadCompleted += eThreadCompletedHandler;
            }
            m_objSaveTasks.WrappedThread.Start();
            return m_objSaveTasks;
        }
       public void EndSaveTasks()
        {
            if (object.ReferenceEquals(m_objSaveTasks, null))
                return;

            if (m_objSaveTasks.WrappedThread.IsAlive)
                m_objSaveTasks.RequestStop();
        }

        #endregion Async Methods

       /// <summary>
       /// Returns the "Etap" subfolder of the RetrieveEtapStorageFolder option, creating it if
       /// missing. A setting of "Root\" or "Root" both give "Root\Etap".
       /// </summary>
       private string GetXMLStorageFolder()
        {
            string sFilePath;

            string sFolder = Valnovex.Spel.PlantSettings.PlantSetting.GetOptionSettings(OptionSettings.RetrieveEtapStorageFolder);

            if (sFolder.EndsWith(@"\"))
                sFilePath = sFolder +"Etap";
            else
                sFilePath = sFolder + @"\Etap";



            if (!Directory.Exists(sFilePath))
                Directory.CreateDirectory(sFilePath);

            return sFilePath;
        }

        /// <summary>
        /// Archives the imported file only after a full publish. Any failure, including a missing
        /// delete worker, is shown to the user in a message box instead of being thrown.
        /// </summary>
        public void SaveXml()
        {
            try
            {

                if (!m_objDeleteTasksThread.IsFullPublish)
                    return;


                if(System.IO.File.Exists(ExportedFileName))
                {//save exported file
                    // The history folder is resolved again here, so the copy lands in the folder
                    // the current setting names.
                    string sFileName = General.GenerateXMLFileName(GetXMLStorageFolder());
                    System.IO.File.Copy(ExportedFileName, sFileName);
                    
                }
                    
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, SpelUtilities.Resource.GetResource(ResourcesCompNames.ETAPNET).GetString(ETAPNETKeys.ERROR2_2));
            }
        }
        /// <summary>
        /// Setting a path loads and checks the file, and any failed check throws. The path is
        /// stored before the checks, so it stays set even when a check throws. An empty string
        /// clears the path and skips all checks.
        /// </summary>
        public string ExportedFileName
        {
            get
            {
                return m_sExportedFileName;
            }
            set
            {
                m_sExportedFileName = value;

                if (m_sExportedFileName.Length == 0)
                    return;

                if (!System.IO.File.Exists(value))
                    throw new FileNotFoundException();

                XmlDocument oXmlDoc = new XmlDocument();
                oXmlDoc.Load (m_sExportedFileName);

                // ValidateProjectName returns true when the name does not match, so a true result
                // is the error case.
                if (ValidateProjectName(oXmlDoc))
                    throw new ArgumentException(
                        Resource.GetResource(ResourcesCompNames.ETAPNET).GetString(ETAPNETKeys.ERROR2_3));

                // The shared imported document is set after the project check but before the
                // version check, so a version mismatch still leaves it loaded.
                General.ImportedXml = new XPathDocument(m_sExportedFileName);

                string sVersion = MapEtapAttributes.GetMappingVersion();

                // The file's version is read from MappingVersion, or from MapVersion when
                // MappingVersion is absent.
                XmlNode versionAttribute =
                    oXmlDoc.SelectSingleNode("PDE").Attributes["MappingVersion"];

                if (object.ReferenceEquals(versionAttribute, null))
                    versionAttribute =
                        oXmlDoc.SelectSingleNode("PDE").Attributes["MapVersion"];

                // A file with no version attribute is accepted only when the mapping file's
                // version is also empty. Otherwise the two values must match exactly; for example
                // "2" against "2" passes and "2" against "3" throws.
                if (object.ReferenceEquals(versionAttribute, null))
                {
                    if (!String.IsNullOrEmpty(sVersion))
                        throw new InvalidMappingVersionException();
                }
                else
                {
                    if (sVersion != versionAttribute.Value)
                        throw new InvalidMappingVersionException();
                }                
            }
        }

        /// <summary>
        /// Returns true when the file does not belong to the current project. That happens when the
        /// current project name is empty, the PDE node or its ProjectName is missing or empty, or
        /// the names differ ignoring case.
        /// </summary>
        private static bool ValidateProjectName(XmlDocument objImportedXML)
        {
            string sCurrentProjectName = PlantSetting.GetOptionSettings(
                OptionSettings.RetrieveEtapProjectName);

            bool bNameInvalid = false;
            string sImportedProjectName = String.Empty;
            string sImportedProjectGUID = String.Empty;
            string sProjectGUID = String.Empty;

            if (string.IsNullOrEmpty(sCurrentProjectName))
                bNameInvalid = true;
            else
            {
                XmlNode pdeNode = objImportedXML.SelectSingleNode("//PDE");

                if (object.ReferenceEquals(pdeNode, null))
                    bNameInvalid = true;
                else
                {
                    XmlNode projectNAmeNode = pdeNode.Attributes.GetNamedItem("ProjectName");
                    if (object.ReferenceEquals(projectNAmeNode, null))
                        bNameInvalid = true;
                    else
                    {
                        sImportedProjectName = projectNAmeNode.Value;
                        if (string.IsNullOrEmpty(sImportedProjectName)) 
                            bNameInvalid = true;
                        else
                        {
                            // A matching name is the only case that goes on to the GUID step.
                            bNameInvalid = !sCurrentProjectName.Equals(sImportedProjectName, StringComparison.OrdinalIgnoreCase);

                            if (!bNameInvalid)
                            {
                                // When the file carries a ProjectGUID that differs from the stored
                                // one, the stored setting is overwritten with the file's value;
                                // the GUID never causes a rejection.
                                XmlNode nodeProjectGUID = pdeNode.Attributes.GetNamedItem("ProjectGUID");
                                if (!object.ReferenceEquals(nodeProjectGUID, null))
                                {
                                    sImportedProjectGUID = nodeProjectGUID.Value;
                                    sProjectGUID = PlantSetting.GetOptionSettings(OptionSettings.RetrieveEtapProjectGUID);
                                    if (!sImportedProjectGUID.Equals(sProjectGUID))
                                        PlantSetting.SetOptionSettings(sImportedProjectGUID, OptionSettings.RetrieveEtapProjectGUID);
                                }
                            }
                        }
                    }
                }
                    
            }
            return bNameInvalid;
        }

        /// <summary>
        /// Defaults to the folder from GetXMLStorageFolder and is passed to each new delete worker.
        /// </summary>
        public string EtapXmlsHistoryFolder
        {
            get
            {
                return m_sEtapXmlsHistoryFolder;
            }
            set
            {
                m_sEtapXmlsHistoryFolder = value;
            }
        }

        /// <summary>
        /// Purpose here is to only show tasks that are being executed
        /// Should NOT receive events from MAIN THREAD
        /// </summary>
        public void ShowTree()
        {
            // The form is shown modally, so this call blocks until the user closes the tree.
            frmTasksTree objFrmTree = new frmTasksTree();
            objFrmTree.FillTasks(CreatedTasks);
            objFrmTree.ShowDialog();
            objFrmTree.Dispose();
        }

        #endregion Methods

    }
}
