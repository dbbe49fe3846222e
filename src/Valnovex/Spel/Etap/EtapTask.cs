/*
 * Builds and edits power-flow links between analysis tasks. CreateRelation makes a Relate task
 * whose UID joins the two endpoint UIDs. It adds the upstream task to the downstream task's
 * parents and the downstream task to the upstream task's children, registers the Relate task as a
 * child dependency of both, and stores a "[Connect To]" attribute on the downstream task.
 * RemoveRelation undoes each of these using the Relate task's From and To attributes. Exclude
 * deletes both links of a task with at most one parent and one child, relates the child straight
 * to the parent, and copies over attributes the new link lacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valnovex.Spel.Tasks;
using SpelUtilities.Collections.Generic;
using Valnovex.Spel.SpelItems;

namespace Valnovex.Spel.Etap
{
    public class EtapTask : Task
    {
        public EtapTask(TaskType eTaskType, string sDestinationApplication, string sSourceApplication,
                            string sItemType, string sTaskName, string sSourceItemTag,
                            string sDestinationItemTag, string sSourceUID) :
            base(eTaskType, sDestinationApplication, sSourceApplication,
            sItemType, sTaskName, sSourceItemTag, sDestinationItemTag, sSourceUID)
        {
        }
        public EtapTask(ISPELItem objTaskItem, bool bReadTaskAttributes)
            : base(objTaskItem, bReadTaskAttributes)
        {
        }
       
        /// <summary>
        /// Neighbouring tasks used only by Exclude: when exactly two remain, they are linked to
        /// each other before this task is dropped from every neighbour's list.
        /// </summary>
        private TasksCollection m_colConnections = new TasksCollection();
        public TasksCollection Connections
        {
            get { return m_colConnections; }
            private set { m_colConnections = value; }
        }

        /// <summary>
        /// Relates without a pin, because an empty toPin fails int.TryParse and no pin attribute is
        /// added.
        /// </summary>
        public EtapTask CreateRelation(EtapTask toTask)
        {
            return CreateRelation(toTask, "");
        }
        /// <summary>
        /// Connects this task downstream of toTask, so this becomes From and toTask becomes To and
        /// a power-flow parent. Example: UIDs "A" and "B" give a Relate task with UID "AB", which
        /// is the key Exclude later looks up in ChildrenTasks.
        /// </summary>
        public EtapTask CreateRelation(EtapTask toTask, string toPin)
        {
            string sRelateTaskName = "Connecting " + this.TaskName + " to " + toTask.TaskName;
            EtapTask relate = new EtapTask(TaskType.Relate, "", this.SourceApplication, "", sRelateTaskName, "", "", SourceUID + toTask.SourceUID);

            //set default values 
            relate.AddRelateTasksAttributes(toTask.SourceUID,SourceUID,toTask.TaskName, TaskName);
            
            int pinValue;

            //if toPin is number
            if (int.TryParse(toPin, out pinValue))
            {
                //if transformer set secondary
                string pinPropertyName;
                // Transformers record the pin under Secondary, and two-winding transformers
                // (XFORM2W) always use pin 0 whatever number was passed; other items use ToPin.
                if (toTask.ItemType == "Transformer")
                {
                    pinPropertyName = "Secondary";
                    if (toTask.SourceItemType == "XFORM2W")
                    {
                        toPin = "0";
                    }
                }
                else
                {
                    pinPropertyName = "ToPin";

                }

                relate.TaskAttributes.Add(new TaskAttribute(relate,"", true, "", toPin,pinPropertyName));
            }
            
            // Kept in step with RemoveRelation, which removes these same entries by SourceUID.
            PowerFlowParents.Add(toTask);
            toTask.PowerFlowChildren.Add(this);

            // Both endpoints become parents of the Relate task, and FindFromAndToTasks later finds
            // them by scanning its ParentTasks. If AddChildDependency skips them, RemoveRelation
            // finds no endpoints and leaves this link in place.
            this.AddChildDependency(relate); //maintain the Bidirected graph
            toTask.AddChildDependency(relate);

            string propertyName = "[Connect To]";
         
            TaskAttribute connectTo = new TaskAttribute(this, "", true, "", toTask.TaskName, propertyName);
            connectTo.RelateTaskID = relate.SourceUID;
            connectTo.RelateTask = relate;          

            // Keyed per target so one task can connect to several targets; RemoveRelation rebuilds
            // this key to find and drop the attribute.
            TaskAttributes.Add("[Connect To]" + toTask.SourceUID, connectTo);

            return relate;
        }
        /// <summary>
        /// Resolves endpoints by matching the From and To attribute values against the parents'
        /// SourceUIDs. A reference that isn't matched is left as passed in, so callers start with
        /// null.
        /// </summary>
        public void FindFromAndToTasks(ref EtapTask fromTask, ref EtapTask toTask)
        {
            if (TaskType != TaskType.Relate)
            {
                throw new Exception("This task is not relate task");
            }

            string fromIID = TaskAttributes["From"].NewValue;
            string toIID = TaskAttributes["To"].NewValue;
            foreach (EtapTask task in ParentTasks)
            {
                if (task.SourceUID == fromIID)
                {
                    fromTask = task;
                }
                if (task.SourceUID == toIID)
                {
                    toTask = task;
                }
            }

        }
        /// <summary>
        /// Uses only relateTask's endpoints, not this instance. If either endpoint isn't found
        /// nothing changes; otherwise the power-flow lists, the dependency links and the From
        /// task's [Connect To] attribute are all removed, with the attribute's link to the Relate
        /// task cleared first.
        /// </summary>
        public void RemoveRelation(EtapTask relateTask)
        {
            EtapTask fromTask = null;
            EtapTask toTask = null;
            relateTask.FindFromAndToTasks(ref fromTask, ref toTask);
            if (fromTask != null && toTask != null)
            {

                fromTask.PowerFlowParents.Remove(toTask.SourceUID);
                toTask.PowerFlowChildren.Remove(fromTask.SourceUID);

                relateTask.ParentTasks.Remove(fromTask.SourceUID);
                relateTask.ParentTasks.Remove(toTask.SourceUID);

                fromTask.ChildrenTasks.Remove(relateTask.SourceUID);
                toTask.ChildrenTasks.Remove(relateTask.SourceUID);

                TaskAttribute attribute = fromTask.TaskAttributes["[Connect To]" + toTask.SourceUID];
                if (!ReferenceEquals(attribute, null))
                {
                    attribute.RelateTask = null;
                    attribute.RelateTaskID = string.Empty;
                    fromTask.TaskAttributes.Remove("[Connect To]" + toTask.SourceUID);
                }
            }
        }
        /// <summary>
        /// No dependency is recorded when either task has ShouldBeSaved false.
        /// </summary>
        public override void AddChildDependency(Valnovex.Spel.Tasks.Task childTask)
        {
            if (!this.ShouldBeSaved || !childTask.ShouldBeSaved)
            {
                return;
            }

            base.AddChildDependency(childTask);
        }

        /// <summary>
        /// True for a bus, with the item type compared case-insensitively, that has a Node
        /// attribute and at most one power-flow parent and one child, the same limits Exclude
        /// enforces.
        /// </summary>
        public bool IsDummyBus()
        {
            if (string.Compare(ItemType, "bus", true) == 0 && this.TaskAttributes.ContainsKey("Node") && this.PowerFlowChildren.Count <= 1 && this.PowerFlowParents.Count <= 1)
            {
                return true;

            }
            return false;
        }
        /// <summary>
        /// Only Create or Update tasks with at most one parent and one child can be excluded; any
        /// other task throws before anything is changed.
        /// </summary>
        public void Exclude(out TasksCollection addedTasks, out TasksCollection removedTasks)
        {
            if (TaskType != TaskType.Create && TaskType != TaskType.Update)
            {
                throw new Exception("You can exclude Create and Update tasks only - " + TaskName);
            }

            if (this.PowerFlowChildren.Count > 1)
            {
                throw new Exception("Can not exclude task with more than one child in its power flow - " + TaskName);
            }
            if (this.PowerFlowParents.Count > 1)
            {
                throw new Exception("Can not exclude task with more than one parent in its power flow - " + TaskName);
            }

            removedTasks = new TasksCollection();
            addedTasks = new TasksCollection();
            //Disconnect parent from me
            Valnovex.Spel.Tasks.Task parentTask;
            Valnovex.Spel.Tasks.Task parentRelateTask;
            // Index 0 is the sole parent. Its link was made by this.CreateRelation(parent), so its
            // key is this UID followed by the parent UID.
            if (this.PowerFlowParents.TryGetValue(0, out parentTask) && this.ChildrenTasks.TryGetValue(this.SourceUID + parentTask.SourceUID, out parentRelateTask))
            {
                RemoveRelation(parentRelateTask as EtapTask);
                removedTasks.Add(parentRelateTask);
            }

            //Disconnect me from child
            Valnovex.Spel.Tasks.Task childTask;
            Valnovex.Spel.Tasks.Task childRelateTask;
            // The child link was made by child.CreateRelation(this), so its key puts the child UID
            // first.
            if (this.PowerFlowChildren.TryGetValue(0, out childTask) && this.ChildrenTasks.TryGetValue(childTask.SourceUID + this.SourceUID, out childRelateTask))
            {
                RemoveRelation(childRelateTask as EtapTask);
                removedTasks.Add(childRelateTask);
            }
            //Set the Connections equation dependency

            //If there is only two tasks connected to the removed task, it does not have to be dummy bus, but it can be any other elements
            if (Connections.Count == 2)
            {
                ((EtapTask)Connections[0]).Connections.Add(Connections[1]);
                ((EtapTask)Connections[1]).Connections.Add(Connections[0]);
            }

            foreach (EtapTask t in Connections)
            {
                t.Connections.Remove(this);
            }
            //Relate the child with the parent, only when both parent and child are not null
            EtapTask parent;
            EtapTask child;
            // Runs only when both a parent and a child were found; if either lookup failed, its
            // out variable is null and the chain is simply cut.
            if (!ReferenceEquals(childTask, null) && !ReferenceEquals(parentTask, null))
            {
                child = childTask as EtapTask;
                if (child != null)
                {
                    parent = parentTask as EtapTask;
                    // The new link gets no pin because no toPin is passed; pin and other
                    // attributes come from the removed links below.
                    EtapTask relate = child.CreateRelation(parent);
                    addedTasks.Add(relate);
                    // Copies attributes whose property name the new link lacks. From, ConnectTo,
                    // the tags and RelateType already exist, so only extras such as ToPin or
                    // Secondary pass. The parent link was added to removedTasks first, so its
                    // value wins when both links carry the same property.
                    foreach (Task task in removedTasks)
                    {
                        foreach (TaskAttribute att in task.TaskAttributes)
                        {
                            if (relate.TaskAttributes.FindByPropertyName(att.PropertyName) == null)
                            {
                                TaskAttribute newAtt = new TaskAttribute(relate, "", att.IsActive, att.OldValue, att.NewValue, att.PropertyName);
                                relate.TaskAttributes.Add(newAtt);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Upper is the upstream end, stored under To, and bottom is the downstream end, stored
        /// under From. The To attributes use the property names ConnectTo and ConnectToItemTag, and
        /// the method throws for tasks that aren't Relate tasks.
        /// </summary>
        public void AddRelateTasksAttributes(string upperIID,string bottomIID, string upperItemTag, string bottomItemTag)
        {
            EtapTask relate = this;
            if(relate.TaskType != TaskType.Relate)
            {
                throw new Exception("Can not add relate task attributes to a task that its type is not relate");
            }
            relate.TaskAttributes.Add("From", new TaskAttribute(relate, "", true, "", bottomIID, "From"));
            relate.TaskAttributes.Add("To", new TaskAttribute(relate, "", true, "", upperIID, "ConnectTo"));

            relate.TaskAttributes.Add("FromItemTag", new TaskAttribute(relate, "", true, "", bottomItemTag, "FromItemTag"));
            relate.TaskAttributes.Add("ToItemTag", new TaskAttribute(relate, "", true, "", upperItemTag, "ConnectToItemTag"));
            relate.TaskAttributes.Add("RelateType", new TaskAttribute(relate, "", true, "", "SLD", "RelateType"));
        }
        /// <summary>
        /// Builds a Relate task that points this item at "0", with upper tag PlantItem, to detach
        /// it. Example: SourceUID "B12" gives Relate UID "B120" and a "[Connect To]0" attribute on
        /// this task. Only this task gets the child dependency.
        /// </summary>
        public EtapTask BuildUnrelateTask()
        {
            EtapTask relate = null;
            EtapTask thisTask = this;
            relate = new EtapTask(TaskType.Relate, "", thisTask.SourceApplication, "", "Unrelate " + thisTask.TaskName, "", "", thisTask.SourceUID + "0");

            relate.AddRelateTasksAttributes("0",thisTask.SourceUID, "PlantItem",thisTask.TaskName);
            TaskAttribute connectToAtt = new TaskAttribute(thisTask, "", true, "", "0", "[Connect To]");
            connectToAtt.RelateTaskID = relate.SourceUID;
            connectToAtt.RelateTask = relate;

            thisTask.TaskAttributes.Add("[Connect To]" + "0", connectToAtt);

            thisTask.AddChildDependency(relate);

            return relate;

        }
        public override string ToString()
        {
            return base.ToString();
        }
    }
}
