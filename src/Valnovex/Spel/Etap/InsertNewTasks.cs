/*
 * Converts the imported network XML into publishing tasks in two phases. First, worker threads
 * pull component nodes one at a time from a shared, locked XPath iterator and build item tasks
 * into the shared collection m_colTasks. Then this thread post-processes that collection in a
 * fixed order: relate tasks from connections, placeholder-bus removal, GUID attribute
 * deactivation, unrelate tasks, detection of relations already in the database, circuit IDs,
 * removal of the existing relations, and finally dependency cleanup for tasks that will not be
 * saved. Three of those steps are marshalled to the application-model thread, and Run blocks on an
 * AutoResetEvent until the handler signals it. Progress is reported as attributes processed out of
 * a total counted before the workers start, and every failure leaves Run wrapped as a general
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

using Valnovex.Spel.Threads;
using Valnovex.Spel.Exceptions;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.Tasks;
using SpelUtilities;
using SpelUtilities.Collections;
using Valnovex.Spel.BO.Common;
using System.Xml.XPath;
using System.Xml;
using Valnovex.Spel.SpelItems;


namespace Valnovex.Spel.Etap
{
    /// <summary>
    /// Thread manager whose Run drives the whole conversion; the trace-listener implementation at
    /// the end is an empty hook, so trace events are ignored.
    /// </summary>
    public class InsertNewTasks : ThreadsManager, ITraceListener
    {
        #region members
        /// <summary>
        /// Passed to the base constructor and used as the default worker count; SetMaxThreads
        /// changes only the worker count, not this base argument.
        /// </summary>
        private const int MAX_THREADS = 5;
        private int m_iMaxThreads = MAX_THREADS;
        /// <summary>
        /// Created on first use by the BO property and reused by every later database lookup in
        /// this class.
        /// </summary>
        IBOCommon _BO = null;

        private IBOCommon BO
        {
            get
            {
                if (object.ReferenceEquals(_BO, null))
                {
                    _BO = Valnovex.Spel.ApplicationManager.Factory.GetBOCommon();
                }
                return _BO;
            }
        }

        /// <summary>
        /// Supplied by the constructor and filled in place: workers add item tasks, and the
        /// post-processing steps add and remove relate and unrelate tasks. CreatedTasks exposes
        /// this same instance.
        /// </summary>
        private TasksCollection m_colTasks = null;

        //Progress members
        private int m_iTotal = 0;
        /// <summary>
        /// Incremented atomically from worker progress events; m_iTotal is computed once by
        /// CalculateTotalAttributes before any worker starts.
        /// </summary>
        private int m_iCurrent = 0;
        /// <summary>
        /// Stays null until FindExistingRelations runs; FindCircuits and RemoveExistingRelations
        /// both read it, so they must run after that step.
        /// </summary>
        private TasksCollection m_colExistingRelations = null;

        //Create task members
        private XPathNodeIterator m_objIter = null;

        #endregion

        #region private helper functions

        /// <summary>
        /// Subscribed in Run and unsubscribed in its finally block; it takes no action when a
        /// worker starts a new task.
        /// </summary>
        void CreateTaskThread_StartNewTask(object sender, StartNewTaskEventArgs e)
        {
        }

        /// <summary>
        /// update process that 1 more attribute passed to the task
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void InsertNewTasks_WorkerProgressBy(object sender, ProgressByEventArgs e)
        {
            // Interlocked is needed because several workers raise this event concurrently. For
            // example, with a total of 200, reports of 3 and 5 from two workers bring the count to
            // 8 whatever the order.
            Interlocked.Add(ref m_iCurrent, e.By);

            // Reads m_iCurrent after the add, so two concurrent reports may each publish the
            // combined value rather than their own step.
            OnProgress(this, new ProgressEventArgs(m_iTotal, m_iCurrent, null, Duration));
        }

        /// <summary>
        /// Only affects how many worker threads Run creates, so it must be called before Run to
        /// take effect.
        /// </summary>
        public void SetMaxThreads(int iMaxThreads)
        {
            m_iMaxThreads = iMaxThreads;
        }

        /// <summary>
        /// init
        /// </summary>
        /// <param name="colTasks"></param>
        public InsertNewTasks(TasksCollection colTasks)
            : base(MAX_THREADS)
        {
            // The caller's collection is not copied; all results are written into it.
            m_colTasks = colTasks;
        }

        /// <summary>
        /// Only reachable from inside this class; it leaves m_colTasks null.
        /// </summary>
        private InsertNewTasks()
            : base(10)
        { }
        #endregion

        #region protected members

        /// <summary>
        /// Get the created tasks
        /// </summary>
        public TasksCollection CreatedTasks
        {
            // Returns the same collection passed to the constructor, now holding the tasks Run
            // produced.
            get { return m_colTasks; }
        }

        /// <summary>
        /// get next plant item to convert to task - synchronized
        /// </summary>
        /// <returns></returns>
        private XPathNavigator GetNextTask()
        {
            // The lock serialises MoveNext and Current across workers, so each component node is
            // handed out exactly once.
            lock (m_objIter)
            {
                if (m_objIter.MoveNext())
                {
                    // Returns a clone so the caller keeps its position after another worker
                    // advances the shared iterator; null is returned once all nodes are consumed.
                    return m_objIter.Current.Clone();
                }
            }
            return null;
        }
        #endregion

        #region Methods

        /// <summary>
        /// create tasks from plant items
        /// </summary>
        public override void Run()
        {
            try
            {
                try
                {
                    // The XML comes from the shared General state, so it must already be loaded
                    // before Run starts.
                    XPathDocument objDoc = General.ImportedXml;
                    XPathNavigator objRootNav = objDoc.CreateNavigator();

                    // Every child element of any COMPONENTS element becomes one plant item to
                    // convert.
                    m_objIter = objRootNav.Select("//COMPONENTS/*");

                    // Must come after m_objIter is assigned, because it counts through a clone of
                    // that iterator.
                    CalculateTotalAttributes();

                    //register to the worker events
                    CreateTaskThread.StartNewTask += CreateTaskThread_StartNewTask;
                    // Worker progress is summed into m_iCurrent and reported against m_iTotal.
                    WorkerProgressBy += InsertNewTasks_WorkerProgressBy;
                    // This handler runs the marshalled steps requested later in Run and signals
                    // their events.
                    MarshalToApplicationModelThread += InsertNewTasks_MarshalToApplicationModelThread;

                    //init the connections
                    CreateTaskThread.Initialize();
                    
                    //create small threads to run in parallel
                    for (int iCurThread = 0; iCurThread < m_iMaxThreads; iCurThread++)
                    {
                        // Every worker shares the same GetNextTask delegate and the same task
                        // collection, so the workers split the nodes between them.
                        CreateTaskThread objThread = new CreateTaskThread(new GetNextTaskDelegate(GetNextTask), m_colTasks);
                        //pass the same service to all threads, in order to avoid opening up new client service for all
                        objThread.ApplicationModelAsyncOp = ApplicationModelAsyncOp;

                        // The thread ID makes each worker's name unique.
                        objThread.WrappedThread.Name = "CreateTasks" + objThread.ThreadID;

                        AddWorkerThread(objThread);
                    }

                    // Blocks until every worker has finished, so the post-processing below sees
                    // the complete set of item tasks.
                    WaitForWorkersThreadsCompletion(0);

                    // On a stop request the post-processing is skipped; the finally block still
                    // removes the event subscription.
                    if (this.ShouldStop)
                    {
                        return;
                    }

                    //find all special tasks like relation and unrelation
                    FindRelationsTasks();

                    // Runs after relations exist, so the placeholder buses are excluded together
                    // with the relations built around them.
                    RemoveDummyBuses();

                    InactivateSP_IDProperties();

                    // The next three steps must run on the application-model thread. Each request
                    // carries its own event, and WaitOne blocks here until the handler sets that
                    // event, which keeps the steps in order.
                    AutoResetEvent objMarshalEvent1 = new AutoResetEvent(false);
                    RequestMarshalToApplicationModelThread(new MarshalingInfo("FindUnrelateTasks", objMarshalEvent1));

                    objMarshalEvent1.WaitOne();
                    objMarshalEvent1.Dispose();

                    AutoResetEvent objMarshalEvent2 = new AutoResetEvent(false);
                    // Fills m_colExistingRelations, which FindCircuits and RemoveExistingRelations
                    // read.
                    RequestMarshalToApplicationModelThread(new MarshalingInfo("FindExistingRelations", objMarshalEvent2));
                    objMarshalEvent2.WaitOne();
                    objMarshalEvent2.Dispose();
                    

                    // Runs before the existing relations are removed, because it skips relate
                    // tasks listed in m_colExistingRelations; moving it before
                    // FindExistingRelations would dereference a null collection.
                    FindCircuits();
                     
                    AutoResetEvent objMarshalEvent3 = new AutoResetEvent(false);
                    // Removes the relate tasks already present in the database from m_colTasks.
                    RequestMarshalToApplicationModelThread(new MarshalingInfo("RemoveExistingRelations", objMarshalEvent3));
                    objMarshalEvent3.WaitOne();
                    objMarshalEvent3.Dispose();

                    // Runs last so it sees the final collection after every addition and removal.
                    RemoveUneededDependencies();
                }
                catch (SPELBaseException e)
                {
                    // Custom exceptions are rewrapped as general exceptions; an empty message is
                    // replaced by a localized resource text.
                    SPELBaseException objBaseException;

                    if (string.IsNullOrEmpty(e.Message))
                    {
                        objBaseException = new SPELGeneralException(Resource.GetResource(ResourcesCompNames.SpelBo).GetString(1138), e);
                    }
                    else
                    {
                        objBaseException = new SPELGeneralException(e);
                    }

                    throw  objBaseException;
                }
                catch (Exception e)
                {
                    // Any other exception keeps its message and becomes the inner exception of a
                    // general one.
                    throw new SPELGeneralException(e.Message, e);
                }

            }
            finally
            {
                // The static StartNewTask subscription is removed whether Run completes, stops
                // early or throws.
                CreateTaskThread.StartNewTask -= CreateTaskThread_StartNewTask;
            }
        }

        /// <summary>
        /// InActivate SP_ID property for all created Junction Boxs -job no. 26038
        /// </summary>
        private void InactivateSP_IDProperties()
        {
            // Only plant-item tasks that carry a GUID_SPEL attribute are changed; that attribute
            // is deactivated, and every other task is left untouched.
            foreach (Task objTask in m_colTasks)
            {
                if (objTask.TaskType != TaskType.Relate)
                {
                    TaskAttribute objAttribute = null;
                    if (objTask.TaskAttributes.TryGetValue("GUID_SPEL", out objAttribute))
                    {
                        objAttribute.IsActive = false;                        
                    }
                }
            }

        }
        // Job 28011 - To check few conditions for tasks to be saved
        private void CheckIfToSave()
        {
            // Any one of these predicates matching marks a plant-item task as not to be saved.
            var items = new List<Predicate<Task>>();
            items.Add((task) =>
            {
                return task.ItemType.Equals("Junctionbox", StringComparison.InvariantCultureIgnoreCase);
            });
            items.Add((task) =>
            {
                return task.TaskAttributes.Count == 0;
            });
            items.Add((task) =>
            {
                // Catches a task whose only attribute is SP_ID, compared case-insensitively.
                return task.TaskAttributes.Count == 1 && task.TaskAttributes[0].PropertyName.Equals("SP_ID", StringComparison.InvariantCultureIgnoreCase);
            });
            foreach (Task objTask in m_colTasks)
            {
                if (objTask.TaskType != TaskType.Relate)
                {
                    // Any stops at the first matching predicate. A plant item that matches none
                    // keeps its current ShouldBeSaved value.
                    bool isFound = items.Any((predicate) => { return predicate(objTask); });
                    if (isFound)
                    {
                        objTask.ShouldBeSaved = false;
                    }
                }
                else
                {
                    // Every non-plant-item task, such as a relate task, is always marked to be
                    // saved.
                    objTask.ShouldBeSaved = true;
                }
            }
        }
        /// <summary>
        /// Private method used to find the realtion tasks by SOurce ID- Job 28289
        /// </summary>
        private void FindRelationTasksBySourceID()
        {
            // New relate tasks are gathered here and merged after the loop, because adding to
            // m_colTasks while it is being enumerated would break the foreach.
            TasksCollection objExistingRelations = new TasksCollection();
            XPathDocument objDoc = General.ImportedXml;
            XPathNavigator objRootNav = objDoc.CreateNavigator();
            String objItemType = "";
            String objUid = "";
            String objStringInside = "";
            String vUid = "";

            try
            {
                foreach (Task objTask in m_colTasks)
                {
                    // Unrelate tasks have no source element to match, so they are skipped.
                    if (objTask.TaskType == TaskType.Relate)
                    {
                        continue;
                    }

                    objItemType = objTask.SourceItemType;
                    objUid = objTask.SourceUID.ToString();
                    String sPath = "";
                    // Tries the upper-case element name first and falls back to the name as given
                    // when nothing matches; for example, item type Bus is searched first as //BUS.
                    sPath = "//" + objItemType.ToUpper();
                    XPathNodeIterator objNodes = objRootNav.Select(sPath);
                    if (objNodes.Count == 0)
                    {
                        sPath = "//" + objItemType;
                        objNodes = objRootNav.Select(sPath);
                    }

                    while (objNodes.MoveNext())
                    {
                        XPathNavigator objCurrentNode = objNodes.Current;
                        // The element is matched to the task by comparing its OtiGUID with the
                        // task's SourceUID string.
                        if (objCurrentNode.GetAttribute("OtiGUID", "") == objUid)
                        {
                            //Connection here
                            String objConnectionsGUID = "";
                            // OtiSourceGUID holds a comma-separated list of the GUIDs this element
                            // connects to; each pass of the loop below takes one entry off the
                            // front.
                            objConnectionsGUID = objCurrentNode.GetAttribute("OtiSourceGUID", "");

                            while (objConnectionsGUID != "")
                            {
                                if (objConnectionsGUID.Contains(","))
                                {
                                    // For example, "A,B" yields A with "B" left over, and the next
                                    // pass yields B and empties the string, which ends the loop.
                                    vUid = objConnectionsGUID.Substring(0, objConnectionsGUID.IndexOf(","));
                                    if (objConnectionsGUID.IndexOf(",") == objConnectionsGUID.Length)
                                    {
                                        objConnectionsGUID = "";
                                    }
                                    else
                                    {
                                        objConnectionsGUID = objConnectionsGUID.Substring(objConnectionsGUID.IndexOf(",") + 1);
                                    }
                                }
                                else
                                {
                                    vUid = objConnectionsGUID;
                                    objConnectionsGUID = "";
                                }

                                // A GUID that refers back to the element itself is skipped, and
                                // the loop moves on to the next listed GUID.
                                if (vUid == objUid)
                                {
                                    continue;
                                }

                                // Linear scan for the task whose SourceUID equals the listed GUID;
                                // only the first match is used, because of the break below.
                                foreach (Task pTask in m_colTasks)
                                {
                                    if (pTask.SourceUID.ToString() != vUid)
                                    {
                                        continue;
                                    }

                                    EtapTask vTask = (EtapTask)pTask;
                                    EtapTask etapTask = (EtapTask)objTask;
                                    // The connection is recorded on both tasks so either end can
                                    // find the other later.
                                    etapTask.Connections.Add(vTask);
                                    vTask.Connections.Add(etapTask);

                                    // For a three-winding transformer linked to a bus, the leg
                                    // number comes from the bus element; every other pair uses
                                    // "0".
                                    if (vTask.SourceItemType == "XFORM3W" && etapTask.SourceItemType == "BUS")
                                    {
                                        objStringInside = GetBusTransformerRelation(etapTask.SourceUID.ToString(), vTask.SourceUID.ToString());
                                    }
                                    else
                                    {
                                        objStringInside = "0";
                                    }

                                    // The leg or "0" is passed where the CONNECT-based method
                                    // passes the pin number.
                                    EtapTask objRelation = etapTask.CreateRelation(vTask, objStringInside);
                                    //All this code is just for populating the Circuit Id just like what we are doing for unrelate tasks 
                                    if (objRelation != null && etapTask.OriginalPlantItem.GetItemTypeName() == "Junctionbox")
                                    {
                                        TaskAttribute objTaskAttribute = etapTask.TaskAttributes.FindByPropertyName("SP_CircuitID");
                                        if (objTaskAttribute != null)
                                        {
                                            objRelation.TaskAttributes.Add("SP_CircuitID", new TaskAttribute(objRelation, "", true, "", objTaskAttribute.NewValue, "SP_CircuitID"));
                                        }
                                    }
                                    if (objRelation != null && vTask.OriginalPlantItem.GetItemTypeName() == "Junctionbox")
                                    {
                                        TaskAttribute objTaskAttribute1 = vTask.TaskAttributes.FindByPropertyName("SP_CircuitID");
                                        if (objTaskAttribute1 != null)
                                        {
                                            objRelation.TaskAttributes.Add("SP_CircuitID", new TaskAttribute(objRelation, "", true, "", objTaskAttribute1.NewValue, "SP_CircuitID"));
                                        }
                                    }
                                    if (object.ReferenceEquals(objRelation, null))
                                    {
                                        break;
                                    }

                                    // Relations are keyed by their own SourceUID.
                                    objExistingRelations.Add(objRelation.SourceUID, objRelation);
                                    break;
                                }
                            }

                            // Only the first element whose OtiGUID matches is processed for this
                            // task.
                            break;
                        }
                    }
                }
                // The merge sits inside the try, so a failure earlier in the loop adds none of the
                // relations collected so far.
                m_colTasks.AddCollection(objExistingRelations);
                objExistingRelations.Dispose();
            }
            catch (Exception e)
            {
                // Failures are reported through the exception event instead of being thrown, so
                // Run goes on to its next step.
                OnExceptionOccured(this, new ExceptionOccuredEventArgs(new SPELGeneralException(e.Message, e), this));
            }
        }

        /// <summary>
        /// Looks up the BUS element with both GUIDs and returns its XfmrLeg. For example, a bus
        /// with OtiGUID g1, OtiSourceGUID t1 and XfmrLeg "2" yields "2"; when no element matches or
        /// the leg is empty, "0" is returned.
        /// </summary>
        private string GetBusTransformerRelation(string sGuid, string sSourceGuid)
        {
            string sLegnumber = "0"; // should not be problematic and can be hardcoded here.
            XPathDocument objDoc = General.ImportedXml;
            XPathNavigator objRootNav = objDoc.CreateNavigator();
            String sPath = "";
            sPath = "//BUS";
            // Both GUIDs are written straight into the XPath predicates, and this query replaces
            // the plain //BUS path set just above.
            String sBuspath = "//BUS[@OtiGUID='" + sGuid + "'][@OtiSourceGUID='" + sSourceGuid + "']";
            sPath = sBuspath;
            XPathNodeIterator objNodes = objRootNav.Select(sPath);

            while (objNodes.MoveNext())
            {
                XPathNavigator objCurrentNode = objNodes.Current;
                // Rechecks the same two attributes the predicates already filter on, then takes
                // the first match.
                if (objCurrentNode.GetAttribute("OtiGUID", "") == sGuid &&
                    objCurrentNode.GetAttribute("OtiSourceGUID", "") == sSourceGuid)
                {
                    sLegnumber = objCurrentNode.GetAttribute("XfmrLeg", "");
                    if (sLegnumber == "")
                    {
                        sLegnumber = "0";
                        break;
                    }
                    break;
                }
            }
            return sLegnumber;
        }
        /// <summary>
        /// find all connection objects and create complementary tasks
        /// </summary>
        private void FindRelationsTasks()
        {
            TasksCollection objExistingRelations = new TasksCollection();
            bool isBySourceID = false;
            // When the configured connection method is by source ID, connections are read from
            // OtiSourceGUID lists instead of CONNECT elements.
            isBySourceID = General.GetConnectionMethod();
            //Job No 28289 was the actual job when bySource IF Conditio was added
            if (isBySourceID == true)
            {
                FindRelationTasksBySourceID();
                return;
            }

            XPathDocument objDoc = General.ImportedXml;
            XPathNavigator objRootNav = objDoc.CreateNavigator();

            // Each CONNECT element links two components through FromIID and ToIID and carries
            // FlowDirection and pin attributes.
            String sPath = "//CONNECT";
            XPathNodeIterator objNodes = objRootNav.Select(sPath);
            while (objNodes.MoveNext())
            {
                XPathNavigator objCurrentNode = objNodes.Current;

                string sFlowDir = objCurrentNode.GetAttribute("FlowDirection", "");
                EtapTask objCurrentTask = null;
                EtapTask objConnectedTask = null;
                string sPinToNumber = "";

                // FlowDirection "1" makes the To end the current task and takes the pin from
                // FromPin. For example, FromIID=a, ToIID=b, FromPin=2 gives current b, connected a
                // and pin "2". Any other value uses the From end as current and takes ToPin.
                if (sFlowDir.Equals("1"))
                {
                    objCurrentTask = (EtapTask)m_colTasks.FindBySourceIID(objCurrentNode.GetAttribute("ToIID", ""));
                    objConnectedTask = (EtapTask)m_colTasks.FindBySourceIID(objCurrentNode.GetAttribute("FromIID", ""));
                    sPinToNumber = objCurrentNode.GetAttribute("FromPin", "");
                }
                else
                {
                    objCurrentTask = (EtapTask)m_colTasks.FindBySourceIID(objCurrentNode.GetAttribute("FromIID", ""));
                    objConnectedTask = (EtapTask)m_colTasks.FindBySourceIID(objCurrentNode.GetAttribute("ToIID", ""));
                    sPinToNumber = objCurrentNode.GetAttribute("ToPin", "");
                }

                // A connection whose end has no task in the collection is ignored entirely.
                if (objCurrentTask != null && objConnectedTask != null)
                {
                    objCurrentTask.Connections.Add(objConnectedTask);
                    objConnectedTask.Connections.Add(objCurrentTask);

                    // FlowDirection "0" records the connection only; any other value, including an
                    // empty one, also creates a relate task.
                    if (sFlowDir.Equals("0"))
                    {
                        continue;
                    }

                    //attach relation attribute to the task
                    EtapTask objRelation = objCurrentTask.CreateRelation(objConnectedTask, sPinToNumber);
                    //All this code is just for populating the Circuit Id just like what we are doing for unrelate tasks 
                    if (objRelation != null && objCurrentTask.OriginalPlantItem.GetItemTypeName() == "Junctionbox")
                    {
                        TaskAttribute objTaskAttribute = objCurrentTask.TaskAttributes.FindByPropertyName("SP_CircuitID");
                        if (objTaskAttribute != null)
                        {
                            objRelation.TaskAttributes.Add("SP_CircuitID", new TaskAttribute(objRelation, "", true, "", objTaskAttribute.NewValue, "SP_CircuitID"));
                        }
                    }
                    if (objRelation != null && objConnectedTask.OriginalPlantItem.GetItemTypeName() == "Junctionbox")
                    {
                        TaskAttribute objTaskAttribute1 = objConnectedTask.TaskAttributes.FindByPropertyName("SP_CircuitID");
                        if (objTaskAttribute1 != null)
                        {
                            objRelation.TaskAttributes.Add("SP_CircuitID", new TaskAttribute(objRelation, "", true, "", objTaskAttribute1.NewValue, "SP_CircuitID"));
                        }
                    }

                    if (!object.ReferenceEquals(objRelation, null))
                    {
                        // Keyed by the relation's SourceUID, and merged into m_colTasks after the
                        // loop so the collection is not changed while it is read.
                        objExistingRelations.Add(objRelation.SourceUID, objRelation);
                    }
                }
            }

            m_colTasks.AddCollection(objExistingRelations);
            objExistingRelations.Dispose();
        }

        private void FindCircuits()
        {
            /*
             find the circuits tasks and attach them to objects that are not 
             related to any task, so they can have SP_Ids as real items types

             do it only for circuits that connected to a bus
             */

            foreach (EtapTask objBusTask in m_colTasks)
            {
                // Only plant-item tasks whose ItemType is exactly "Bus" are processed; this
                // comparison is case-sensitive.
                if (objBusTask.TaskType == TaskType.Relate || objBusTask.ItemType != "Bus")
                {
                    continue;
                }

                // Downstream side first: for each child, the relate task is looked up under a key
                // made from the child's SourceUID followed by the bus's SourceUID.
                TasksCollection objChildrenTasks = objBusTask.PowerFlowChildren;

                foreach (EtapTask objChildTask in objChildrenTasks)
                {
                    Task objExistingTask; 
                    
                    // For example, child C7 and bus B1 give the key "C7B1"; if no task has that
                    // key, the child is skipped.
                    if(!m_colTasks.TryGetValue(objChildTask.SourceUID + objBusTask.SourceUID, out objExistingTask))
                    {
                        continue;
                    }

                    // Relations already in the database are left alone, which requires
                    // m_colExistingRelations to be filled beforehand.
                    if (m_colExistingRelations.ContainsKey(objExistingTask.SourceUID))
                    {
                        continue;
                    }

                    string sCircuitSPID = string.Empty;

                    // Walks downstream from the child, checking circuits against this bus's item
                    // ID.
                    FindChildCircuit(objBusTask.OriginalPlantItem.ID, objChildTask, ref sCircuitSPID);

                    //attach the circuit type attribute to the task
                    if (!string.IsNullOrEmpty(sCircuitSPID))
                    {
                        // The circuit found is attached as a CircuitID attribute; nothing is added
                        // when the walk found none.
                        objExistingTask.TaskAttributes.Add(new TaskAttribute(objExistingTask, "", true, "", sCircuitSPID, "CircuitID"));
                    }
                }

                TasksCollection objParentTasks = objBusTask.PowerFlowParents;
                foreach (EtapTask objParentTask in objParentTasks)
                {
                    Task objExistingTask;

                    // For parents the key order is reversed: the bus's SourceUID comes first, then
                    // the parent's.
                    if (!m_colTasks.TryGetValue(objBusTask.SourceUID + objParentTask.SourceUID, out objExistingTask))
                    {
                        continue;
                    }

                    if (m_colExistingRelations.ContainsKey(objExistingTask.SourceUID))
                    {
                        continue;
                    }

                   
                    string sCircuitSPID = string.Empty;

                    // The upstream walk does not check the bus ID.
                    FindParentCircuit(objParentTask, ref sCircuitSPID);

                    //attach the circuit type attribute to the task
                    if (!string.IsNullOrEmpty(sCircuitSPID))
                    {
                        objExistingTask.TaskAttributes.Add(new TaskAttribute(objExistingTask, "", true, "", sCircuitSPID, "CircuitID"));
                    }
                    
                }
            }

        }

        /// <summary>
        /// Follows only the first power-flow parent at each step and recurses until there is no
        /// parent. An internal item supplies its SP_CircuitID only while no circuit has been found;
        /// an external item supplies the SP_ID of the first Circuit among its database children and
        /// ends the walk. Non-plant-item parents are passed through. For example, P1 internal with
        /// circuit X and then P2 external with circuit child Y gives X first and then Y, so the
        /// outer circuit wins.
        /// </summary>
        private void FindParentCircuit(EtapTask task, ref string circuitSPID)
        {
            bool shouldStop = false;

            EtapTask djacentTask = null;

            TasksCollection djacentParentTasks = task.PowerFlowParents;

            if (djacentParentTasks.Count > 0)
            {
                djacentTask = (EtapTask)djacentParentTasks[0];
            }
            else
            {
                return;
            }

            if (djacentTask.TaskType != TaskType.Relate)
            {
                string sAllChildren = string.Empty;

                // Internal items reached after a circuit is already set are skipped, but the walk
                // still continues past them.
                if (!IsCircuitInternal(djacentTask.OriginalPlantItem) || string.IsNullOrEmpty(circuitSPID))
                {
                    if (IsCircuitInternal(djacentTask.OriginalPlantItem))
                    {
                        circuitSPID = djacentTask.OriginalPlantItem.Attributes["SP_CircuitID"].ValueAsString;
                    }
                    else
                    {
                        // Children are read from the database as XML, and the first Item whose
                        // ItemTypeName is Circuit is used.
                        sAllChildren = BO.GetChildren(djacentTask.OriginalPlantItem.ID);

                        if (!string.IsNullOrEmpty(sAllChildren))
                        {
                            XmlDocument doc = new XmlDocument();
                            doc.LoadXml(sAllChildren);

                            XmlNode objRelChild = doc.SelectSingleNode(string.Format("//Item[@ItemTypeName='{0}']", "Circuit"));
                            if (!object.ReferenceEquals(objRelChild, null))
                            {
                                circuitSPID = objRelChild.Attributes.GetNamedItem("SP_ID").Value;
                                if (!IsCircuitInternal(djacentTask.OriginalPlantItem))
                                {
                                    shouldStop = true;
                                }
                            }
                        }
                        else
                        {
                            // An external item with no children ends the walk and keeps any value
                            // found so far.
                            return;
                        }
                    }
                }
            }

            //find all parents
            if (!shouldStop)
            {
                // Recursion depth equals the length of the first-parent chain.
                FindParentCircuit(djacentTask, ref circuitSPID);
            }
        }

        /// <summary>
        /// Follows only the first power-flow child at each step. An item whose SP_BusID is set to a
        /// different bus ends the walk. An external circuit overrides any earlier value and stops,
        /// while an internal one is kept only if nothing was found yet. For example, internal I1
        /// followed by external E1 gives E1, and internal I1 followed by internal I2 gives I1.
        /// </summary>
        private void FindChildCircuit(string busID, EtapTask task, ref string circuitSPID)
        {
            EtapTask djacentTask = null;

            TasksCollection djacentChildrenTasks = task.PowerFlowChildren;

            if (djacentChildrenTasks.Count > 0)
            {
                djacentTask = (EtapTask)djacentChildrenTasks[0];
            }
            else
            {
                return;
            }

            bool shouldStop = false;

            if (djacentTask.TaskType != TaskType.Relate)
            {
                string sAllChildren = string.Empty; ;

                // Items without an SP_CircuitID attribute are passed through and the walk
                // continues.
                if (djacentTask.OriginalPlantItem.Attributes.IsAttributeExist("SP_CircuitID"))
                {
                    if (djacentTask.OriginalPlantItem.Attributes.IsAttributeExist("SP_BusID"))
                    {
                        string sBusID = djacentTask.OriginalPlantItem.Attributes["SP_BusID"].ValueAsString;

                        //checked that the circuit is connected to the right bus
                        if (!string.IsNullOrEmpty(sBusID) && !busID.Equals(sBusID))
                        {
                            // Returning here keeps whatever circuit was found before reaching the
                            // item on the other bus.
                            return;
                        }
                    }
                    // sAllChildren holds the item's SP_CircuitID value here, not a children list.
                    sAllChildren = djacentTask.OriginalPlantItem.Attributes["SP_CircuitID"].ValueAsString;
                                                                                
                    //if the item has outer item
                    if (!string.IsNullOrEmpty(sAllChildren))
                    {
                        //if relate to outer circuit, return it
                        if (!IsCircuitInternal(djacentTask.OriginalPlantItem))
                        {
                            circuitSPID = sAllChildren;
                            shouldStop = true;
                        }
                        //save first circuit internal found
                        else if(string.IsNullOrEmpty(circuitSPID))
                        {
                            circuitSPID = sAllChildren;
                        }
                    }
                }
            }

            //if reached external circuit - stop
            if (!shouldStop)
            {
                FindChildCircuit(busID, djacentTask, ref circuitSPID);
            }

        }
        /// <summary>
        /// True only when the IsCircuitInternal attribute exists and its Index is 2; a missing
        /// attribute counts as external.
        /// </summary>
        private bool IsCircuitInternal(ISPELItem plantItem)
        {
            ISPELAttribute objAttribute;
            if (plantItem.Attributes.TryGet("IsCircuitInternal", out objAttribute) && objAttribute.Index == 2)
            {
                return true;
            }

            return false;
        }

        private void RemoveUneededDependencies()
        {
            // Only the dependency lists of other tasks are changed, so enumerating m_colTasks
            // stays valid.
            foreach (EtapTask objTask in m_colTasks)
            {
                // An unsaved task is cut out of the dependency graph on both sides, so no saved
                // task waits on it.
                if (!objTask.ShouldBeSaved)
                {
                    //find all parents and delete the remove dependency
                    foreach (EtapTask objTmpTask in objTask.ParentTasks)
                    {
                        objTmpTask.ChildrenTasks.Remove(objTask);
                    }
                    
                    //find all children and delete the remove dependency
                    foreach (EtapTask objTmpTask in objTask.ChildrenTasks)
                    {
                        objTmpTask.ParentTasks.Remove(objTask);
                    }
                    
                    //clear relations lists
                    objTask.ParentTasks.Clear();
                    objTask.ChildrenTasks.Clear();
                }
            }
        }

        /// <summary>
        /// handle marshaling to this thread
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InsertNewTasks_MarshalToApplicationModelThread(object sender, MarshalToThreadEventArgs e)
        {
            // The header strings must match those sent by Run exactly; an unknown header reaches
            // the default branch, no event is set, and Run's WaitOne never returns.
            switch (e.Info.Header.ToString())
            {
                case "RemoveExistingRelations":
                    {
                        // The step runs before the event is set, so Run resumes only after the
                        // step has finished.
                        AutoResetEvent objEvent = (AutoResetEvent)e.Info.Content;
                        try { RemoveExistingRelations(); }
                        finally { objEvent.Set(); }
                    }
                    break;

                case "FindExistingRelations":
                    {
                        AutoResetEvent objEvent = (AutoResetEvent)e.Info.Content;
                        try { FindExistingRelations(); }
                        finally { objEvent.Set(); }
                    }
                    break;

                case "FindUnrelateTasks":
                    {
                        AutoResetEvent objEvent = (AutoResetEvent)e.Info.Content;
                        try { FindUnRelateTasks(); }
                        finally { objEvent.Set(); }
                    }
                    break;

                default:
                    break;
            }
        }


        /// <summary>
        /// remove all the relate tasks that already exist in the source plant
        /// </summary>
        private void RemoveExistingRelations()
        {
            // Iterates the separate existing-relations collection, so removing from m_colTasks
            // inside the loop does not disturb this enumeration.
            foreach (EtapTask objTask in m_colExistingRelations)
            {
                RemoveExistingRelateTask(objTask);
            }
        }

        /// <summary>
        /// Loops on all relate tasks the user choose to publish. Each relate task is checked if it is already exists in the
        /// source project in Etap. If so it will mark the relate task as exists.
        /// This is done because of a strange behaviour of Etap when when using code to relate tasks twice and we don't
        /// want to relate it again withb the same from and to
        /// </summary>
        private void FindExistingRelations()
        {
            // Rebuilt on each call, so earlier results never carry over.
            m_colExistingRelations = new TasksCollection();
            foreach (EtapTask objTask in m_colTasks)
            {
                // A stop request leaves the collection partly filled.
                if (this.ShouldStop)
                {
                    break;
                }

                if (objTask.TaskType != TaskType.Relate)
                {
                    continue;
                }

                EtapTask objRelatedTask = objTask;
                EtapTask objFromEquipTask = null;
                EtapTask objToEquipTask = null;
                
                // Resolves the two item tasks joined by this relate task; when either end is
                // missing or is not a plant item, the relation is never marked as existing.
                objTask.FindFromAndToTasks(ref objFromEquipTask, ref objToEquipTask);

                if (object.ReferenceEquals(objFromEquipTask, null) || object.ReferenceEquals(objToEquipTask, null))
                {
                    continue;
                }

                if (objFromEquipTask.TaskType == TaskType.Relate || objToEquipTask.TaskType == TaskType.Relate)
                {
                    continue;
                }

                IList<string> objFromParents = null;
                IList<string> objToParents = null;
                // By default the parents of the From item are searched for the To item's ID; the
                // branches below change the search item, the target or both, depending on which
                // ends are circuit-internal.
                string sItemTOFind = objToEquipTask.OriginalPlantItem.ID;
                
                bool bExist = false;

                ISPELAttribute objAttribute = null;
                ISPELAttribute objAttributeFrom = null;

                bool bIsToIsInternal = false;
                bool bIsFromIsInternal = false;
                // Internal means the IsCircuitInternal attribute has Index 2, the same test
                // IsCircuitInternal applies.
                if (objToEquipTask.OriginalPlantItem.Attributes.TryGet("IsCircuitInternal", out objAttribute))
                {
                    bIsToIsInternal = (objAttribute.Index == 2);
                }

                if (objFromEquipTask.OriginalPlantItem.Attributes.TryGet("IsCircuitInternal", out objAttributeFrom))
                {
                    bIsFromIsInternal = (objAttributeFrom.Index == 2);
                }

                string sFromIDToSearch = objFromEquipTask.OriginalPlantItem.ID;

                bool isTransformer = false;

                if (bIsFromIsInternal)
                {
                    // From internal and To external and not a bus: the From item's circuit is
                    // searched instead of the item itself.
                    if (!bIsToIsInternal && (objToEquipTask.OriginalPlantItem.GetItemTypeName() != "Bus"))
                    {
                        sFromIDToSearch = objFromEquipTask.OriginalPlantItem.Attributes["SP_CircuitID"].ValueAsString;
                        sItemTOFind = objToEquipTask.OriginalPlantItem.ID;
                    }
                }
                else
                {
                    if (bIsToIsInternal)
                    {
                        // From external and To internal: a From bus swaps the search so the To
                        // item's parents are checked for its SP_BusID; a current transformer looks
                        // for its SP_BusID; any other item looks for its own SP_ID.
                        if (objFromEquipTask.OriginalPlantItem.GetItemTypeName() == "Bus")
                        {
                            sFromIDToSearch = objToEquipTask.OriginalPlantItem.ID;
                            sItemTOFind = objToEquipTask.OriginalPlantItem.Attributes["SP_BusID"].ValueAsString;
                        }
                        else if (objToEquipTask.OriginalPlantItem.GetItemTypeName() == "CurrentTransformer")
                        {
                            sItemTOFind = objToEquipTask.OriginalPlantItem.Attributes["SP_BusID"].ValueAsString;
                        }
                        else
                        {
                            sItemTOFind = objToEquipTask.OriginalPlantItem.Attributes["SP_ID"].ValueAsString;
                        }

                    }
                    else
                    {
                        if (objFromEquipTask.OriginalPlantItem.GetItemTypeName() == "Bus")
                        {
                            // Both external and From a bus: a transformer at the To end is flagged
                            // for the component lookup below, and any other item swaps the ends so
                            // the bus is looked for among the To item's parents.
                            if (string.Compare(objToEquipTask.ItemType, "Transformer", true) == 0)
                            {
                                isTransformer = true;
                            }
                            else 
                            {
                                sFromIDToSearch = objToEquipTask.OriginalPlantItem.ID;
                                sItemTOFind = objFromEquipTask.OriginalPlantItem.ID;
                            }
                        }

                        if (objFromEquipTask.OriginalPlantItem.GetItemTypeName() == "Junctionbox")
                        {
                            TaskAttribute objFromJBCircuitID = objFromEquipTask.TaskAttributes.FindByPropertyName("SP_CircuitID");
                            // A junction-box end with a SP_CircuitID task attribute makes the loop
                            // skip this relation, so it is never marked existing.
                            if (!object.ReferenceEquals(objFromJBCircuitID, null)) { continue; }
                            
                        }

                        if (objToEquipTask.OriginalPlantItem.GetItemTypeName() == "Junctionbox")
                        {
                            TaskAttribute objToJBCircuitID = objToEquipTask.TaskAttributes.FindByPropertyName("SP_CircuitID");
                            if (!object.ReferenceEquals(objToJBCircuitID, null)) { continue; }
                           
                        }
                        if (string.Compare(objToEquipTask.ItemType, "Transformer", true) == 0)
                        {
                            // int.Parse throws on a non-numeric value. With one secondary the
                            // index is 0; otherwise the relate task's Secondary attribute supplies
                            // it. For example, two secondaries and Secondary "1" query the
                            // component with SecondaryElement 1.
                            int nSecondaries = int.Parse(((objToEquipTask.OriginalPlantItem.Attributes["NumberOfSecondaries"].Value)).ToString());
                            int nSecNo = 0;
                            if (nSecondaries == 1)
                            {
                                nSecNo = 0;
                            }
                            else
                            {
                                nSecNo = int.Parse(objRelatedTask.TaskAttributes["Secondary"].NewValue);
                            }

                            string sEntityType = "TransformerComponent";
                            string[] sPropertyName = { "SP_ConvertingElectEquipID", "SecondaryElement" };
                            string[] sOperator = { "=", "=" };
                            string[] sValue = { objToEquipTask.OriginalPlantItem.ID, nSecNo.ToString() };

                            // Finds the transformer component whose converting equipment is this
                            // transformer and whose secondary index matches; when none is found
                            // the target becomes empty.
                            XmlDocument objDoc = NavigationXML.BuildSimpleXMLNavigation(sEntityType, sPropertyName, sOperator, sValue, NavigationConjunctions.And, new string[] { "SP_ID", "ItemTag" });
                            ISPELItem OriginalPlantitem = General.GetFromDataPile(BO, objDoc.OuterXml).FirstOrDefault();
                            if (OriginalPlantitem != null)
                                sItemTOFind = OriginalPlantitem.ID;
                            else
                                sItemTOFind = "";
                            // For a bus-to-transformer relation the search starts from the bus's
                            // own ID.
                            if (isTransformer)
                            {
                                sFromIDToSearch = objFromEquipTask.OriginalPlantItem.ID;
                            }
                        }
                    }
                }

                //get existing relations to the from equip task
                General.GetItemParents(sFromIDToSearch, ref objFromParents, ref objToParents);

                //search in the from equip task part of the relation
                bExist = objFromParents.Contains(sItemTOFind) || objToParents.Contains(sItemTOFind);

                //only in case of 
                if (objToEquipTask.OriginalPlantItem.GetItemTypeName() == "Circuit" && !bIsToIsInternal && objFromParents.Count == 1)
                {
                    string sbusChildern = BO.GetChildren(objFromParents[0]);
                    bExist = sbusChildern.Contains(sItemTOFind);
                }

                if (bExist)
                {
                    // Keyed by the relate task's SourceUID; FindCircuits and
                    // RemoveExistingRelations use these keys.
                    m_colExistingRelations.Add(objRelatedTask.SourceUID, objRelatedTask);
                }
            }
        }

        /// <summary>
        /// get the related task and it's from/to equipments
        /// and disconnect form/to tasks and delete the task itself from the collection
        /// </summary>
        /// <param name="objRelateTask"></param>
        private void RemoveExistingRelateTask(EtapTask objRelateTask)
        {
            EtapTask objFromEquipTask = null;
            EtapTask objToEquipTask = null;

            // Only the From task is detached through RemoveRelation; the To task is not changed
            // here, and the relate task is then dropped from the collection.
            objRelateTask.FindFromAndToTasks(ref objFromEquipTask, ref objToEquipTask);

            if (!object.ReferenceEquals(objFromEquipTask, null))
            {
                objFromEquipTask.RemoveRelation(objRelateTask);
            }

            m_colTasks.Remove(objRelateTask);

        }

        private void RemoveDummyBuses()
        {
            // Changes are collected during the loop and applied afterwards, because m_colTasks
            // cannot change while it is enumerated.
            TasksCollection objDummyChildren = new TasksCollection();
            TasksCollection objRemaingCildren = new TasksCollection();

            foreach (EtapTask objTask in m_colTasks)
            {
                if (objTask.IsDummyBus())
                {
                    TasksCollection objFromTasks = new TasksCollection();
                    TasksCollection objToTasks = new TasksCollection();
                    // Exclude returns the tasks on each side of the placeholder bus: the From side
                    // is kept, while the bus itself and its To side are removed.
                    objTask.Exclude(out objFromTasks, out objToTasks);

                    objRemaingCildren.AddCollection(objFromTasks);
                    objDummyChildren.Add(objTask);
                    objDummyChildren.AddCollection(objToTasks);
                }
            }

            // Removal runs before addition, so a task that lands in both collections ends up
            // present in m_colTasks.
            m_colTasks.RemoveCollection(objDummyChildren);
            objDummyChildren.Dispose();

            m_colTasks.AddCollection(objRemaingCildren);
            objRemaingCildren.Dispose();

        }

        /// <summary>
        /// load the XML document and calculate how many plant item should be loaded
        /// </summary>
        private void CalculateTotalAttributes()
        {
            // A clone is counted so that the shared iterator handed to the workers still starts at
            // the first node.
            XPathNodeIterator objNodes = m_objIter.Clone();

            while (objNodes.MoveNext())
            {
                // The total is summed per node; m_iTotal is not reset here.
                m_iTotal += General.GetAttributesCount(objNodes.Current);
            }
        }

        private void FindUnRelateTasks()
        {
            TasksCollection objUnRelateTasks = new TasksCollection();

            // Full publish changes the rules for deciding when an existing database relation must
            // be cut.
            bool isFullPublish = General.IsFullPublish();

            //loop on all the tasks that exists] find their parent
            foreach (EtapTask objTask in m_colTasks)
            {
                EtapTask objTmpUnrelateTask = null;
                if (objTask.TaskType == TaskType.Relate)
                {
                    continue;
                }
                //if is a bus and there are existing cuircuits that are not relate to the bus yet - unrelate them
                if (objTask.ItemType.Equals("bus", StringComparison.OrdinalIgnoreCase))
                {
                    string sBusID = objTask.OriginalPlantItem.ID;
                    // Selects the circuits whose SP_BusID is this bus and whose CircuitType is
                    // "1", returning their SP_ID and ItemTag.
                    string sFilter = SpelUtilities.NavigationXML.BuildSimpleXMLNavigation("Circuit", new string[] { "SP_BusID", "CircuitType" }, new string[] { "=", "=" }, new string[] { sBusID, "1" }, SpelUtilities.NavigationConjunctions.And, new string[] { "SP_ID", "ItemTag" }).OuterXml;

                    ISPELItemsCollection colCircuits = General.GetFromDataPile(BO, sFilter);

                    foreach (ISPELItem objCircuit in colCircuits)
                    {
                        //cut existing circuits
                        IList<string> sFromParents = null;
                        IList<string> sToParents = null;
                        // The parents read are the bus's own, not the circuit's, and only the
                        // first From parent is considered.
                        General.GetItemParents(objTask.OriginalPlantItem.ID, ref sFromParents, ref sToParents);

                        if (sFromParents.Count > 0)
                        {
                            string sParentID = sFromParents[0];

                            // That parent must have a plant-item task in the collection; otherwise
                            // no unrelate task is built for it.
                            EtapTask objParentTask = (EtapTask)m_colTasks.FindByOriginalItemID(sParentID);
                            bool bGoOn = true;
                            if (object.ReferenceEquals(objParentTask, null))
                            {
                                bGoOn = false;
                            }
                            else if (objParentTask.TaskType == TaskType.Relate)
                            {
                                bGoOn = false;
                            }

                            if (bGoOn)
                            {
                                bool bShouldUnrelateTask = false;
                                // No unrelate task is needed when the parent is already an
                                // imported power-flow parent of the bus.
                                Task objFromChildren = objTask.PowerFlowParents.FindByOriginalItemID(sParentID);

                                if (object.ReferenceEquals(objFromChildren, null))
                                {
                                    // Full publish cuts the relation when the bus has no
                                    // connection to that parent; otherwise the parent task must
                                    // exist and must not be among the bus's connections.
                                    if (isFullPublish)
                                    {
                                        bShouldUnrelateTask = objTask.Connections.FindByOriginalItemID(sParentID) == null;
                                    }
                                    else
                                    {
                                        objFromChildren = m_colTasks.FindByOriginalItemID(sParentID);
                                        bShouldUnrelateTask = !object.ReferenceEquals(objFromChildren, null)
                                        && !objTask.Connections.ContainsValue(objFromChildren);
                                    }

                                }
                                //if not relation already exists
                                if (bShouldUnrelateTask)
                                {
                                    // Reads the parent equipment with its IsCircuitInternal flag
                                    // to decide which end the unrelate task describes.
                                    string sInternalCircutXML = SpelUtilities.NavigationXML.BuildSimpleXMLNavigation("Equipment", "SP_ID", "=", sParentID, new string[] { "SP_ID", "IsCircuitInternal", "ItemTag" }).OuterXml;

                                    ISPELItem objTmpBus = General.GetFromDataPile(BO, sInternalCircutXML).FirstOrDefault();

                                    string sFromSPID;
                                    string sReleateText;
                                    string sReltationFromKey;
                                    string sRelationFromTag;

                                    //if the relation is inside a circuit
                                    if (objTmpBus.Attributes["IsCircuitInternal"].Index == 2)
                                    {
                                        sFromSPID = objParentTask.SourceUID;
                                        sReleateText = "Unrelate " + objTmpBus.GetItemTag();
                                        sReltationFromKey = "From";
                                        sRelationFromTag = objTmpBus.GetItemTag();
                                    }
                                    else
                                    {
                                        objParentTask = objTask;
                                        sFromSPID = objCircuit.ID;

                                        sReleateText = "Unrelate Incomer " + objCircuit.GetItemTag() + " Circuit of "
                                        +  objTmpBus.GetItemTag() + " on bus " + objTask.TaskName;

                                        sRelationFromTag = "Incomer Circuit of " + objTmpBus.GetItemTag();
                                        sReltationFromKey = "FromSP_ID";
                                    }

                                    // The unrelate task is a Relate-type task whose To attribute
                                    // is "0" and whose relate type is SLD.
                                    objTmpUnrelateTask = new EtapTask(TaskType.Relate, "", objTask.SourceApplication, "", sReleateText, "", "", objParentTask.SourceUID);

                                    objTmpUnrelateTask.TaskAttributes.Add("From", new TaskAttribute(objTmpUnrelateTask, "", true, "", sFromSPID, sReltationFromKey));
                                    objTmpUnrelateTask.TaskAttributes.Add("To", new TaskAttribute(objTmpUnrelateTask, "", true, "", "0", "ConnectTo"));
                                    objTmpUnrelateTask.TaskAttributes.Add("FromItemTag", new TaskAttribute(objTmpUnrelateTask, "", true, "", sRelationFromTag, "FromItemTag"));
                                    objTmpUnrelateTask.TaskAttributes.Add("ToItemTag", new TaskAttribute(objTmpUnrelateTask, "", true, "", "Plant Item", "ConnectToItemTag"));
                                    objTmpUnrelateTask.TaskAttributes.Add("RelateType", new TaskAttribute(objTmpUnrelateTask, "", true, "", "SLD", "RelateType"));


                                    // The owner gets a [Connect To] attribute pointing at the
                                    // unrelate task and records it as a child dependency.
                                    TaskAttribute objRelateType = new TaskAttribute(objParentTask, "", true, "", "0", "[Connect To]");
                                    objRelateType.RelateTaskID = objTmpUnrelateTask.SourceUID;
                                    objRelateType.RelateTask = objTmpUnrelateTask;
                                    objParentTask.TaskAttributes.Add(objRelateType);

                                    //connect between the task requires unrelate and the unrelate task
                                    objParentTask.AddChildDependency(objTmpUnrelateTask);

                                    // The task is queued only when no task with the same SourceUID
                                    // is already in m_colTasks.
                                    if (!m_colTasks.ContainsKey(objTmpUnrelateTask.SourceUID))
                                    {
                                        objUnRelateTasks.Add(objTmpUnrelateTask);
                                    }
                                }
                                // Cleared so the shared tail after the bus branch cannot add the
                                // same task again.
                                objTmpUnrelateTask = null;
                            }
                        }
                    }

                    // Bus tasks never reach the generic single-parent check below.
                    continue;
                }

                //check if task isn't from a plant item to a plant item through EtapConnect
                // and it has only one EtapConnect  which has SP_ID(s) in both PinFrom and PinTo attributes
                if (objTask.PowerFlowParents.Count == 0)
                {
                    IList<string> sFromParents = null;
                    IList<string> sToParents = null;
                    General.GetItemParents(objTask.OriginalPlantItem.ID, ref sFromParents, ref sToParents);//read relations from DB

                    // Full publish looks only at the first From parent and unrelates unless a task
                    // for that parent exists and is connected to this item; a parent with no task
                    // is always unrelated.
                    if (isFullPublish)
                    {
                        if (sFromParents.Count > 0)
                        {
                            string sParentID = sFromParents[0];

                            bool bShouldUnrelateTask = true;

                            //first check wether the parent is a plant item and not something else
                            //i.g. a sinal
                            Task objParentTask = m_colTasks.FindByOriginalItemID(sParentID);

                            if (!object.ReferenceEquals(objParentTask, null))
                            {
                                bShouldUnrelateTask = !objTask.Connections.ContainsValue(objParentTask);
                            }

                            if (bShouldUnrelateTask)
                            {
                                objTmpUnrelateTask = objTask.BuildUnrelateTask();
                            }
                        }
                    }
                    else
                    {
                        // Otherwise the first parent that has a task, is not an imported
                        // power-flow parent and is not connected triggers one unrelate task;
                        // parents without tasks are skipped.
                        bool bFound = false;
                        foreach (string sParentID in sFromParents)
                        {
                            //first check wether the parent is a plant item and not something else
                            //i.g. a sinal
                            EtapTask objParentTask = (EtapTask)m_colTasks.FindByOriginalItemID(sParentID);

                            if (!object.ReferenceEquals(objParentTask, null))
                            {
                                bool bShouldUnrelateTask = object.ReferenceEquals(objTask.PowerFlowParents.FindBySourceIID(objParentTask.SourceUID), null);

                                if (bShouldUnrelateTask)
                                {
                                    bShouldUnrelateTask = !objTask.Connections.ContainsValue(objParentTask);
                                }

                                if (bShouldUnrelateTask)
                                {
                                    objTmpUnrelateTask = objTask.BuildUnrelateTask();
                                    bFound = true;
                                }
                            }

                            if (bFound)
                            {
                                break;
                            }
                        }
                    }

                }

                // Plant items that need no unrelate task are skipped.
                if (object.ReferenceEquals(objTmpUnrelateTask, null))
                {
                    continue;
                }

                objUnRelateTasks.Add(objTmpUnrelateTask);
            }

            // Merged only after the loop, so the enumeration of m_colTasks is never disturbed.
            m_colTasks.AddCollection(objUnRelateTasks);
            objUnRelateTasks.Dispose();
        }

        
        #endregion


        #region ITraceListener Members

        /// <summary>
        /// Trace events are accepted and ignored.
        /// </summary>
        void ITraceListener.TraceEvent(TraceEventInfo objTraceInfo)
        {
        }

        #endregion

    }

}
