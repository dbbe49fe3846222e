/*
 * Holds the placement behaviours of a 2D symbol or smart label in fields with defaults, and moves
 * them between three stores. ReadSymbolProperties loads them from the custom document properties
 * of a file or an embedded document, and keeps every unrecognised property in a user-property
 * collection. WriteBehaviors saves the non-default values into a fresh "_Behaviors" attribute set,
 * and ReadBehaviors loads them back. WriteUserProperties copies the collected user properties into
 * the standard attribute set, and ConsolidateAttributes moves a symbol's "SymbolAttr" attributes
 * there. Initialize must run first, since it supplies the application and the document-property
 * reader that the other methods use.
 */
using System;
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Components;
using Valnovex.RAD2D.Helper;
using Valnovex.RAD2D.Components.DocProperties;
using Valnovex.RAD2D.Components.SessionManager;
namespace Valnovex.RAD2D.Components
{	public class CSymbolBehaviors : RADObject
	{
		//Behaviors
		private bool m_bCanMirror = true;
		/// <summary>
		/// Rotation step defaults to Math.PI / 2, about 1.5708. SetAttributeData compares against
		/// this same expression to decide whether to write it, so changing the default here means
		/// changing that comparison too.
		/// </summary>
		private double m_dRotateStep = Convert.ToDouble(Math.PI) / 2;
		private bool m_bGlueToTarget;
		private bool m_bAlignParallel;
		private bool m_bIsLabel;
		private bool m_bLeaderline;
		private bool m_bGraphicsFitToText;
		/// <summary>
		/// Starts at the enum's zero value. Only values other than eSymNone are written to the
		/// attribute set.
		/// </summary>
		private eSymOutput m_iOutput;
		private string m_strPostDropCommand = "";
		private string m_strDescription = "";
		private string m_strKey = "";
		/// <summary>
		/// The three handle flags default to true. SetAttributeData writes them only when false,
		/// and ReadSymbolProperties can only turn them off.
		/// </summary>
		private bool m_bMirrorHandles = true;
		private bool m_bRotateHandles = true;
		private bool m_bScaleHandles = true;

		/// <summary>
		/// Position 2 is the default and the one value SetAttributeData leaves out of the attribute
		/// set.
		/// </summary>
		private int m_intDoubleClickLabelPosition = 2;
        private bool m_bDoubleClickLabel;

		/// <summary>
		/// The two override flags, DisplayDynamics and HasReflection are only held and exposed
		/// through properties. No read or write method in this class stores or loads them.
		/// </summary>
		private bool m_bAlignParallelOverride;
		private bool m_bGlueToTargetOverride;
		private bool m_bDisplayDynamics = true;
		private bool m_bHasReflection;
		/// <summary>
		/// Empty means no lookup table. Empty values are not written, and blank document properties
		/// do not replace the current name.
		/// </summary>
		private string m_strLookupTableFilename = "";
        private bool m_bSplitElementOnDrop = false;


		/// <summary>
		/// Document properties whose names are not behaviour keys. The collection is rebuilt on
		/// every ReadSymbolProperties call, set to null when that call fails, and consumed by
		/// LocalWriteUserProperties.
		/// </summary>
		private CUserProps m_collUserProps;
		/// <summary>
		/// Needed by SetAttributeData and LocalWriteUserProperties to switch calculation off and on
		/// for the active document. It is set by Initialize or by the Application property.
		/// </summary>
		private Application m_Application;
		/// <summary>
		/// Created only in Initialize. ReadSymbolProperties uses it to open a file or attach to an
		/// embedded document and then enumerate its custom properties.
		/// </summary>
		private Valnovex.RAD2D.Components.DocProperties.CustomDocProps m_DocProps;


		/// <summary>
		/// Adds one typed attribute to the set and stores the value through the generic SetValue.
		/// Failures go to Logger.HandleRADError rather than being rethrown from here, so one failed
		/// add does not end SetAttributeData's sequence of adds.
		/// </summary>
		private void AddAttributeData<T>(AttributeSet attSet,
									 string strName, AttributeTypeConstants attrType, T data)
		{
			// m_bIsLogging and m_log are not declared in this class, so they come from RADObject.
			// Every method here wraps its work in start and end log calls guarded by this flag.
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CSymbolBehaviors.AddAttributeData", this, 4);
				m_log.LogParameter("object", attSet);
                m_log.LogParameter("System.String", strName);
                m_log.LogParameter("System.Int32", attrType);
				m_log.LogParameter("object", data);
			}						 
			Attribute att = null;
			try
			{
                 att = (Attribute)attSet.Add(strName, attrType);
                 att.SetValue<T>(data);
				 att = null;
			}
			catch(Exception e)
			{
				Logger.HandleRADError(e, "Error in CSymbolBehaviors.AddAttributeData");
			}
			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("CSymbolBehaviors.AddAttributeData");
			}
		}

		/// <summary>
		/// Writes only the behaviours that differ from their field defaults, so a set written for a
		/// default-configured object is empty and a reader must start from the same defaults.
		/// PostDropCommand, Description and Key are never written here; they come only from
		/// document properties.
		/// </summary>
		private void SetAttributeData(AttributeSet attSet)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CSymbolBehaviors.SetAttributeData", this, 1);
				m_log.LogParameter("object", attSet);
			}				

			try
			{

				// The application is checked before anything touches the document, because
				// calculation is switched off on its active document for the whole batch of adds.
				if (m_Application == null)
				{
                    throw new Exceptions.Rad2dExpectedObjectIsNullException("CSymbolBehaviors.SetAttributeData has null application object");
				}
                // Calculation stays off while the attributes are added. The finally block switches
                // it back on after the adds, whether or not they failed.
                m_Application.ActiveDocument.CalculateOff();

				bool bVal;
				double dVal;
				eSymOutput iOutput;
				int iVal;
				string strVal;

				bVal = this.IsLabel;
				if (bVal)
				{
					AddAttributeData<bool>(attSet, "_IsLabel", 
                           AttributeTypeConstants.igAttrTypeBoolean, bVal);
				}

				// Example: a RotateStep of Math.PI / 4, about 0.7854, fails the equality test
				// below and is written as a double, while Math.PI / 2 is skipped because a
				// reader's default already gives that value.
				dVal = this.RotateStep;
				//Write the rotate step only if the user wants the angle to change from 90.
				//Even if the user wants it as 90.0, it would be same as the default
				if (!(Valnovex.RAD2D.Helper.RADHelper.AreEqual(dVal, (Convert.ToDouble(Math.PI) / 2))))
				{
					AddAttributeData<double>(attSet, "_RotateStep", 
                           AttributeTypeConstants.igAttrTypeDouble, dVal);
				}
				bVal = this.CanMirror;
				//Write only if the user has specified don't allow mirror
				if (!bVal)
				{
					AddAttributeData<bool>(attSet, "_CanMirror", 
                           AttributeTypeConstants.igAttrTypeBoolean, bVal);
				}


				bVal = this.GlueToTarget;
				//Write only if the default is changed
				if (bVal)
				{
					AddAttributeData<bool>(attSet, "_GlueToTarget", 
                           AttributeTypeConstants.igAttrTypeBoolean, bVal);
				}

				bVal = this.AlignParallel;
				//Write only if the user wants the default to be changed
				if (bVal)
				{
					AddAttributeData<bool>(attSet, "_AlignParallel", 
                           AttributeTypeConstants.igAttrTypeBoolean, bVal);
				}

				bVal = this.Leaderline;
				//write only if the user has specified
				if (bVal)
				{
					AddAttributeData<bool>(attSet, "_Leaderline", 
                           AttributeTypeConstants.igAttrTypeBoolean, bVal);
				}


				bVal = this.GraphicsFitToText;
				//write only if user has specified
				if (bVal)
				{
					AddAttributeData<bool>(attSet, "_GraphicsFitToText", 
                           AttributeTypeConstants.igAttrTypeBoolean, bVal);
				}

				// The enum is stored as its integer value and ReadSymbolAttribData casts it back,
				// so the numbers behind eSymOutput members are what is persisted.
				iOutput = this.Output;
				//Write only if the user has specified this value
				if (iOutput != eSymOutput.LEAVE_AS_SYMBOL)
				{
					AddAttributeData<int>(attSet, "_Output", 
                           AttributeTypeConstants.igAttrTypeInteger, (int)iOutput);
				}

				//Mirror Handles
				bVal = this.MirrorHandles;
				//Write only if user wants to change default
				if (!bVal)
				{
					AddAttributeData<bool>(attSet, "_MirrorHandles", 
                           AttributeTypeConstants.igAttrTypeBoolean, bVal);
				}

				//Rotate Handles
				bVal = this.RotateHandles;
				//write only if user wants to change default
				if (!bVal)
				{
					AddAttributeData<bool>(attSet, "_RotateHandles", 
                           AttributeTypeConstants.igAttrTypeBoolean, bVal);
				}

				//write only if user wants to change  default
				bVal = this.ScaleHandles;
				if (!bVal)
				{
					AddAttributeData<bool>(attSet, "_ScaleHandles", 
                           AttributeTypeConstants.igAttrTypeBoolean, bVal);
				}

				//Write only if user wants to
				bVal = this.DoubleClickLabel;
				if (bVal)
				{
					AddAttributeData<bool>(attSet, "_DoubleClickLabel", 
                           AttributeTypeConstants.igAttrTypeBoolean, bVal);
				}

				// Example: a position of 3 is written as an integer attribute, while 2 matches the
				// field default and is left out.
				iVal = this.DoubleClickLabelPosition;
				//Write only if the value is not default
				if (iVal != 2)
				{
					AddAttributeData<int>(attSet, "_DoubleClickLabelPosition", 
                           AttributeTypeConstants.igAttrTypeInteger, iVal);
				}

				//Write only if user wants to
				strVal = this.LookupTableFilename;
				// Only the empty string is skipped; any other value, including whitespace, is
				// written as a string attribute.
				if (strVal != "")
				{
					AddAttributeData<string>(attSet, "_LookupTableFilename", 
                           AttributeTypeConstants.igAttrTypeString, strVal);
				}

				//Write only if user wants to
				bVal = this.SplitElementOnDrop;
				if (bVal)
				{
					AddAttributeData<bool>(attSet, "_SplitElementOnDrop", 
                           AttributeTypeConstants.igAttrTypeBoolean, bVal);
				}

			}
			catch (Exception e)
			{
				Logger.HandleRADError(e, "Error in CSymbolBehaviors.SetAttributeData");
			}
			finally
			{
                m_Application.ActiveDocument.CalculateOn();
			}
			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("CSymbolBehaviors.SetAttributeData");
			}
		}

		/// <summary>
		/// Walks every attribute in the set and assigns those whose names match the keys
		/// SetAttributeData writes; other names are ignored. Absent attributes leave their fields
		/// untouched, so the result depends on the instance's current values, which equal the
		/// defaults only on a fresh object.
		/// </summary>
		private void ReadSymbolAttribData(AttributeSet attSet)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CSymbolBehaviors.ReadSymbolAttribData", this, 1);
				m_log.LogParameter("object", attSet);
			}						 

			string strName;

			try
			{
				if (attSet == null)
				{
                    throw new Exceptions.Rad2dExpectedObjectIsNullException("CSymbolBehaviors.ReadSymbolAttribData received null attributeset object");
				}

				// GetValue<T> must match the stored type. An exception ends the loop, leaving
				// earlier attributes applied and later ones unread.
				foreach (Attribute att in attSet)
				{
					strName = att.Name;

					// Names are matched exactly and case-sensitively, including the leading
					// underscore.
					switch(strName)
					{
						case "_IsLabel":
							this.IsLabel = att.GetValue<bool>();
							break;
						case "_RotateStep":
							this.RotateStep = att.GetValue<double>();
							break;
						case "_CanMirror":
							this.CanMirror = att.GetValue<bool>();
							break;
						case "_GlueToTarget":
							this.GlueToTarget = att.GetValue<bool>();
							break;
						case "_AlignParallel":
							this.AlignParallel = att.GetValue<bool>();
							break;
						case "_Leaderline":
							this.Leaderline = att.GetValue<bool>();
							break;
						case "_GraphicsFitToText":
							this.GraphicsFitToText = att.GetValue<bool>();
							break;
						case "_Output":
							// The stored int is cast straight to the enum; the cast does not check
							// that the number is a defined member.
							this.Output = (eSymOutput)(att.GetValue<int>());
							break;
						case "_DoubleClickLabel":
							this.DoubleClickLabel = att.GetValue<bool>();
							break;
						case "_DoubleClickLabelPosition":
							this.DoubleClickLabelPosition = att.GetValue<int>();
							break;
						case "_RotateHandles":
							this.RotateHandles = att.GetValue<bool>();
							break;
						case "_MirrorHandles":
							this.MirrorHandles = att.GetValue<bool>();
							break;
						case "_ScaleHandles":
							this.ScaleHandles = att.GetValue<bool>();
							break;
						case "_LookupTableFilename":
							this.LookupTableFilename = att.GetValue<string>();
							break;
						case "_SplitElementOnDrop":
							this.SplitElementOnDrop = att.GetValue<bool>();
							break;
					}
				}
			}
			catch (Exception e)
			{
				Logger.HandleRADError(e, "Error in CSymbolBehaviors.ReadSymbolAttribData");
			}
			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("CSymbolBehaviors.ReadSymbolAttribData");
			}
		}


		/// <summary>
		/// Copies m_collUserProps into the object's standard attribute set, creating that set when
		/// missing. Symbols use the literal name "StandardAttributeSet", while smart labels use the
		/// session manager's DefaultAttrSetName. Only the two object types tested below are
		/// accepted.
		/// </summary>
		private void LocalWriteUserProperties(RADObject objGraphic)
		{
			bool bExists = false;
            AttributeSet attrSetDefault = null;
            Attribute att = null;
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CSymbolBehaviors.LocalWriteUserProperties", this, 1);
				m_log.LogParameter("object", objGraphic);
			}						 

			// There is nothing to write when ReadSymbolProperties has not run, has failed (null
			// collection) or found no user properties. In that case only a log line is written and
			// calculation is left alone.
			if ((m_collUserProps == null) ||
				(m_collUserProps.Count == 0))
			{
				if (m_bIsLogging)
				{
					m_log.LogToFile("CSymbolBehaviors.LocalWriteUserProperties: The m_collUserProps null or its count is zero");
				}
			}
			else
			{
				try
				{
					if (m_Application == null)
					{
						throw new Exceptions.Rad2dExpectedObjectIsNullException("CSymbolBehaviors.WriteUserProperties has null application object");
					}
					// The type is read as an integer and compared with ObjectType values to choose
					// the cast. Any other type throws into the catch below.
					int intObjType = (int)objGraphic.Type;
					m_Application.ActiveDocument.CalculateOff();

					Symbol2d symbolObj = null;
					SmartLabel.SmartLabel labelObj = null;

					string strAttrSetName = SessionManager.CSessionManager.DefaultAttrSetName;

					if (intObjType == (int)ObjectType.igSymbol2d)
					{
						symbolObj = (Symbol2d)objGraphic;
					}
					else if (intObjType == SmartLabel.SmartLabelClassConstants.igSmartLabel2d)
					{
						labelObj = (SmartLabel.SmartLabel)objGraphic;
					}
					else
					{
						throw new Exceptions.Rad2dExpectedObjectIsNullException("CSymbolBehaviors.WriteUserProperties has null application object");
					}

					// Presence is checked first so that an existing set is reused together with
					// its current attributes, and a new set is added only when absent.
					if (intObjType == (int)ObjectType.igSymbol2d)
					{
						bExists = symbolObj.IsAttributeSetPresent("StandardAttributeSet");
					}
					else
					{
						bExists = labelObj.IsAttributeSetPresent(strAttrSetName);
					}

					if (bExists == true)
					{
						if (intObjType == (int)ObjectType.igSymbol2d)
						{
							attrSetDefault = symbolObj.AttributeSets["StandardAttributeSet"];
						}
						else
						{
							attrSetDefault = labelObj.AttributeSets[strAttrSetName];
						}
					}
					else
					{
						if (intObjType == (int)ObjectType.igSymbol2d)
						{
							attrSetDefault = symbolObj.AttributeSets.Add("StandardAttributeSet");
						}
						else
						{
							attrSetDefault = (AttributeSet)labelObj.AttributeSets.Add(strAttrSetName);
						}
					}

					// A null set would make every add in the loop fail, so it is turned into one
					// exception handled below.
					if (attrSetDefault == null)
					{
						throw new Exceptions.Rad2dExpectedObjectIsNullException("CSymbolBehaviors.WriteUserProperties has null attrSetDefault object");
					}

					// Each property's DataType picks both the attribute type and the unboxing
					// cast. DISP_LONG becomes an int INTEGER attribute, DISP_INT a short SHORT
					// attribute and DISP_SINGLE a float FLOAT attribute. Unboxing needs the exact
					// boxed type, so a DISP_LONG value boxed as short throws. That ends the loop,
					// while properties already added stay in the set. DataType values not listed
					// are skipped.
					foreach(CUserProp prop in m_collUserProps)
					{
						switch (prop.DataType)
						{
							case Valnovex.RAD2D.Components.DocProperties.PropertyTypeConstants.igPropertyBoolean:
								att = (Attribute)attrSetDefault.Add(prop.Name, AttributeTypeConstants.igAttrTypeBoolean);
								att.SetValue<bool>((bool)prop.Value);
								break;
							case Valnovex.RAD2D.Components.DocProperties.PropertyTypeConstants.igPropertyDecimal:
								att = (Attribute)attrSetDefault.Add(prop.Name, AttributeTypeConstants.igAttrTypeDecimal);
								// Currency values go through the untyped SetValue, so no cast is
								// made here.
								att.SetValue(prop.Value);
								break;
							case Valnovex.RAD2D.Components.DocProperties.PropertyTypeConstants.igPropertyDate:
								att = (Attribute)attrSetDefault.Add(prop.Name, AttributeTypeConstants.igAttrTypeDate);
								att.SetValue<DateTime>((DateTime)prop.Value);
								break;
							case Valnovex.RAD2D.Components.DocProperties.PropertyTypeConstants.igPropertyString:
								att = (Attribute)attrSetDefault.Add(prop.Name, AttributeTypeConstants.igAttrTypeString);
								att.SetValue<string>((string)prop.Value);
								break;
							case Valnovex.RAD2D.Components.DocProperties.PropertyTypeConstants.igPropertyTypeDouble:
								att = (Attribute)attrSetDefault.Add(prop.Name, AttributeTypeConstants.igAttrTypeDouble);
								att.SetValue<double>((double)prop.Value);
								break;
							case Valnovex.RAD2D.Components.DocProperties.PropertyTypeConstants.igPropertyTypeInteger:
								att = (Attribute)attrSetDefault.Add(prop.Name, AttributeTypeConstants.igAttrTypeInteger);
								att.SetValue<int>((int)prop.Value);
								break;
							case Valnovex.RAD2D.Components.DocProperties.PropertyTypeConstants.igPropertyTypeShort:
								att = (Attribute)attrSetDefault.Add(prop.Name, AttributeTypeConstants.igAttrTypeShort);
								att.SetValue<short>((short)prop.Value);
								break;
							case Valnovex.RAD2D.Components.DocProperties.PropertyTypeConstants.igPropertyTypeSingle:
								att = (Attribute)attrSetDefault.Add(prop.Name, AttributeTypeConstants.igAttrTypeSingle);
								att.SetValue<float>((float)prop.Value);
								break;
						}
					}

				}
				catch (Exception e)
				{
					Logger.HandleRADError(e, "Error in CSymbolBehaviors.LocalWriteUserProperties");
				}
				finally
				{
					// Pairs with the CalculateOff above so calculation is switched back on after
					// the copy, whether or not it failed.
					m_Application.ActiveDocument.CalculateOn();
				}

				att = null;
				attrSetDefault = null;
			}

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("CSymbolBehaviors.LocalWriteUserProperties");
			}		
		}

		/// <summary>
		/// Must run before the read and write methods: it stores the application and creates the
		/// CustomDocProps reader that ReadSymbolProperties needs. A null appObject throws before
		/// either field is assigned, so both keep their previous values.
		/// </summary>
		public void Initialize(Application appObject)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CSymbolBehaviors.Initialize", this, 1);
				m_log.LogParameter("object", appObject);
			}						 

			try
			{
				if (appObject == null)
				{
                    throw new Exceptions.Rad2dExpectedObjectIsNullException("CSymbolBehaviors.Initialize received null app object");
				}

				this.m_Application = appObject;

				this.m_DocProps =
					new Valnovex.RAD2D.Components.DocProperties.CustomDocProps();
			}
			catch (Exception e)
			{
				Logger.HandleRADError(e, "Error in CSymbolBehaviors.Initialize");
			}
			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("CSymbolBehaviors.Initialize");
			}
		}

		/// <summary>
		/// Drops the application, the document-property reader and the user properties. Methods
		/// that need them fail until Initialize runs again.
		/// </summary>
		public void Terminate()
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CSymbolBehaviors.Terminate", this, 0);
			}	
			
			this.m_Application = null;
			this.m_DocProps = null;
			this.m_collUserProps = null;

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("CSymbolBehaviors.Terminate");
			}
		}

		/// <summary>
		/// Declared with new, so it hides RADObject's Dispose. Only a call made through a
		/// CSymbolBehaviors-typed reference runs this version, which just calls Terminate.
		/// </summary>
		public new void Dispose()
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CSymbolBehaviors.Dispose", this, 0);
			}	

            try
            {
                Terminate();
            }
			catch (Exception e)
			{
				Logger.HandleRADError(e, "Error in CSymbolBehaviors.Dispose");
			}
			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("CSymbolBehaviors.Dispose");
			}				
		}

		/// <summary>
		/// Replaces the symbol's "_Behaviors" set rather than adding to it. SetAttributeData writes
		/// only non-default values, so without the removal a leftover attribute from an earlier
		/// write would keep an old setting. For example, a _CanMirror of false would survive after
		/// mirroring was allowed again.
		/// </summary>
		public void WriteBehaviors(Symbol2d symbol)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CSymbolBehaviors.WriteBehaviors", this, 1);
				m_log.LogParameter("object", symbol);
			}				

			AttributeSet attSet = null;

			try
			{

				if (symbol == null)
				{
                    throw new Exceptions.Rad2dExpectedObjectIsNullException("CSymbolBehaviors.WriteBehaviors received null symbol object");
				}

				//Delete the _Behaviors attribute set if it exists
				if (symbol.IsAttributeSetPresent("_Behaviors"))
				{
					symbol.AttributeSets.Remove("_Behaviors");
				}

                // The new set starts empty, so after SetAttributeData it holds exactly the current
                // non-default behaviours.
                attSet = (AttributeSet)symbol.AttributeSets.Add("_Behaviors");

				if (attSet == null)
				{
                    throw new Exceptions.Rad2dExpectedObjectIsNullException("CSymbolBehaviors.WriteBehaviors: Unable to add the behaviors to the symbol. ");
				}

				SetAttributeData(attSet);

			}
			catch (Exception e)
			{
				Logger.HandleRADError(e, "Error in CSymbolBehaviors.WriteBehaviors");
			}
			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("CSymbolBehaviors.WriteBehaviors");
			}
		}

		/// <summary>
		/// Same remove-then-write sequence as the Symbol2d overload, applied to a smart label's
		/// attribute sets.
		/// </summary>
		public void WriteBehaviors(SmartLabel.SmartLabel smartLabel)
		{
			AttributeSet attSet = null;

			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CSymbolBehaviors.WriteBehaviors", this, 1);
				m_log.LogParameter("object", smartLabel);
			}						 

			try
			{

				if (smartLabel == null)
				{
                    throw new Exceptions.Rad2dExpectedObjectIsNullException("CSymbolBehaviors.WriteBehaviors received null SmartLabel object");
				}

				//Delete the _Behaviors attribute set if it exists
				if (smartLabel.IsAttributeSetPresent("_Behaviors"))
				{
					smartLabel.AttributeSets.Remove("_Behaviors");
				}

                attSet = (AttributeSet)smartLabel.AttributeSets.Add("_Behaviors");

				SetAttributeData(attSet);

			}
			catch (Exception e)
			{
				Logger.HandleRADError(e, "Error in CSymbolBehaviors.WriteBehaviors");
			}

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("CSymbolBehaviors.WriteBehaviors");
			}
		}

		/// <summary>
		/// Loads behaviours from the symbol's "_Behaviors" set into the fields. A missing set is
		/// not treated as a failure: it is only logged, and every field keeps its current value.
		/// </summary>
		public void ReadBehaviors(Symbol2d symbol)
		{
			AttributeSet attSet  = null;

			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CSymbolBehaviors.ReadBehaviors", this, 1);
				m_log.LogParameter("object", symbol);
			}						 

			try
			{
				if (symbol == null)
				{
                    throw new Exceptions.Rad2dExpectedObjectIsNullException("CSymbolBehaviors.ReadBehaviors received null symbol object");
				}

				if (!(symbol.IsAttributeSetPresent("_Behaviors")))
				{
					if (m_bIsLogging)
					{
						m_log.LogToFile("CSymbolBehaviors.ReadBehaviors Error: There is no attributeSet _Behaviors");
					}
				}
				else
				{
					attSet = symbol.AttributeSets["_Behaviors"];			

					ReadSymbolAttribData(attSet);
				}
			}
			catch(Exception  e)
			{
                  Logger.HandleRADError(e, "Error in CSymbolBehaviors.ReadBehaviors");
			}

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("CSymbolBehaviors.ReadBehaviors");
			}	
		}

		/// <summary>
		/// Unlike the other public methods, any failure here, including a null label, is rethrown
		/// to the caller as RAD2dCreationFailed carrying the original message. In that case the
		/// end-of-function log line is skipped.
		/// </summary>
		public void ReadBehaviors(SmartLabel.SmartLabel smartLabel)
		{
			AttributeSet attSet = null;			

			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CSymbolBehaviors.ReadBehaviors", this, 1);
				m_log.LogParameter("object", smartLabel);
			}						 

			try
			{
				if (smartLabel == null)
				{
                    throw new Exceptions.Rad2dExpectedObjectIsNullException("CSymbolBehaviors.ReadBehaviors received null smartLabel object");
				}

				if (!(smartLabel.IsAttributeSetPresent("_Behaviors")))
				{
					if (m_bIsLogging)
					{
						m_log.LogToFile("Error in CSymbolBehaviors.ReadBehaviors:smartLabel does not have _Behaviors");
					}
				}
				else
				{
					attSet = smartLabel.AttributeSets["_Behaviors"];		

					ReadSymbolAttribData(attSet);
				}
			}
			catch (Exception e)
			{
                throw new Exceptions.RAD2dCreationFailed("CSymbolBehaviors.ReadBehaviors(smartLabel) has failed with message:" + e.Message);
			}

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("CSymbolBehaviors.ReadBehaviors");
			}
		}

		/// <summary>
		/// Reads behaviour settings from custom document properties and reports success as a bool.
		/// An empty strFileName means the symbol's own source: the linked file named by SourceDoc,
		/// or else the embedded document behind symbolObj.Object. A non-empty name is opened
		/// read-only, with the embedded document as the fallback. Recognised names update fields,
		/// and all other properties are collected for WriteUserProperties.
		/// </summary>
		public bool ReadSymbolProperties(String strFileName, Symbol2d symbolObj)
		{
			bool bOk = true;
			string strSymbolFilename;
			object objControlLink = null;
            bool bIsLeaderLinesPresent = false;
            bool bOpeningLocalDocPropFile = false;

			
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CSymbolBehaviors.ReadSymbolProperties", this, 2);
				m_log.LogParameter("System.String", strFileName);
				m_log.LogParameter("object", symbolObj);
			}

			try
			{
				// Trimming runs first, so a name of only spaces counts as empty. A null name
				// throws here and bOk becomes false.
				strFileName = strFileName.Trim();
				
				// A new collection is made on each call, so user properties from an earlier read
				// are discarded even when this read fails.
				this.m_collUserProps = new CUserProps();

                // The label-related flags are accepted only when the symbol holds at least one
                // EXTENDED_SYMBOL_DRAWINGDATA object. This presence check is made once, before the
                // property loop.
                DrawingObjects oDObjs = symbolObj.DrawingObjectsByType(ObjectType.igLeader);
                if (oDObjs.Count > 0)
                {
                    bIsLeaderLinesPresent = true;
                }

				if (strFileName.Length <= 0)
				{
                    // For a linked OLE file the properties are read from the source file itself,
                    // which is closed afterwards. Otherwise the embedded document is attached as
                    // Parent and detached afterwards.
                    if (symbolObj.OLEType == OLEInsertionTypeConstant.igOLELinked)
					{
						strSymbolFilename = symbolObj.SourceDoc;
                        bOpeningLocalDocPropFile = true;
                        this.m_DocProps.OpenDocument(strSymbolFilename, AccessConstant.igReadOnly);
					}
					else
					{
                        bOpeningLocalDocPropFile = false;
                        objControlLink = symbolObj.Object;
						this.m_DocProps.Parent = (Document)objControlLink;
					}
				}
				else
				{
					// A failure to open the named file is logged as continuable rather than ending
					// the read. The properties then come from the embedded document instead, and
					// bOpeningLocalDocPropFile records which source must be released.
					try
					{
						this.m_DocProps.OpenDocument(strFileName, AccessConstant.igReadOnly);
                        bOpeningLocalDocPropFile = true;
					}
					catch(Exception e)
					{
                        bOpeningLocalDocPropFile = false;
						objControlLink = symbolObj.Object;
                        this.m_DocProps.Parent = (Document)objControlLink;
                        Logger.HandleRADError(e, "Continuable Error in CSymbolBehaviors.ReadSymbolProperties");
                    }
                }

				// Boolean behaviours are only moved away from their field defaults here and never
				// set back, so on a reused instance a flag turned on by an earlier read stays on.
				// Each boolean cast needs a boxed bool; any other type throws, which abandons the
				// loop and makes the method return false.
				foreach (CustomDocProp oCProp in  this.m_DocProps)
				{
					switch (oCProp.Name)
					{
						case "_AlignParallel":
                            if ((bool)oCProp.Value == true)
							{
								this.AlignParallel = true;
							}
							break;

						// Output, RotateStep and DoubleClickLabelPosition take whatever the
						// property holds, without the away-from-default rule that the boolean
						// cases follow.
						case "_Output": 
                            this.Output = (eSymOutput)oCProp.Value;
							break;

						case "_GlueToTarget": 
                            if ((bool)oCProp.Value == true)
							{
								this.GlueToTarget = true;
							}
							break;


						case "_RotateStep":
                            this.RotateStep = (double)oCProp.Value;
							break;

						case "_CanMirror":
                            if ((bool)oCProp.Value == false)
							{
								this.CanMirror = false;
							}
							break;

						case "_IsLabel":
                            // Example: a document with _IsLabel true on a symbol without extended
                            // drawing data leaves IsLabel false. The same property on a symbol
                            // with leader-line data sets it true.
                            if ((bool)oCProp.Value == true && bIsLeaderLinesPresent == true)
							{
								this.IsLabel = true;
							}
							break;

						case "_Leaderline":
                            if ((bool)oCProp.Value == true && bIsLeaderLinesPresent == true)
							{
								this.Leaderline = true;
							}
							break;

						case "_GraphicsFitToText":
                            if ((bool)oCProp.Value == true && bIsLeaderLinesPresent == true)
							{
								this.GraphicsFitToText = true;
							}
							break;
				
						// Blank or whitespace strings keep the existing value. The same rule
						// applies to the description, key and lookup table name below.
						case "_PostDropCommand":
                            String strPostDropCommand = (String)oCProp.Value;
							if (!(String.IsNullOrWhiteSpace(strPostDropCommand)))
							{
								this.PostDropCommand = strPostDropCommand;
							}
							break;

						case "_MirrorHandles":
                            if ((bool)oCProp.Value == false)
							{
								this.MirrorHandles = false;
							}
							break;

						case "_RotateHandles":
                            if ((bool)oCProp.Value == false)
							{
								this.RotateHandles = false;
							}
							break;

						case "_ScaleHandles":
                            if ((bool)oCProp.Value == false)
							{
								this.ScaleHandles = false;
							}
							break;

						case "_Description":
                            String strDescription = (string)oCProp.Value;
							if (!(String.IsNullOrWhiteSpace(strDescription)))
							{
								this.Description = strDescription;
							}
							break;

						case "_Key":
                            String strKey = (string)oCProp.Value;
							if (!(String.IsNullOrWhiteSpace(strKey)))
							{
								this.Key = strKey;
							}
							break;

						case "_DoubleClickLabelPosition":
                            this.DoubleClickLabelPosition = (int)oCProp.Value;
							break;

						case "_LookupTableFilename":
                            String strLookupTableFilename = (string)oCProp.Value;
							if (!(String.IsNullOrWhiteSpace(strLookupTableFilename)))
							{
								this.LookupTableFilename = strLookupTableFilename;
							}
							break;

						case "_SplitElementOnDrop":
                            if ((bool)oCProp.Value == true)
							{
								this.SplitElementOnDrop = true;
							}
							break;

						// Any name not listed above becomes a user property with its name, value
						// and type. This includes underscore names without a case here, such as
						// _DoubleClickLabel.
						default:
                            this.m_collUserProps.Add(oCProp.Name, oCProp.Value, oCProp.Type, null);
							break;
					}
				}

                // Releases the property source in the way it was obtained: a document opened from
                // a file is closed, and an attached embedded document is detached by clearing
                // Parent.
                if (bOpeningLocalDocPropFile == true)
                {
                    //Close the subfile
                    this.m_DocProps.CloseDocument();
                }
                else
                {
                    this.m_DocProps.Parent = null;
                }

			}
			catch (Exception e)
			{
				// On failure the partly filled collection is dropped so WriteUserProperties writes
				// nothing. Fields already updated from earlier properties keep their new values.
				this.m_collUserProps = null;
				bOk = false;
				Logger.HandleRADError(e, "Error in CSymbolBehaviors.ReadSymbolProperties");
				try
				{
					if (bOpeningLocalDocPropFile == true)
					{
						this.m_DocProps.CloseDocument();
					}
					else if (this.m_DocProps != null)
					{
						this.m_DocProps.Parent = null;
					}
				}
				catch (Exception eRelease)
				{
					Logger.HandleRADError(eRelease, "Error in CSymbolBehaviors.ReadSymbolProperties");
				}
			}
			
			objControlLink = null;
			if (m_bIsLogging)
			{
				m_log.LogParameter("Out", bOk);
				m_log.LogFunctionEnd("CSymbolBehaviors.ReadSymbolProperties");
			}
			return bOk;
		}

		/// <summary>
		/// Public entry for symbols. The choice of set name and the per-type copying happen in
		/// LocalWriteUserProperties, which handles its own errors.
		/// </summary>
		public void WriteUserProperties(Symbol2d symbol2d)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CSymbolBehaviors.WriteUserProperties", this, 1);
				m_log.LogParameter("object", symbol2d);
			}						 

			try
			{
				LocalWriteUserProperties(symbol2d);
			}
			catch(Exception e)
			{
				Logger.HandleRADError(e, "Error in CSymbolBehaviors.WriteUserProperties");
			}

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("CSymbolBehaviors.WriteUserProperties");
			}
		}

		/// <summary>
		/// Public entry for smart labels. It shares LocalWriteUserProperties with the symbol
		/// overload, which selects the session manager's set name for labels.
		/// </summary>
		public void WriteUserProperties(SmartLabel.SmartLabel smartLabel)
		{
			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CSymbolBehaviors.WriteUserProperties", this, 1);
				m_log.LogParameter("object", smartLabel);
			}						 

			try
			{
				LocalWriteUserProperties(smartLabel);
			}
			catch(Exception e)
			{
				Logger.HandleRADError(e, "Error in CSymbolBehaviors.WriteUserProperties");
			}
				
			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("CSymbolBehaviors.WriteUserProperties");
			}
		}

		/// <summary>
		/// Moves every attribute of the symbol's "SymbolAttr" set into "StandardAttributeSet",
		/// creating that set when needed. It then empties "SymbolAttr" without removing the set
		/// itself. Nothing happens when "SymbolAttr" is missing or empty.
		/// </summary>
		public void ConsolidateAttributes(Symbol2d symbolObj)
		{
			AttributeSet attrSetDefault = null;
			AttributeSet attrSetSymbol = null;

			if(m_bIsLogging)
			{
				m_log.LogFunctionStart("CSymbolBehaviors.ConsolidateAttributes", this, 1);
				m_log.LogParameter("object", symbolObj);
			}						 

			try
			{
				if (symbolObj == null)
				{
                    throw new Exceptions.Rad2dExpectedObjectIsNullException("CSymbolBehaviors.ConsolidateAttributes has null symbolObj object");
				}

				bool bExists = symbolObj.IsAttributeSetPresent("SymbolAttr");
				if (bExists == true)
				{
					attrSetSymbol = symbolObj.AttributeSets["SymbolAttr"];
				}
				else
				{
					if (m_bIsLogging)
					{
						m_log.LogToFile("Error in CSymbolBehaviors.ConsolidateAttributes. Attribute set not found:SymbolAttr");
					}
				}

				// An existing but empty set is treated like a missing one, so an empty
				// "SymbolAttr" never causes "StandardAttributeSet" to be created.
				if (bExists == true && ((attrSetSymbol == null) || (attrSetSymbol.Count <= 0)))
				{
					if (m_bIsLogging)
					{
						m_log.LogToFile("Error in CSymbolBehaviors.ConsolidateAttributes. Attribute set is invalid:SymbolAttr");
					}
					bExists = false;
				}

				if (bExists == true)
				{
					bExists = symbolObj.IsAttributeSetPresent("StandardAttributeSet");
					if (bExists == true)
					{
						attrSetDefault = symbolObj.AttributeSets["StandardAttributeSet"];
					}
					else
					{
						attrSetDefault = symbolObj.AttributeSets.Add("StandardAttributeSet");
					}
					
					if (attrSetDefault == null)
					{
						throw new Exceptions.Rad2dExpectedObjectIsNullException("CSymbolBehaviors.ConsolidateAttributes: Could not add the standard attribute set.");
					}
					

					// Each copy keeps the source name and attribute type and uses the untyped
					// GetValue and SetValue pair, so every attribute type is copied the same way.
					foreach (Attribute att in attrSetSymbol)
					{
						Attribute attr = (Attribute)attrSetDefault.Add(att.Name, att.AttributeType);
						attr.SetValue(att.GetValue());
						attr = null;
					}

					int iIndex;
					Attribute att1;
					// Removal starts only after all copies succeed, so a copy failure leaves
					// "SymbolAttr" intact. It runs from the last index down because each Remove
					// shifts later entries; with three attributes the indexes visited are 2, 1 and
					// 0.
					for(iIndex = attrSetSymbol.Count - 1; iIndex >= 0; iIndex--)
					{
						att1 = attrSetSymbol[iIndex];
						attrSetSymbol.Remove(att1.Name);
					}
				}

			}
			catch (Exception e)
			{
				Logger.HandleRADError(e, "Error in CSymbolBehaviors.ConsolidateAttributes");

			}
			finally
			{
				attrSetDefault = null;
                attrSetSymbol = null;
			}

			if (m_bIsLogging)
			{
				m_log.LogFunctionEnd("CSymbolBehaviors.ConsolidateAttributes");
			}

		}

		/// <summary>
		/// Whether the graphics fit the size of the text
		/// </summary>
		public bool GraphicsFitToText
		{
			// The getter logs the value it returns. Every property in this class follows this
			// pattern and stores values without validation.
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.GraphicsFitToText", this, 0);
				}		

                if (m_bIsLogging)
				{
					m_log.LogParameter("System.Boolean", m_bGraphicsFitToText);
					m_log.LogFunctionEnd("CSymbolBehaviors.GraphicsFitToText");
				}		

                return m_bGraphicsFitToText;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.GraphicsFitToText", this, 1);
					m_log.LogParameter("System.Boolean", value);
				}		

				m_bGraphicsFitToText = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.GraphicsFitToText");
				}
			}
		}

		/// <summary>
		/// ReadSymbolProperties sets this only when the symbol has extended drawing data, but
		/// ReadSymbolAttribData assigns the stored value unconditionally.
		/// </summary>
		public bool Leaderline
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.Leaderline", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("System.Boolean", m_bLeaderline);
					m_log.LogFunctionEnd("CSymbolBehaviors.Leaderline");
				}		

				return m_bLeaderline;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.Leaderline", this, 1);
					m_log.LogParameter("System.Boolean", value);
				}		

				m_bLeaderline = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.Leaderline");
				}
			}
		}

		/// <summary>
		/// Subject to the same drawing-data condition as Leaderline when read from document
		/// properties. It is written to attribute sets only when true.
		/// </summary>
		public bool IsLabel
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.IsLabel", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("System.Boolean", m_bIsLabel);
					m_log.LogFunctionEnd("CSymbolBehaviors.IsLabel");
				}		

				return m_bIsLabel;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.IsLabel", this, 1);
					m_log.LogParameter("System.Boolean", value);
				}		

				m_bIsLabel = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.IsLabel");
				}
			}
		}

		/// <summary>
		/// Accepts any double, including zero or negative, and neither read path range-checks it.
		/// When writing, it is compared with Math.PI / 2 to decide whether it is stored.
		/// </summary>
		public double RotateStep
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.RotateStep", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("System.Double", m_dRotateStep);
					m_log.LogFunctionEnd("CSymbolBehaviors.RotateStep");
				}		

				return m_dRotateStep;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.RotateStep", this, 1);
					m_log.LogParameter("System.Double", (double)value);
				}		

				m_dRotateStep = (double)value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.RotateStep");
				}
			}


		}

		/// <summary>
		/// Written as _DoubleClickLabel only when true, independently of DoubleClickLabelPosition.
		/// ReadSymbolProperties has no case for it, so such a document property ends up among the
		/// user properties.
		/// </summary>
		public bool DoubleClickLabel
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.DoubleClickLabel", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("System.Boolean", m_bDoubleClickLabel);
					m_log.LogFunctionEnd("CSymbolBehaviors.DoubleClickLabel");
				}		

				return m_bDoubleClickLabel;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.DoubleClickLabel", this, 1);
					m_log.LogParameter("System.Boolean", value);
				}		

				m_bDoubleClickLabel = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.DoubleClickLabel");
				}
			}
		}

		/// <summary>
		/// Defaults to true. Document properties can only clear it, and attribute sets record it
		/// only when false.
		/// </summary>
		public bool CanMirror
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.CanMirror", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("System.Boolean", m_bCanMirror);
					m_log.LogFunctionEnd("CSymbolBehaviors.CanMirror");
				}	

				return m_bCanMirror;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.CanMirror", this, 1);
					m_log.LogParameter("System.Boolean", value);
				}		

				m_bCanMirror = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.CanMirror");
				}
			}
		}

		/// <summary>
		/// Only ever turned on from document properties, and written to attribute sets only when
		/// true.
		/// </summary>
		public bool GlueToTarget
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.GlueToTarget", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("System.Boolean", m_bGlueToTarget);
					m_log.LogFunctionEnd("CSymbolBehaviors.GlueToTarget");
				}	

				return m_bGlueToTarget;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.GlueToTarget", this, 1);
					m_log.LogParameter("System.Boolean", value);
				}		

				m_bGlueToTarget = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.GlueToTarget");
				}
			}
		}

		public eSymOutput Output
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.Output", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("System.Int32", (int)m_iOutput);
					m_log.LogFunctionEnd("CSymbolBehaviors.Output");
				}		

				return m_iOutput;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.Output", this, 1);
					m_log.LogParameter("System.Int32", (int)value);
				}		

				m_iOutput = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.Output");
				}
			}
		}

		public bool AlignParallel
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.AlignParallel", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("System.Boolean", m_bAlignParallel);
					m_log.LogFunctionEnd("CSymbolBehaviors.AlignParallel");
				}		

				return m_bAlignParallel;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.AlignParallel", this, 1);
					m_log.LogParameter("System.Boolean", value);
				}		

				m_bAlignParallel = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.AlignParallel");
				}
			}
		} 

		/// <summary>
		/// Filled only from the _PostDropCommand document property. It is not part of the
		/// "_Behaviors" set, so ReadBehaviors never changes it.
		/// </summary>
		public string PostDropCommand
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.PostDropCommand", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("System.String", m_strPostDropCommand);
					m_log.LogFunctionEnd("CSymbolBehaviors.PostDropCommand");
				}		

				return m_strPostDropCommand;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.PostDropCommand", this, 1);
					m_log.LogParameter("System.String", value);
				}		

				m_strPostDropCommand = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.PostDropCommand");
				}
			}
		} 

		/// <summary>
		/// Like Key, filled only from document properties and not saved by WriteBehaviors.
		/// </summary>
		public string Description
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.Description", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("System.String", m_strDescription);
					m_log.LogFunctionEnd("CSymbolBehaviors.Description");
				}		

				return m_strDescription;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.Description", this, 1);
					m_log.LogParameter("System.String", value);
				}		

				m_strDescription = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.Description");
				}
			}
		}

		public string Key
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.Key", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("System.String", m_strKey);
					m_log.LogFunctionEnd("CSymbolBehaviors.Key");
				}		

				return m_strKey;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.Key", this, 1);
					m_log.LogParameter("System.String", value);
				}		

				m_strKey = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.Key");
				}
			}
		}

		public bool ScaleHandles
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.ScaleHandles", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("System.Boolean", m_bScaleHandles);
					m_log.LogFunctionEnd("CSymbolBehaviors.ScaleHandles");
				}		

				return m_bScaleHandles;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.ScaleHandles", this, 1);
					m_log.LogParameter("System.Boolean", value);
				}		

				m_bScaleHandles = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.ScaleHandles");
				}
			}
		} 

		public bool RotateHandles
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.RotateHandles", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("System.Boolean", m_bRotateHandles);
					m_log.LogFunctionEnd("CSymbolBehaviors.RotateHandles");
				}		

				return m_bRotateHandles;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.RotateHandles", this, 1);
					m_log.LogParameter("System.Boolean", value);
				}		

				m_bRotateHandles = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.RotateHandles");
				}
			}
		} 

		public bool MirrorHandles
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.MirrorHandles", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("System.Boolean", m_bMirrorHandles);
					m_log.LogFunctionEnd("CSymbolBehaviors.MirrorHandles");
				}		

				return m_bMirrorHandles;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.MirrorHandles", this, 1);
					m_log.LogParameter("System.Boolean", value);
				}		

				m_bMirrorHandles = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.MirrorHandles");
				}
			}
		} 

		/// <summary>
		/// Accepts any int. 2 is the default, and it is the value left out when writing.
		/// </summary>
		public int DoubleClickLabelPosition
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.DoubleClickLabelPosition", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("System.Int32", m_intDoubleClickLabelPosition);
					m_log.LogFunctionEnd("CSymbolBehaviors.DoubleClickLabelPosition");
				}		

				return m_intDoubleClickLabelPosition;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.DoubleClickLabelPosition", this, 1);
					m_log.LogParameter("System.Int32", value);
				}		

				m_intDoubleClickLabelPosition = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.DoubleClickLabelPosition");
				}
			}
		} 

		/// <summary>
		/// Not stored with the behaviours, so its value lasts only as long as this instance.
		/// </summary>
		public bool AlignParallelOverride
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.AlignParallelOverride", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("System.Boolean", m_bAlignParallelOverride);
					m_log.LogFunctionEnd("CSymbolBehaviors.AlignParallelOverride");
				}		

				return m_bAlignParallelOverride;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.AlignParallelOverride", this, 1);
					m_log.LogParameter("System.Boolean", value);
				}		

				m_bAlignParallelOverride = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.AlignParallelOverride");
				}
			}
		}

		public bool GlueToTargetOverride
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.GlueToTargetOverride", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("System.Boolean", m_bGlueToTargetOverride);
					m_log.LogFunctionEnd("CSymbolBehaviors.GlueToTargetOverride");
				}		

				return m_bGlueToTargetOverride;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.GlueToTargetOverride", this, 1);
					m_log.LogParameter("System.Boolean", value);
				}		

				m_bGlueToTargetOverride = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.GlueToTargetOverride");
				}
			}
		} 

		/// <summary>
		/// Defaults to true, unlike the other flags that are never stored.
		/// </summary>
		public bool DisplayDynamics
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.DisplayDynamics", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("System.Boolean", m_bDisplayDynamics);
					m_log.LogFunctionEnd("CSymbolBehaviors.DisplayDynamics");
				}		

				return m_bDisplayDynamics;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.DisplayDynamics", this, 1);
					m_log.LogParameter("System.Boolean", value);
				}		

				m_bDisplayDynamics = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.DisplayDynamics");
				}
			}
		} 

		public bool HasReflection
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.HasReflection", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("System.Boolean", m_bHasReflection);
					m_log.LogFunctionEnd("CSymbolBehaviors.HasReflection");
				}		

				return m_bHasReflection;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.HasReflection", this, 1);
					m_log.LogParameter("System.Boolean", value);
				}		

				m_bHasReflection = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.HasReflection");
				}
			}
		} 

		/// <summary>
		/// Attribute sets assign it as stored, while the document-property path ignores blank
		/// names.
		/// </summary>
		public string LookupTableFilename
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.LookupTableFilename", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("System.String", m_strLookupTableFilename);
					m_log.LogFunctionEnd("CSymbolBehaviors.LookupTableFilename");
				}		

				return m_strLookupTableFilename;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.LookupTableFilename", this, 1);
					m_log.LogParameter("System.String", value);
				}		

				m_strLookupTableFilename = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.LookupTableFilename");
				}
			}
		}

		/// <summary>
		/// Written only when true and, from document properties, only ever turned on.
		/// </summary>
		public bool SplitElementOnDrop
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.SplitElementOnDrop", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("System.Boolean", m_bSplitElementOnDrop);
					m_log.LogFunctionEnd("CSymbolBehaviors.SplitElementOnDrop");
				}		

				return m_bSplitElementOnDrop;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.SplitElementOnDrop", this, 1);
					m_log.LogParameter("System.Boolean", value);
				}		

				m_bSplitElementOnDrop = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.SplitElementOnDrop");
				}
			}
		} 

		/// <summary>
		/// Setting this directly does not create the document-property reader, so
		/// ReadSymbolProperties still needs Initialize. The write paths need only this application.
		/// </summary>
		public Application Application
		{
			get
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.Application", this, 0);
				}		

				if (m_bIsLogging)
				{
					m_log.LogParameter("object", m_Application);
					m_log.LogFunctionEnd("CSymbolBehaviors.Application");
				}		

				return m_Application;
			}
			set
			{
				if(m_bIsLogging)
				{
					m_log.LogFunctionStart("CSymbolBehaviors.Application", this, 1);
					m_log.LogParameter("object", value);
				}		

				m_Application = value;

				if (m_bIsLogging)
				{
					m_log.LogFunctionEnd("CSymbolBehaviors.Application");
				}
			}
		} 
	}
}
