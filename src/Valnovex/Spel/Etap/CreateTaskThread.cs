/*
 * Turns each component node handed out by a shared delegate into add, modify or delete tasks in a
 * shared task collection. Run pulls nodes until the delegate returns null and calls Create for
 * each node whose key is not already in the collection. Create picks a mapping entry with
 * MapItemType, looks the item up in the plant database and chooses the task type, then fills
 * attributes through MapAttributes, MapAttributeValue and FillRequiredAttrbiutes. Values are
 * rounded, given units by the nested UOMConverter, converted through select lists and adjusted by
 * CorrectValue before they are stored. The static mapping documents are shared by every instance
 * and must be loaded by Initialize first, while m_objEtapComponentNode and m_objMappedItemType are
 * per-instance state that each Create call replaces.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using SpelUtilities;
using Valnovex.BELTEVIK;
using Valnovex.Spel.Tasks;
using Valnovex.Spel.Threads;
using Valnovex.Spel.Exceptions;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.ApplicationManager;






namespace Valnovex.Spel.Etap
{
    /// <summary>
    /// This class is a diseretly implemented thread wrapper which retrieves the SmartPlant Elecerical objects from ETAP database
    /// </summary>
    /// <remarks></remarks>
    internal class CreateTaskThread : BaseThreadWrapper
    {

		/// <summary>
		/// This class is responsible for converting the units from ETAP units to SPEL units.
		/// The purpose of this class is to provide an exception saver for every UOM function
		/// </summary>
		class UOMConverter
        {
            /// <summary>
            /// Navigator of the component being converted; the CABLEMETRIC, CONVERT_SIZE and
            /// DependOn lookups search it for the attribute that decides the unit.
            /// </summary>
            private XPathNavigator m_objEtapComponentNode;

            /// <summary>
            /// Cleared at the start of ConvertUOM and RunUOMFunction; a non-null value after a call
            /// means the returned value must not be used. Callers test it instead of catching,
            /// except for unexpected errors, which ConvertUOM also rethrows.
            /// </summary>
            public Exception LastException { get; private set; }

            public UOMConverter(XPathNavigator etapComponentNode)
            {
                m_objEtapComponentNode = etapComponentNode;
            }

            /// <summary>
            /// Returns sNewValue with a unit appended, the value produced by a UOM function, or
            /// null with LastException set. The unit comes from the first of these found on the
            /// matching Attribute element: Function, DependOn, Unit, then unit. For example, an
            /// Attribute with Unit 'kV' turns '13.8' into '13.8 kV'.
            /// </summary>
            public string ConvertUOM(string sEtapAttName, XmlNode objItemTypeUOMAttributes, string sNewValue)
            {
				LastException = null;
				string sEtapItemTypeName = "";
                try
                {
                    #region Find the ETAP XML element

                    // The item type name is kept only so that errors can say which item type
                    // failed.
                    sEtapItemTypeName = objItemTypeUOMAttributes.Attributes.GetNamedItem("Name").Value;

                    #endregion

                    string sUnit = string.Empty;
                    // Tries the capitalised Name attribute first and then the lower-case name
                    // attribute.
                    XmlNode objAttNode = objItemTypeUOMAttributes.SelectSingleNode(".//Attribute[@Name='" + sEtapAttName + "']");
                    if (objAttNode == null)
                    {
                        objAttNode = objItemTypeUOMAttributes.SelectSingleNode(".//Attribute[@name='" + sEtapAttName + "']");
                    }
                    // Neither spelling matched, so the attribute has no unit mapping; this is
                    // reported through LastException rather than thrown.
                    if (objAttNode == null)
                    {
                        AttributeUOMMappingNotFoundException objEx = new AttributeUOMMappingNotFoundException();
                        LastException = new ConvertUOMException(objEx, sEtapItemTypeName, sEtapAttName);
                        return null;
                    }

                    // Tracks whether a function ran, because a function may leave the unit empty
                    // (DIVIDE100 never sets one) and that must not count as a missing unit.
                    bool blnFuncionFound = false;
                    if (!(objAttNode.Attributes["Function"] == null) && objAttNode.Attributes["Function"].Value != string.Empty)
                    {
                        string sFunction = objAttNode.Attributes["Function"].Value;
                        // The function may rewrite both the value and the unit through the ref
                        // parameters.
                        RunUOMFunction(ref sNewValue, ref sUnit, objAttNode, sFunction);
                        if (LastException != null)
                        {
                            return null;
                        }
                        blnFuncionFound = true;
                    }
                    else if (!(objAttNode.Attributes["DependOn"] == null) && objAttNode.Attributes["DependOn"].Value != string.Empty)
                    {
                        // The unit is chosen from the value of another attribute of the same
                        // component.
                        sUnit = RunDependOn(sUnit, objAttNode);
                        if (LastException != null)
                        {
                            return null;
                        }
                    }
                    else if (!(objAttNode.Attributes["Unit"] == null))
                    {
                        sUnit = objAttNode.Attributes["Unit"].Value;
                    }
                    else if (!(objAttNode.Attributes["unit"] == null))
                    {
                        sUnit = objAttNode.Attributes["unit"].Value;
                    }
                    // Value and unit are joined by one space, e.g. '400' and 'V' give '400 V'.
                    if (!string.IsNullOrEmpty(sUnit))
                    {
                        sNewValue = sNewValue + " " + sUnit;
                    }
                    else if (!blnFuncionFound)
                    {
                        // Neither a unit nor a function was found, so this is reported as a
                        // missing unit.
                        NoUniFoundException objEx = new NoUniFoundException();
                        LastException = new ConvertUOMException(objEx, sEtapItemTypeName, sEtapAttName);
                        return null;
                    }
                    return sNewValue;
                }
                catch (Exception ex)
                {
                    // Records the failure for callers that inspect LastException, then rethrows
                    // the original exception.
                    LastException = new ConvertUOMException(ex, sEtapItemTypeName, sEtapAttName);
                    throw;
                }
            }

			/// <summary>
			/// This function runs the UOM function given by sFunction
			/// This was done to support Exception framework 
			/// </summary>
			/// <param name="sNewValue"></param>
			/// <param name="sUnit"></param>
			/// <param name="objAttNode"></param>
			/// <param name="sFunction"></param>
			/// <returns></returns>
			/// <remarks></remarks>
			public void RunUOMFunction(ref string sNewValue, ref string sUnit, XmlNode objAttNode, string sFunction)
            {
                LastException = null;
                // Function names are matched case-insensitively through ToUpper. Each case catches
                // its own errors and stores them in LastException, with the incoming value added
                // to the exception's Data, so the caller sees a recorded failure instead of an
                // exception.
                switch (sFunction.ToUpper())
                {
                    case "DIVIDE100":
                        try
                        {
                            double dblVal;
                            // A value that does not parse is left unchanged. Example: '1234'
                            // divided by 100 gives 12.34, which rounding to two places keeps.
                            if (double.TryParse(sNewValue, out dblVal))
                            {
                                double res = dblVal / 100;
								res = Math.Round(res, 2);
								sNewValue = res.ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            ex.Data.Add("NewValue", sNewValue);
                            LastException = new UOMFunctionException(new ExecutingUOMFunctionException(ex), sFunction);
                        }
                        break;
					// CABLEMETRIC uses a field of the component's CableAccess attribute as the key
					// for an AttValue child, whose unit attribute becomes the unit; the value
					// itself is not changed.
					case "CABLEMETRIC":
                        try
                        {
                            XPathNavigator objAttV;
                            objAttV = SpelUtilities.Xml.General.SeekAttribute("CableAccess", m_objEtapComponentNode);
                            if (objAttV != null)
                            {
                                string sAttV = objAttV.Value;
                                string[] sArrAttV = sAttV.Split('|');
                                // Index 10 is the eleventh pipe-separated field; a string with
                                // fewer fields throws IndexOutOfRangeException, which the catch
                                // records as a function error.
                                string sCableAccess = sArrAttV[10];
                                sUnit = FindUnit(objAttNode, sCableAccess);
                                if (LastException != null)
                                {
                                    return;
                                }
                            }
                            else
                            {
                                // Without a CableAccess attribute the unit cannot be chosen, so
                                // the function fails.
                                LastException = new UOMFunctionException(new AttributeNotImportedException("CableAccess"), sFunction);
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            ex.Data.Add("NewValue", sNewValue);
                            LastException = new UOMFunctionException(new ExecutingUOMFunctionException(ex), sFunction);
                        }
                        break;
					// CONVERT_SIZE picks the unit from the same CableAccess field and from the
					// numeric size, leaving the value unchanged.
					case "CONVERT_SIZE":
						try
						{
							XPathNavigator objAttV;
							objAttV = SpelUtilities.Xml.General.SeekAttribute("CableAccess", m_objEtapComponentNode);
							if (objAttV != null)
							{
								string sAttV = objAttV.Value;
								string[] sArrAttV = sAttV.Split('|');
								string sCableAccess = sArrAttV[10];
								
								int cross_sec;
								// Only whole numbers choose a unit. A non-integer size, or a field
								// other than 'English' or 'Metric', leaves the unit empty, which
								// ConvertUOM accepts because a function ran.
								if (Int32.TryParse(sNewValue, out cross_sec))
								{
									if (sCableAccess == "English")
									{
										// For example, size 500 with English gives 'kcmils' and
										// size 4 gives 'AWG'; 250 is the smallest size reported in
										// kcmils.
										if (cross_sec >= 250)
											sUnit = "kcmils";
										else 
											sUnit = "AWG";
									}
									else if (sCableAccess == "Metric")
									{
										sUnit = "mm2";
									}
								}
							}
							else
							{
								LastException = new UOMFunctionException(new AttributeNotImportedException("CableAccess"), sFunction);
								return;
							}
						}
						catch (Exception ex)
						{
							ex.Data.Add("NewValue", sNewValue);
							LastException = new UOMFunctionException(new ExecutingUOMFunctionException(ex), sFunction);
						}
						break;
					default:
                        // An unrecognised function name is recorded as an error and is not passed
                        // through.
                        LastException = new UOMFunctionException(new UnknownUOMFunctionException(), sFunction);
                        break;
                }
                return;
            }

            /// <summary>
            /// Returns the unit attribute of the AttValue child whose value attribute equals the
            /// given text, or null with LastException set when no child matches. The match is exact
            /// and case-sensitive.
            /// </summary>
            private string FindUnit(XmlNode objAttNode, string sDependOnAttValue)
            {
                string sSPELUnit = string.Empty;
                XmlNode objAttValNode = objAttNode.SelectSingleNode("AttValue[@value='" + sDependOnAttValue + "']");
                if (objAttValNode != null)
                {
                    sSPELUnit = objAttValNode.Attributes.GetNamedItem("unit").Value;
                }
                else
                {
                    LastException = new DependOnValueNotFoundException(sDependOnAttValue);
                    return null;
                }
                return sSPELUnit;
            }

            /// <summary>
            /// Reads the attribute named by DependOn from the component and maps its value to a
            /// unit through FindUnit. The incoming sUnit is replaced by the lookup result, or null
            /// is returned with LastException set when the component lacks that attribute or no
            /// AttValue matches.
            /// </summary>
            private string RunDependOn(string sUnit, XmlNode objAttNode)
            {
                string sDependOnAtt = string.Empty;

                sDependOnAtt = objAttNode.Attributes["DependOn"].Value;
                XPathNavigator objAttV = SpelUtilities.Xml.General.SeekAttribute(sDependOnAtt, m_objEtapComponentNode);
                if (objAttV != null)
                {
                    string sAttV = objAttV.Value;
                    sUnit = FindUnit(objAttNode, sAttV);
                    if (LastException != null)
                    {
                        return null;
                    }
                }
                else
                {
                    LastException = new DependOnException(new AttributeNotImportedException(sDependOnAtt), sDependOnAtt);
                    return null;
                }
                return sUnit;
            }
        }

		#region Member Variables
        /// <summary>
        /// Progress is reported in blocks of this many attributes; MapAttributes reports any
        /// remainder after its loop.
        /// </summary>
        private const int REPORT_PROGRESS_STEPS = 20;

        /// <summary>
        /// The name of the XML file which contains the item types which should be retrieved from Etap
        /// </summary>
        /// <remarks></remarks>
        private static volatile string m_sMapItemTypesFileName;
        /// <summary>
        /// Loaded once by Initialize and shared by every instance; MapItemType and SetItemType only
        /// query it.
        /// </summary>
        private static XmlDocument _objMapItemTypesXml;

        /// <summary>
        /// The XML file which holds all the mappings between etap and spel UOM of each attribute
        /// for any item type
        /// </summary>
        /// <remarks></remarks>
        private static volatile string m_sMapUOMXmlFile;

        /// <summary>
        /// Holds the values of the mapping between the UOM of etap attribute and spel attribute
        /// and the items types
        /// </summary>
        /// <remarks></remarks>
        private static XmlDocument _objMapUOMXML;

        /// <summary>
        /// Created on first use through the BO property.
        /// </summary>
        private Valnovex.Spel.BO.Common.IBOCommon _BO;

        /// <summary>
        /// Holds the reference for the mapped item type in order to
        /// avoid mapping every atttribute.
        /// This variable must be reseted for every new task.
        /// </summary>
        /// <remarks></remarks>
        private XmlNode m_objMappedItemType;

        /// <summary>
        /// reference to the colleciton of created tasks which will
        /// be processed by the process thread later on.
        /// </summary>
        /// <remarks></remarks>
        private TasksCollection m_colCreatedTasks;

        /// <summary>
        /// Holds the XML node in ETAP which represents the object that should be retrieved
        /// </summary>
        /// <remarks></remarks>
        private XPathNavigator m_objEtapComponentNode;
        
        /// <summary>
        /// This function should retrieve the next ETAP XPathNode
        /// The function should return null if there are no more XPathNodes
        /// Each new thread should have its own function since 
        /// The enumerator is not thread-safe
        /// </summary>
        /// <remarks></remarks>
        private GetNextTaskDelegate m_delGetNextTask;
        #endregion

        /// <summary>
        /// This is the initialization function which should be called before using this class.
        /// It loads the relevent files for getting the mapping between the ETAP item types and 
        /// SPEL item types.
        /// </summary>
        /// <remarks></remarks>
        internal static void Initialize()
        {
            # region Load item types mapping file from XML
            m_sMapItemTypesFileName = UtilitiesGeneral.GetFilePathInSystemPath("SPEL-EtapItemTypes.xml", true);
            // A missing file path stops initialization with RetrieveResourceNotFoundException
            // before the document is loaded; errors from Load propagate to the caller.
            if (string.IsNullOrEmpty(m_sMapItemTypesFileName))
            {
                throw new RetrieveResourceNotFoundException("SPEL-EtapItemTypes.xml");
            }
            // The document is replaced, not merged, so calling Initialize again reloads the
            // mappings for every instance.
            _objMapItemTypesXml = new XmlDocument();
            _objMapItemTypesXml.Load(m_sMapItemTypesFileName);
            #endregion

            #region Load physical attributes mapping file from XML
            m_sMapUOMXmlFile = UtilitiesGeneral.GetFilePathInSystemPath("ETAP_UOM_converting.xml", true);
            if (string.IsNullOrEmpty(m_sMapUOMXmlFile))
            {
                throw new RetrieveResourceNotFoundException("ETAP_UOM_converting.xml");
            }

            _objMapUOMXML = new XmlDocument();
            _objMapUOMXML.Load(m_sMapUOMXmlFile);
            #endregion
        }

        /// <summary>
        /// Creates the business-object interface on first access and reuses it afterwards; Create
        /// and MapAttributeValue use it to obtain dummy items.
        /// </summary>
        private IBOCommon BO
        {
            get
            {
                if (ReferenceEquals(_BO, null))
                    _BO = Valnovex.Spel.ApplicationManager.Factory.GetBOCommon();

                return _BO;
            }
        }

		#region Events
		
		/// <summary>
		/// The event is static, so a handler receives events from every thread instance and must
		/// use the sender to tell them apart.
		/// </summary>
		internal static event StartNewTaskEventHandler StartNewTask;

		/// <summary>
		/// Raised by Create after a task has been added to the collection and before its attributes
		/// are mapped, carrying the attribute count for progress.
		/// </summary>
		protected void OnStartNewTask(object sender, StartNewTaskEventArgs e)
		{
			if (StartNewTask != null)
				StartNewTask(sender,e);
		}

		#endregion

        /// <summary>
        /// colTasks is the collection every created task is added to; keys are the task's
        /// SourceUID, with 'DELETE' appended for delete tasks.
        /// </summary>
        public CreateTaskThread(GetNextTaskDelegate delGetNextTask, TasksCollection colTasks)
        {
            m_delGetNextTask = delGetNextTask;
            m_colCreatedTasks = colTasks;
        }

		/// <summary>
		/// This is the main functio of the class. This is actually te thread routine.
		/// It loops while there are still tasks to process. It validates that the task has not already been created.
		/// Then it calls the Create function of the 
		/// </summary>
		/// <remarks></remarks>
        public override void Run()
        {
            try
            {
                string sIID = null;
                string sEtapComponentID = "";
				string sGDID = "";
				bool bUseTag = false;

                // The first node is fetched before the loop and each later one in finally, so a
                // failure on one component never keeps the loop from advancing.
                m_objEtapComponentNode = m_delGetNextTask();
                while (m_objEtapComponentNode != null)
                {
                    try
                    {
                        // Breaking here still runs the finally block, so one more node is taken
                        // from the delegate before the loop ends.
                        if (ShouldStop)
                            break;
                        sEtapComponentID = "";
                        sIID = m_objEtapComponentNode.GetAttribute("IID", "");
						sGDID = m_objEtapComponentNode.GetAttribute("OtiGUID", "");

                        sEtapComponentID = m_objEtapComponentNode.GetAttribute("ID", "");
						// The connection method chooses the duplicate key: the OtiGUID attribute
						// when it is true, the IID attribute otherwise. A component whose key is
						// already in the task collection is skipped.
						bUseTag = General.GetConnectionMethod();
						if ((bUseTag == true && !m_colCreatedTasks.ContainsKey(sGDID)) || (bUseTag == false && !m_colCreatedTasks.ContainsKey(sIID)))
							Create();
                    }
                    catch (SPELBaseException ex)
                    {
                        SPELBaseException objEx = ex;
                        if (string.IsNullOrEmpty(ex.Message))
                        {
                            objEx = new SPELGeneralException(Resource.GetResource(ResourcesCompNames.g_strComponentName).GetString((int)eTaskResources.g_nresItemFailedVersioning, sEtapComponentID), ex);
                        }
                        else
                        {
                            new SPELGeneralException(ex);
                        }
                        // The exception is reported through OnExceptionOccured and processing
                        // continues with the next component.
                        OnExceptionOccured(this, new ExceptionOccuredEventArgs(objEx, this));
                    }
                    catch (Exception ex)
                    {
                        SPELBaseException objEx;
                        // An exception without a message is wrapped with a resource text naming
                        // the component ID; otherwise its message is kept.
                        if (string.IsNullOrEmpty(ex.Message))
                        {
                            objEx = new SPELGeneralException(Resource.GetResource(ResourcesCompNames.g_strComponentName).GetString((int)eTaskResources.g_nresItemFailedVersioning, sEtapComponentID), ex);
                        }
                        else
                        {
                            objEx = new SPELGeneralException(ex.Message, ex);
                        }
                        OnExceptionOccured(this, new ExceptionOccuredEventArgs(objEx, this));
                    }
                    finally
                    {
                        m_objEtapComponentNode = m_delGetNextTask();
                    }
                }
			}
			catch (SPELBaseException ex)
			{
				// Errors outside the per-component handler, such as one from the first delegate
				// call, are reported and end the thread routine.
				OnExceptionOccured(this, new ExceptionOccuredEventArgs(ex, this));
			}
			catch (Exception ex)
			{
				OnExceptionOccured(this, new ExceptionOccuredEventArgs(new SPELGeneralException(ex.Message, ex), this));
			}
        }

		/// <summary>
		/// THis is the main function of the class. It actually packs the ETAP object to a Task class
		/// It creates a modify task in case the object already exists.
		/// </summary>
		/// <remarks></remarks>
        public void Create()
        {
            ISPELItem objPlantItem = null;
            string sSTemp = string.Empty, sDTemp = string.Empty;
            string sSpelItemType;
            string sEtapComponentName;
            string sEtapID;
            string sEtapIID;
			
            bool blnNewTag = false;
            bool blnNewName = false;

			string connectedEquip = "";
			bool useTag = false;
			// The element name of the node is the source item type used for mapping and in error
			// messages.
			sEtapComponentName = m_objEtapComponentNode.Name;

			useTag = General.GetConnectionMethod();
            // MapItemType sets m_objMappedItemType, which MapAttributes and FillRequiredAttrbiutes
            // read later; it stays null when no mapping entry matches.
            MapItemType(sEtapComponentName);
        	int iAttCount = General.GetAttributesCount(m_objEtapComponentNode);
            if (m_objMappedItemType == null)
            {
				// All attributes are reported as done before throwing, so progress still reaches
				// its total for an unmapped component.
				base.OnProgressBy(this, new ProgressByEventArgs(iAttCount, iAttCount));
                throw new ItemTypeMappingNotFoundException(sEtapComponentName);
            }

			sEtapID = m_objEtapComponentNode.GetAttribute("ID", "");
			sEtapIID = m_objEtapComponentNode.GetAttribute("IID", "");
			string guid = m_objEtapComponentNode.GetAttribute("GUID_SPEL", "");
			string tag = m_objEtapComponentNode.GetAttribute("OtiGUID", "");


			// A GUID_SPEL value longer than 32 characters is split: sSTemp holds the first 32
			// characters and sDTemp the rest. For a 40-character value, sSTemp is characters 0 to
			// 31 and sDTemp the last 8.
			if (guid.Length > 32) // Create junction box
			{
				blnNewName = true;
				sSTemp = guid.Substring(0, 32);
				sDTemp = guid.Substring(32);
				guid = guid.Substring(32);
				// The remainder is looked up first to decide which part identifies the item.
				objPlantItem = General.FindItemInSpel(sDTemp,sEtapIID , sEtapID, sEtapComponentName, tag);
			
				// When no item matches the remainder, or the match is already a Junctionbox, the
				// mapping switches to the Junctionbox entry, the first 32 characters become the
				// lookup key, and blnNewTag later adds SP_CircuitID with the remainder.
				if (objPlantItem == null) 
				{
					blnNewTag = true;
					SetItemType(sEtapComponentName,"Junctionbox");
					guid = sSTemp;
				}
				else
				{
					if (objPlantItem.Attributes["ItemTypeName"].ValueAsString.CompareTo("Junctionbox") == 0) 
					{
						blnNewTag = true;
						SetItemType(sEtapComponentName,"Junctionbox");
						guid = sSTemp;
					}
					else // Create Regular MCCUnit
					{
						// An existing item of another type keeps the remainder as the lookup key
						// and the original mapping entry.
						guid = sDTemp;
					}
				}
			}
			// Find the instance in the DB
            objPlantItem = General.FindItemInSpel(guid, sEtapIID, sEtapID, sEtapComponentName, tag);
            // Read after any switch to the Junctionbox entry, so it reflects the entry finally
            // chosen.
            sSpelItemType = m_objMappedItemType.Attributes.GetNamedItem("SPELItemType").Value;
            TaskType taskType;
            EtapTask objTask;
            // Not found: an Add task is built on a dummy item of the mapped type, which serves as
            // OriginalPlantItem so that the attribute checks in MapAttributes have an item to
            // query.
            if (objPlantItem == null)
            {
                taskType = TaskType.Create; // Create
                objPlantItem = General.GetDummyItem(BO, sSpelItemType);
            }
            else
            {
				// On the junction box path an item was found, so its ItemTag replaces the ID used
				// for the task.
				if (blnNewName)
				{
					sEtapID = objPlantItem.Attributes["ItemTag"].ValueAsString;
					blnNewName = false;
				}
				if (sSpelItemType != objPlantItem.GetItemTypeName())
                {
                    // A source Bus mapped onto an existing LocalPanel stays a LocalPanel and is
                    // modified instead of being replaced.
                    if (sSpelItemType == "Bus" && objPlantItem.ItemTypeName == "LocalPanel") 
                    {
						// Override the values
						sSpelItemType = objPlantItem.ItemTypeName;
						taskType = TaskType.Update;
                       
                    }
                    else 
                    {
                        // Delete source and create new target
						if(tag != "" && useTag != false)
						{
							connectedEquip = tag;
						}
						else
						{
							connectedEquip = sEtapIID;
						}
						// Any other type change becomes a Delete task for the existing item plus
						// an Add task for a new dummy item of the mapped type. The delete key is
						// SourceUID plus 'DELETE', so it cannot clash with the Add task's key, and
						// the ItemTypeChangedException is recorded on that task rather than
						// thrown.
						objTask = new EtapTask(TaskType.Delete, "", "ETAP", objPlantItem.GetItemTypeName(), sEtapID, sEtapID, sEtapID, connectedEquip);
                        m_colCreatedTasks.Add(objTask.SourceUID + "DELETE", objTask);
						objTask.SourceItemType = sEtapComponentName;
						objTask.OriginalPlantItem = objPlantItem;
                        objTask.MappingExceptions.Add(new ItemTypeChangedException(sEtapID, objPlantItem.GetItemTypeName(), sSpelItemType));
                        objPlantItem = General.GetDummyItem(BO, sSpelItemType);
                        taskType = TaskType.Create;
                    }
                }
                else
                {
                    taskType = TaskType.Update; // Version
                }
            }

			// The connected equipment is the OtiGUID tag when the connection method is true and a
			// tag exists, otherwise the IID.
			if (tag != "" && useTag != false)
			{
				connectedEquip = tag;
			}
			else
			{
				connectedEquip = sEtapIID;
			}
            {
                // Fill common properties
                EtapTask objNewTask = new EtapTask(taskType, "", "ETAP", sSpelItemType, sEtapID, sEtapID, sEtapID, connectedEquip);
                // Set only on the junction box path; the remainder of GUID_SPEL goes into
                // SP_CircuitID.
                if (blnNewTag)
                {
                    objNewTask.TaskAttributes.Add("SP_CircuitID", new TaskAttribute(objNewTask, "", true, "", sDTemp, "SP_CircuitID"));
                }
                objNewTask.SourceItemType = sEtapComponentName;
                objNewTask.OriginalPlantItem = objPlantItem;
                // The task is added before its attributes are filled, so a stop request leaves it
                // in the collection with whatever attributes were mapped so far.
                m_colCreatedTasks.Add(objNewTask.SourceUID, objNewTask);

				OnStartNewTask(this, new StartNewTaskEventArgs(objNewTask, iAttCount));

                if (ShouldStop)
                    return;

                // MapAttributes moves m_objEtapComponentNode onto the node's attributes; nothing
                // after this call reads the element itself.
                MapAttributes(iAttCount, objNewTask, sEtapComponentName);

                // New items record the source element name in SP_3PDBID.
                if (objNewTask.TaskType == TaskType.Create)
                    objNewTask.TaskAttributes.Add("SP_3PDBID", new TaskAttribute(objNewTask, "", true, "", sEtapComponentName, "SP_3PDBID"));

                if (ShouldStop)
                    return;

                // Required properties are applied last, so their configured values override any
                // mapped values.
                FillRequiredAttrbiutes(objNewTask);

                if (ShouldStop)
                    return;
            }
        }

        /// <summary>
        /// This function fills attributes which are not directly mapped from ETAP
        /// </summary>
        /// <param name="objTask">The task whcih should be filled with required attributes</param>
        /// <remarks></remarks>
        private void FillRequiredAttrbiutes(EtapTask objTask)
        {
            // Only Add tasks receive required properties; existing items keep their values.
            if (objTask.TaskType != TaskType.Create)
                return;

            XmlNode objReqatt = m_objMappedItemType.SelectSingleNode("./SPELRequiredProperties");
            if (objReqatt != null)
            {
                XmlNodeList objReqAttColl = objReqatt.SelectNodes("./SPELRequiredProperty");
                foreach (XmlNode objChild in objReqAttColl)
                {
                    if (ShouldStop)
                        return;

                    // A required property that was already mapped has its value replaced by the
                    // configured one; otherwise it is added with the configured value and an empty
                    // original value.
                    if (!objTask.TaskAttributes.ContainsKey(objChild.Attributes.GetNamedItem("name").Value))
                    {
                        TaskAttribute objTA = new TaskAttribute(objTask, "", true, "", objChild.Attributes.GetNamedItem("value").Value, objChild.Attributes.GetNamedItem("name").Value);
                        objTask.TaskAttributes.Add(objTA);
                    }
                    else
                    {
                        TaskAttribute objOldTA = objTask.TaskAttributes[objChild.Attributes.GetNamedItem("name").Value];
                        objOldTA.NewValue = objChild.Attributes.GetNamedItem("value").Value;
                    }
                }
            }
        }

        /// <summary>
        /// Walks every attribute of the current node with the shared navigator and maps each one to
        /// one or more plant attributes through MapEtapAttributes, writing values via
        /// MapAttributeValue. The UOM entry for the item type is matched case-insensitively by
        /// lower-casing both sides and may be null, which MapAttributeValue handles. A missing
        /// attribute map for the type pair is recorded on the task rather than thrown.
        /// </summary>
        private void MapAttributes(int iAttCount, EtapTask objTask, string sEtapItemType)
        {
            // Find UOM attributes mapping for this item type
            XmlNode objItemTypeUOMAttributes = _objMapUOMXML.SelectSingleNode("//ItemType[translate(@Name, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')='" + sEtapItemType.ToLower() + "']");

            string sEtapAttName;
            string sSpelType = objTask.ItemType;
			// A non-blank SPELMappingType on the mapping entry replaces the task's item type as
			// the key for attribute maps, so the maps are looked up under that type instead.
			if (m_objMappedItemType.Attributes.GetNamedItem("SPELMappingType") != null)
			{
				string sMapType = m_objMappedItemType.Attributes.GetNamedItem("SPELMappingType").Value;
				if (sMapType.Trim() != "")
				{
					sSpelType = sMapType;
				}
			}

            bool blnMapFound = MapEtapAttributes.IsMapFound(sEtapItemType, sSpelType);
            int iCount = 0;
            // Moves the navigator from the element onto its first attribute; from here on,
            // m_objEtapComponentNode.Name and Value refer to the current attribute, which
            // MapAttributeValue relies on.
            m_objEtapComponentNode.MoveToFirstAttribute();

            // For each attribute in ETAP object
            // loop Attributes
            do
            {
                // iCount counts every attribute, including those without a mapping.
                iCount++;

                sEtapAttName = m_objEtapComponentNode.Name.Clone().ToString();
                List<string> objMappedAtt = MapEtapAttributes.MapAttribute(sEtapItemType, sSpelType, sEtapAttName);
                // Find the SPEL attribute name according to the ETAP att name to give a new value for it
                if (!ReferenceEquals(objMappedAtt, null) && objMappedAtt.Count != 0)
                {
                    foreach (string sTempSpelAttName in objMappedAtt)
                    {
                        try
                        {
                            // A plant attribute is skipped when its read-only mask is set, unless
                            // General lists it as a read-only exception or as change-if-equal.
                            if (objTask.OriginalPlantItem.Attributes.IsAttributeExist(sTempSpelAttName))
                            {
								SPApplicationType objVer = SPApplicationType.SPApplicationElectrical;
                                if (!General.IsExceptionReadOnly(sTempSpelAttName) &&
                                    !General.IsChangeIfEqual(sTempSpelAttName) &&
                                    objTask.OriginalPlantItem.Attributes[sTempSpelAttName].WrappedAttribute.Attribution.CheckReadOnlyMask(ref objVer))
                                {
                                    //This attribute is marked as READONLY in SPEL.
                                    //Skip it
                                    continue;
                                }
                            }

                            // An exception for one attribute is dropped, so the remaining
                            // attributes still map.
                            MapAttributeValue(objTask, sEtapItemType, sEtapAttName, sTempSpelAttName, objItemTypeUOMAttributes);
                        }
                        catch (Exception)
                        {
                        }
                        if (ShouldStop)
                            return;
                    }
                    // Example: with 45 attributes, blocks of 20 are reported at attributes 20 and
                    // 40 when those attributes have mappings, and the final 5 are reported after
                    // the loop.
                    if (iCount % REPORT_PROGRESS_STEPS == 0)
                        base.OnProgressBy(this, new ProgressByEventArgs(iAttCount, REPORT_PROGRESS_STEPS));

                    // After every eighth attribute counted here the thread sleeps 8 ms, yielding
                    // time to other threads.
                    if (iCount % 8 == 0)
                        System.Threading.Thread.Sleep(8);
                }
            } while (m_objEtapComponentNode.MoveToNextAttribute());

            if (iAttCount % REPORT_PROGRESS_STEPS != 0)
                base.OnProgressBy(this, new ProgressByEventArgs(iAttCount, iAttCount % REPORT_PROGRESS_STEPS));

            if (!blnMapFound)
            {
                // Recorded on the task so that processing continues with whatever attributes did
                // map.
                objTask.MappingExceptions.Add(new ItemTypeAttributesMappingNotFoundException(sEtapItemType, objTask.ItemType));
            }
        }
         
        /// <summary>
        /// This function maps 1 etap attribute with its corresponding SPEL attribute
        /// it performs the complex SPEL logic for the output clause!!!
        /// </summary>
        /// <param name="objTask">The task which wraps the current SPEL object</param>
        /// <param name="sEtapItemType">The type of the current ETAP object</param>
        /// <param name="sEtapAttName">The name of the current ETAP attribute</param>
        /// <param name="sSpelAttName">The name of the current SPEL attribute</param>
        /// <param name="objItemTypeUOMAttributes">The XML node which holds the attributes and their UOMs for the ETAP item type</param>
        /// <remarks></remarks>
        private void MapAttributeValue(EtapTask objTask, string sEtapItemType, string sEtapAttName, string sSpelAttName, XmlNode objItemTypeUOMAttributes)
        {
            TaskAttribute objTA;
            string sNewValue;
            string sOriginalValue = string.Empty;
            string sMappedSpelAttVal = string.Empty;
            string sUOMMappedSpelAttVal;
			string sConvertSelectLists = string.Empty;
            bool blnWriteValue = true;
            decimal dblNumValue;

            try
            {
                // Only the first source attribute mapped to a plant attribute sets it; later ones
                // targeting the same plant attribute are ignored.
                if (!objTask.TaskAttributes.ContainsKey(sSpelAttName))
                {
                    // Update the value
                    //
                    // Here we perform the complex logic defined in SPEL
                    // We read from the model what should be the values of the attributes
                    // 3 special values should be recorded:
                    // 1. OriginalValue: This is the value taht was on the model before the retrieve
                    // This value will serve for the OriginalValue clause in the output XML
                    // 2. Mapped Value: This is the value that was on the ETAP file before any UOM updates, 
                    // but AFTER selectlist changes.
                    // This value will be serving the output clause as well as will be used to compare
                    // to the current value of the object to understand if this atribute should be
                    // overriden or not.
                    // 3. Updated Value -  This is the updated value. This value should be
                    // the value of the attribute after the retrieve, saved in the SPEL model.
                    //
                    // We initialize the Mapped, Updated and the original values
                    // for current attribute.
                    sMappedSpelAttVal = string.Empty;
                    sMappedSpelAttVal = string.Empty;
                    // The navigator is on the current attribute, so Value is the raw source text,
                    // kept unchanged in sOriginalValue for SourcePropertyValue.
                    sNewValue = m_objEtapComponentNode.Value;
                    sOriginalValue = sNewValue;

					// Numeric values are rounded to three decimals, then trailing zeros after the
					// '.' are removed, along with the '.' itself when nothing follows it.
					// Examples: 12.34000 gives '12.34', 5.0004 gives '5' and 7.12356 gives
					// '7.124'; text without a '.' keeps its digits.
					if (decimal.TryParse(sNewValue, out dblNumValue))
					{
						//Round the value
						//Strip all trailing zeros
						dblNumValue = Math.Round(dblNumValue, 3);
						sNewValue = dblNumValue.ToString();
						int indexOfDot = sNewValue.IndexOf(".");
						if (indexOfDot > 0)
						{
							while (sNewValue.Length >= indexOfDot && sNewValue.Substring(sNewValue.Length - 1, 1) == "0")
								sNewValue = sNewValue.Substring(0, sNewValue.Length - 1);
							if (sNewValue.IndexOf(".") == sNewValue.Length - 1)
								sNewValue = sNewValue.Substring(0, sNewValue.Length - 1);
						}
					}

                    //
                    // Convert the value in SPEL UOM and save it in the output table
                    // 
                    if (objItemTypeUOMAttributes == null && objTask.OriginalPlantItem.Attributes[sSpelAttName].WrappedAttribute.Attribution.ItemType == SPEnumAttributionType.SPEnumAttrTypeInput)
                        throw new ItemTypeUOMMappingNotFoundException(sEtapItemType, objTask.ItemType);
					
					// Without a UOM entry, an input-type attribute fails above with
					// ItemTypeUOMMappingNotFoundException, which MapAttributes drops; other
					// attributes go on without conversion.
					if (objItemTypeUOMAttributes != null)
					{
						// A new converter is made for each attribute, so LastException reflects
						// only this conversion.
						UOMConverter objUomMapper = new UOMConverter(m_objEtapComponentNode);
						sUOMMappedSpelAttVal = objUomMapper.ConvertUOM(sEtapAttName, objItemTypeUOMAttributes, sNewValue);
						// A conversion error stops the attribute only when the plant attribute
						// exists and is input-type; otherwise the value continues without a unit.
						// The rethrown ConvertUOMException is caught at the end of this method, so
						// the attribute is not written.
						if (objUomMapper.LastException != null && objUomMapper.LastException is ConvertUOMException
							&& objTask.OriginalPlantItem.Attributes.IsAttributeExist(sSpelAttName) && objTask.OriginalPlantItem.Attributes[sSpelAttName].WrappedAttribute.Attribution.ItemType == SPEnumAttributionType.SPEnumAttrTypeInput)
						{
							throw objUomMapper.LastException;
						}

						// A null or empty result keeps the unconverted value.
						if (!string.IsNullOrEmpty(sUOMMappedSpelAttVal))
						{
							sNewValue = sUOMMappedSpelAttVal;
						}
					}
					
                    //
                    // In some cases we need to convert the select list text in ETAP to a select list text in SPEL. 
                    // 
                    sConvertSelectLists = ConvertSelectLists.ConvertValue(sEtapItemType, objTask.ItemType, sEtapAttName, sSpelAttName, sNewValue);
                    // A non-empty select-list conversion replaces the value; an empty result means
                    // no conversion applies.
                    if (!string.IsNullOrEmpty(sConvertSelectLists))
                        sNewValue = sConvertSelectLists;

                    // Store the mapped ETAP value
                    if (objTask.TaskType == TaskType.Create)
					{
						// For Add tasks the mapped value is captured before CorrectValue; for
						// Modify tasks it is set later from the model.
						sMappedSpelAttVal = sNewValue;
					}
				
					//We correct the values after the UOM to fix some invalid ranges
					sNewValue = CorrectValue(objTask.ItemType, sSpelAttName, sNewValue);
					
					// When a Bus maps to a Circuit, ItemTag keeps the existing item's tag instead
					// of the source value.
					if (objTask.ItemType.ToUpper().CompareTo("CIRCUIT") == 0 && sEtapItemType.ToUpper().CompareTo("BUS") == 0)
					{
						if (sSpelAttName.CompareTo("ItemTag") == 0)
						{
							sNewValue = objTask.OriginalPlantItem.Attributes["ItemTag"].ValueAsString;
						}
					}

                    // Verify writing criteria
                    // the purpose of the folloiwng code block is to finally decide if the attribute should be written or not
                    // this can be affected by SPEL logic.
                    blnWriteValue = true;
					// Empty values are never written to new items.
					if (objTask.TaskType == TaskType.Create && string.IsNullOrEmpty(sNewValue))
					{
						blnWriteValue = false;
					}
					else if (objTask.TaskType == TaskType.Update && objTask.OriginalPlantItem.Attributes.IsAttributeExist(sSpelAttName))
					{
						// For input-type attributes, the new value is set on a dummy item of the
						// same type and read back as its SIValue, so the comparison with the model
						// uses the same unit basis. The write and read happen under a lock on that
						// dummy.
						string sChNewValue = sNewValue;
						if (objTask.OriginalPlantItem.Attributes[sSpelAttName].WrappedAttribute.Attribution.ItemType == SPEnumAttributionType.SPEnumAttrTypeInput)
						{

							ISPELItem objDummy = General.GetDummyItem(BO, objTask.ItemType); //Get a dummy object per item type
							lock (objDummy)
							{
								
								objDummy.Attributes[sSpelAttName].Value = sNewValue; //Update value of originalplantitem.attribute Input in UOM of Update value for "Check if value is same"
								sChNewValue = objDummy.Attributes[sSpelAttName].SIValue.ToString(); // store in new variable.
							}
						}

                        // Otherwise, we should write the value only if it is not equal to the
                        // current value in the model, or SPEL logic asks to do so
                        if (!objTask.OriginalPlantItem.Attributes[sSpelAttName].Equals(sChNewValue) ||
                            General.IsChangeIfEqual(sSpelAttName))
                        {
                            //
                            // If there is a change, we update the source value for the output
                            //

                            sMappedSpelAttVal = objTask.OriginalPlantItem.Attributes[sSpelAttName].ValueAsString;
						}
                        else
                        {
                            // Equal values on a Modify task are left out unless General marks the
                            // attribute as change-if-equal; when a value is written, the mapped
                            // value is the model's current value as a string.
                            blnWriteValue = false;
                        }
                    }
                    // The task attribute records the mapped value, the new value, and the source
                    // attribute's name and raw text.
                    if (blnWriteValue)
                    {
                        //
                        // Finally we write the value!!!
                        //
                        objTA = new TaskAttribute(objTask, "", true, sMappedSpelAttVal, sNewValue, sSpelAttName);
                        objTA.SourcePropertyValue = sOriginalValue;
                        objTA.SourcePropertyName = sEtapAttName;
                        objTask.TaskAttributes.Add(sSpelAttName, objTA);
                    }
                }
            }
            catch (ConvertUOMException)
            {
            }
        }

#region CorrectValue
        /// <summary>
        /// Applies fixed corrections by plant item type and attribute name, both compared in upper
        /// case except for the exact SP_ID checks. The type rules run first; the attribute rules
        /// then also test the incoming value, not the value the type rules produced.
        /// </summary>
        private static string CorrectValue(string sSpelItemType, string sSpelAttName, string sNewValue)
        {
            string sNewValueTemp = sNewValue;
            switch (sSpelItemType.ToUpper())
            {
                case ("CABLE"):
                    switch (sSpelAttName.ToUpper())
                    {
                        // Example: NoOfParalleledCable '1' becomes '0'.
                        case ("NOOFPARALLELEDCABLE"):
                            if (sNewValue == "1")
                                sNewValueTemp = "0";
                            break;
                    }
                    break;
                case ("CIRCUIT"):
                    // A Circuit SP_ID longer than 32 characters keeps everything after the first
                    // 32, and a Junctionbox SP_ID keeps only the first 32, matching the split in
                    // Create.
                    if (sSpelAttName.CompareTo("SP_ID") == 0)
                        if (sNewValue.Length > 32)
                        sNewValueTemp = sNewValue.Substring(32);
                    break;
				case ("JUNCTIONBOX"):
					if (sSpelAttName.CompareTo("SP_ID") == 0)
						if (sNewValue.Length > 32)
						sNewValueTemp = sNewValue.Substring(0, 32);
					break;
			}
            switch (sSpelAttName.ToUpper())
            {
                // Only the exact text '0 kV' is cleared to an empty string.
                case ("RATEDVOLTAGE"):
                    if (sNewValue == "0 kV")
                        return "";
                    break;
                case ("OPERATINGFACTOR"):
                case ("POWERFACTORFULLLOAD"):
                case ("POWERFACTOR75LOAD"):
                case ("POWERFACTORHALFLOAD"):
                case ("EFFICIENCYFULLLOAD"):
                case ("EFFICIENCY75LOAD"):
                case ("EFFICIENCYHALFLOAD"):
                case ("POWERFACTORATSTARTING"):
                case ("DEMANDFACTOR"):
                    // Only the exact text '0' becomes '0.01'.
                    if (sNewValue == "0")
                        sNewValueTemp = "0.01";
                    break;
            }
            return sNewValueTemp;
        }
#endregion

        #region HELPER_FUNCTIONS
        /// <summary>
        /// Chooses the first ItemType entry whose ETAPItemType matches case-insensitively and whose
        /// filters all hold for the current node, and stores it in m_objMappedItemType, which is
        /// left null when none qualifies. An entry without a Filters element matches at once.
        /// </summary>
        private void MapItemType(string sEtapItemType)
        {
            string sQuery = "//ItemType[translate(@ETAPItemType, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')='" + sEtapItemType.ToLower() + "']";

            XmlNodeList objNodeColl = _objMapItemTypesXml.SelectNodes(sQuery);
            m_objMappedItemType = null;
            //Select the first ItemType whcih matches the filters
            for (int iINdex = 0; iINdex < objNodeColl.Count && m_objMappedItemType == null; iINdex++)
            {
                if (ShouldStop)
                    return;
                XmlNode objChildNode = objNodeColl[iINdex];
                XmlNode objFilters = objChildNode.SelectSingleNode("./Filters");
                //If no filters - we got a match
                if (objFilters == null)
                {
                    m_objMappedItemType = objChildNode;
                    continue;
                }
                XmlNodeList objFnodeCol = objFilters.SelectNodes("./Filter");
                if (objFnodeCol == null)
                {
                    m_objMappedItemType = objChildNode;
                    continue;
                }

                bool blnIsValidMap = true;
                // The first failing filter ends the check for that entry.
                for (int iFilterIndex = 0; blnIsValidMap && iFilterIndex < objFnodeCol.Count; iFilterIndex++)
                {
                    XmlNode objFilter = objFnodeCol[iFilterIndex];
                    string sFilterName = objFilter.Attributes.GetNamedItem("attribute").Value;
                    string sFilterVal = objFilter.Attributes.GetNamedItem("value").Value;
                    // Filter attributes are read from the current node; a missing attribute reads
                    // as an empty string.
                    string sActAtt = m_objEtapComponentNode.GetAttribute(sFilterName, "");
                    // A filter value of 'isvalidid' requires a valid ID, '>32' requires more than
                    // 32 characters with a valid ID after the first 32, and any other value must
                    // equal the attribute text exactly. For example, a filter value 'true' matches
                    // only an attribute whose text is 'true'.
                    switch (sFilterVal.ToLower())
                    {
                        case ("isvalidid"):
                            blnIsValidMap = SpelUtilities.General.IsValidID(sActAtt);
                            break;
                        case (">32"):
                            if (sActAtt.Length > 32)
                            {
                                sActAtt = sActAtt.Substring(32);
                                blnIsValidMap = SpelUtilities.General.IsValidID(sActAtt);
                            }
                            else
                            {
                                blnIsValidMap = false;
                            }
                            break;
                        default:
                            blnIsValidMap = sActAtt == sFilterVal;
                            break;
                    }
                }
                // The valid filter found. Map teh SPEL item type according to it
                if (blnIsValidMap)
                    m_objMappedItemType = objChildNode;
            }
        }

		/// <summary>
		/// Like MapItemType but ignores filters: it picks the first matching entry whose
		/// SPELItemType equals itemType exactly, and m_objMappedItemType stays null when none does.
		/// </summary>
		private void SetItemType(string sEtapItemType, string itemType)
		{
			string sQuery = "//ItemType[translate(@ETAPItemType, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')='" + sEtapItemType.ToLower() + "']";

			XmlNodeList objNodeColl = _objMapItemTypesXml.SelectNodes(sQuery);
			m_objMappedItemType = null;
			//Select the first ItemType whcih matches the filters
			for (int iINdex = 0; iINdex < objNodeColl.Count && m_objMappedItemType == null; iINdex++)
			{
				// A stop request returns with m_objMappedItemType still null.
				if (ShouldStop)
					return;
				XmlNode objChildNode = objNodeColl[iINdex];
				if (objChildNode.Attributes["SPELItemType"].Value.CompareTo(itemType) == 0)
				{
					m_objMappedItemType = objChildNode;
					continue;
				}
			}
		}
		#endregion
    }
}
