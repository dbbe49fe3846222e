/*
 * Wraps one row of an operating-case grid; each property reads or writes, as display text, an
 * attribute of the equipment-case SPELItem or of a second item that holds the case name and active
 * flag. Edits to load values are never written directly: CheckIfContainsKey submits the new text
 * to the shared BOEquipmentOperCase rule object, and on rejection PromptMsgBox raises a message
 * request and the stored value is submitted again. Accepted edits raise change notices for the
 * edited column and related columns and set IsRowChanged and the shared IsEnableApplyFromModel
 * flag. ItemTypeName, ItemType and BOEquipmentOperCase are static, so they must be set before any
 * row is built or edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using Valnovex.BELTEVIK;
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.SpelItems;
using SpelPlantItemOperCase.PresentationLayer.ViewModels;
using SpelUtilities;
using SpelWPFNetUtil;

namespace SpelPlantItemOperCase.PresentationLayer.Models
{
    /// <summary>
    /// One instance per grid row; the static members below are shared by every row, so a flag set
    /// by one row is seen by all of them.
    /// </summary>
    public class PlantItemOperModel : INotifyPropertyChanged
    {
        #region ConstantVariable

        /// <summary>
        /// Returned by OperatingMode when the attribute is missing or its value is null.
        /// </summary>
        private const int OPERATING_MODE_DEFAULT_VALUE = 5;
        /// <summary>
        /// Index values written to and compared with the SP_IsActive attribute; CaseIsActiveStatus
        /// maps true to 2 and false to 1.
        /// </summary>
        private const int CASE_IS_ACTIVE_YES = 2;
        private const int CASE_IS_ACTIVE_NO = 1;

        #endregion ConstantVariable

        #region Private fields

        /// <summary>
        /// The row's own item: every load, factor and mode property reads and writes this item's
        /// attributes.
        /// </summary>
        private readonly SPELItem _spelEquipmentOpCaseItem;
        /// <summary>
        /// Separate item that supplies only CaseName and CaseIsActiveStatus.
        /// </summary>
        private readonly SPELItem _operatingCaseItem;
        private readonly UoMHelper _uomHelper = new UoMHelper();
        /// <summary>
        /// Latest rule-check result per property name, filled and overwritten by
        /// CheckIfContainsKey.
        /// </summary>
        private readonly Dictionary<string, IBOResult> _boResultDictionary = new Dictionary<string, IBOResult>();

        /// <summary>
        /// Maps an item type name to the column that holds its absorbed power; SetAbsorbedPowerProp
        /// looks up ItemTypeName here, and a type not listed gets an empty column name.
        /// </summary>
        private static readonly Dictionary<string, string> _staticLoadsCabinetInstrumentAbsorbedPower = new Dictionary<string, string>
        {
             {"Heater", "SP_HeaterAbsorbedPower"},
             {"HeatTrace", "SP_HeatTraceAbsorbedPower"},
             {"Capacitor", "SP_CapacitorAbsorbedPower"},
             {"HarmonicFilter", "SP_HarFilterAbsorbedPower"},
             {"Resistor", "SP_ResistorAbsorbedPower"},
             {"OtherElectEquipment", "SP_OtherEEAbsorbedPower"},
             {"Cabinet", "SP_CabinetAbsorbedPower"},
             {"Instrument", "SP_InstrumAbsorbedPower"},
        };

        #endregion Private fields

        #region Constructor

        /// <summary>
        /// Sets the shared flags once per application domain; later rows do not reset them, so
        /// values changed by one row or by outside code persist for all rows built afterwards.
        /// </summary>
        static PlantItemOperModel()
        {
            IsEnableApplyFromModel = false;
            IsConsumer = true;
            IsNotConsumer = false;
            IsPasteErrorMsgRequired = true;
            IsPastingOperationOccuredModel = false;
            IsEnabledDemandFactorMask = true;
            IsReadOnlyDemandFactorMask = false;
        }

        /// <summary>
        /// ItemTypeName and ItemType must already be set: the lookup and the mask check below both
        /// read them, and Dictionary.ContainsKey throws ArgumentNullException when ItemTypeName is
        /// null.
        /// </summary>
        public PlantItemOperModel(SPELItem item, SPELItem caseNameIsActiveItem)
        {
            _spelEquipmentOpCaseItem = item;
            _operatingCaseItem = caseNameIsActiveItem;
            // AbsorbedPowerColName is static, so each construction overwrites it for every
            // existing row; this only holds together while all rows share one item type.
            AbsorbedPowerColName = SetAbsorbedPowerProp();
            // When the DemandFactor attribute's read-only mask is 3, the shared flags are switched
            // to read-only; nothing in this class sets them back, so the switch stays in force for
            // later rows too.
            if (ItemType.Attributes["DemandFactor"] != null && ItemType.Attributes["DemandFactor"].Attribution.ReadOnlyMask == 3)
            {
                IsReadOnlyDemandFactorMask = true;
                IsEnabledDemandFactorMask = false;
            }
        }

        #endregion Constructor

        #region Public fields

        public static string AbsorbedPowerColName;
        public static string Title = string.Empty;

        #endregion Public fields

        #region StaticProperties

        /// <summary>
        /// Set to true by every accepted edit in any row; this class never clears it.
        /// </summary>
        public static bool IsEnableApplyFromModel { get; set; }

        public static bool IsConsumer { get; set; }

        public static bool IsNotConsumer { get; set; }

        public static bool IsPasteErrorMsgRequired { get; set; }

        /// <summary>
        /// When true, PromptMsgBox swaps per-edit messages for one shared paste message.
        /// </summary>
        public static bool IsPastingOperationOccuredModel { get; set; }

        public static bool IsReadOnlyDemandFactorMask { get; set; }

        public static bool IsEnabledDemandFactorMask { get; set; }

        /// <summary>
        /// Per-row flag set by accepted edits and by an OperatingMode change; this class never
        /// clears it.
        /// </summary>
        public bool IsRowChanged { get; set; }

        public static string ItemTypeName { get; set; }

        /// <summary>
        /// Item type definition used for the DemandFactor mask check and to build every combo list.
        /// </summary>
        public static ISPItem ItemType { get; set; }

        /// <summary>
        /// Rule object whose TryPropertyChange checks and applies every edit routed through
        /// CheckIfContainsKey; it must be set before the first edit.
        /// </summary>
        public static IBOCommon BOEquipmentOperCase { get; set; }

        #endregion StaticProperties

        #region SpElItemExposer

        public SPELItem SpelEquipmentOpCaseItem
        {
            get { return _spelEquipmentOpCaseItem; }
        }

        #endregion SpElItemExposer

        #region Add new Query property default value

        /// <summary>
        /// Plain holders that no member of this class reads or writes.
        /// </summary>
        public string ElectricalEquipmentrRatedPower { get; set; }

        public string RatedActiveLoad { get; set; }

        public string RatedReactiveLoad { get; set; }

        #endregion Add new Query property default value

        #region ModelProperties

        /// <summary>
        /// Reads and writes the attribute SP_ID1, returning empty text when it is missing or null.
        /// </summary>
        public string SP_ID
        {
            get
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("SP_ID1"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["SP_ID1"].Value == null)
                    {
                        return string.Empty;
                    }
                    return _spelEquipmentOpCaseItem.Attributes["SP_ID1"].Value.ToString();
                }
                return string.Empty;
            }
            // Silently ignores the write when the attribute is missing; there is no rule check,
            // notice or change flag.
            set
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("SP_ID1"))
                {
                    _spelEquipmentOpCaseItem.Attributes["SP_ID1"].Value = value;
                }
            }
        }

        public string CASE_ID
        {
            get
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("SP_CaseID"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["SP_CaseID"].Value == null)
                    {
                        return string.Empty;
                    }
                    return _spelEquipmentOpCaseItem.Attributes["SP_CaseID"].Value.ToString();
                }
                return string.Empty;
            }
            set
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("SP_CaseID"))
                {
                    _spelEquipmentOpCaseItem.Attributes["SP_CaseID"].Value = value;
                }
            }
        }

        public string CaseName
        {
            get
            {
                if (_operatingCaseItem.IsAttributeExist("SP_CaseName"))
                {
                    if (_operatingCaseItem.Attributes["SP_CaseName"].Value == null)
                    {
                        return string.Empty;
                    }
                    return _operatingCaseItem.Attributes["SP_CaseName"].Value.ToString();
                }
                return string.Empty;
            }
            // Writes to the case item, not the row's own item, with no rule check or notice.
            set
            {
                if (_operatingCaseItem.IsAttributeExist("SP_CaseName"))
                {
                    _operatingCaseItem.Attributes["SP_CaseName"].Value = value;
                }
            }
        }

        /// <summary>
        /// True only when SP_IsActive exists, has a value and its index equals CASE_IS_ACTIVE_YES;
        /// an index of 1 or any other value reads as false.
        /// </summary>
        public bool CaseIsActiveStatus
        {
            get
            {
                return _operatingCaseItem.IsAttributeExist("SP_IsActive") &&
                       _operatingCaseItem.Attributes["SP_IsActive"].Value != null &&
                       _operatingCaseItem.Attributes["SP_IsActive"].Index == CASE_IS_ACTIVE_YES;
            }
            // Maps the flag onto the attribute index directly, with no rule check, notice or
            // change flag.
            set
            {
                if (_operatingCaseItem.IsAttributeExist("SP_IsActive"))
                {
                    _operatingCaseItem.Attributes["SP_IsActive"].Index = value
                        ? CASE_IS_ACTIVE_YES
                        : CASE_IS_ACTIVE_NO;
                }
            }
        }

        public string BrakePower
        {
            get
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("BrakePower"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["BrakePower"].Value == null)
                    {
                        return string.Empty;
                    }
                    return _spelEquipmentOpCaseItem.Attributes["BrakePower"].Value.ToString();
                }
                return string.Empty;
            }
            // Same pattern as the other load setters: the attribute is changed only through
            // TryPropertyChange, never assigned here.
            set
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("BrakePower"))
                {
                    // A database null is turned into empty text so the comparison below works on a
                    // string, and an empty edit of an empty cell then counts as no change.
                    if (_spelEquipmentOpCaseItem.Attributes["BrakePower"].Value == DBNull.Value)
                    {
                        _spelEquipmentOpCaseItem.Attributes["BrakePower"].Value = string.Empty;
                    }
                    // A null value or text equal to the stored value ends the setter with no rule
                    // check and no notice.
                    if (_spelEquipmentOpCaseItem.Attributes["BrakePower"].Value.ToString() != value && value != null)
                    {
                        IBOResult res = CheckIfContainsKey("BrakePower", value, "BrakePower");
                        if (res.ErrorCode == 0)
                        {
                            // After an accepted value the grid rereads the unit list and
                            // DemandFactor, since the rule check may have altered related
                            // attributes.
                            OnPropertyChanged("BrakePowerComboList");
                            OnPropertyChanged("DemandFactor");
                            IsEnableApplyFromModel = true;
                            IsRowChanged = true;
                        }
                        else
                        {
                            PromptMsgBox(_spelEquipmentOpCaseItem.Attributes["BrakePower"].WrappedAttribute.Attribution.DisplayName, res);
                            // After a rejection, the value still held by the attribute is
                            // submitted again and its result replaces the stored error result.
                            CheckIfContainsKey("BrakePower", _spelEquipmentOpCaseItem.Attributes["BrakePower"].Value.ToString(), "BrakePower");
                        }
                        // Raised whether the edit was accepted or not, so the cell rereads the
                        // attribute and shows the rejected text replaced by the stored value.
                        OnPropertyChanged("BrakePower");
                    }
                }
            }
        }

        /// <summary>
        /// Built again on every read from the current text, ItemType and the column name; the
        /// setter raises a notice for it so bound lists reread it.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<string> BrakePowerComboList
        {
            get { return _uomHelper.CreatUOMCollection(BrakePower, ItemType, "BrakePower"); }
        }

        public string DemandFactor
        {
            get
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("DemandFactor"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["DemandFactor"].Value == null)
                    {
                        return string.Empty;
                    }
                    double result = 0;
                    // Numeric text is shown with three decimals, for example 0.5 becomes "0.500"
                    // and 1.23456 becomes "1.235"; text that does not parse is returned unchanged.
                    if (double.TryParse(_spelEquipmentOpCaseItem.Attributes["DemandFactor"].Value.ToString(), out result))
                    {
                        return result.ToString("0.000");
                    }
                    return _spelEquipmentOpCaseItem.Attributes["DemandFactor"].Value.ToString();
                }
                return string.Empty;
            }
            set
            {
                // The comparison uses the raw stored text, not the three-decimal display, so a
                // stored 0.5 shown as "0.500" and posted back unchanged still goes through the
                // rule check.
                if (_spelEquipmentOpCaseItem.IsAttributeExist("DemandFactor") && _spelEquipmentOpCaseItem.Attributes["DemandFactor"].Value.ToString() != value && value != null)
                {
                    IBOResult res = CheckIfContainsKey("DemandFactor", value, "DemandFactor");
                    if (res.ErrorCode == 0)
                    {
                        // An accepted demand factor makes the grid reread BrakePower and
                        // AbsorbedPower, the two columns whose setters in turn refresh
                        // DemandFactor.
                        OnPropertyChanged("BrakePower");
                        OnPropertyChanged("AbsorbedPower");
                        IsEnableApplyFromModel = true;
                        IsRowChanged = true;
                    }
                    else
                    {
                        PromptMsgBox(_spelEquipmentOpCaseItem.Attributes["DemandFactor"].WrappedAttribute.Attribution.DisplayName, res);
                        CheckIfContainsKey("DemandFactor", _spelEquipmentOpCaseItem.Attributes["DemandFactor"].Value.ToString(), "DemandFactor");
                    }
                    OnPropertyChanged("DemandFactor");
                }
            }
        }

        /// <summary>
        /// Works on the attribute's index rather than its text; a missing or null attribute reads
        /// as OPERATING_MODE_DEFAULT_VALUE.
        /// </summary>
        public int OperatingMode
        {
            get
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("OperatingMode"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["OperatingMode"].Value == null)
                    {
                        return OPERATING_MODE_DEFAULT_VALUE;
                    }
                    return _spelEquipmentOpCaseItem.Attributes["OperatingMode"].Index;
                }
                return OPERATING_MODE_DEFAULT_VALUE;
            }
            set
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("OperatingMode"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["OperatingMode"].Value == DBNull.Value)
                    {
                        _spelEquipmentOpCaseItem.Attributes["OperatingMode"].Value = string.Empty;
                    }
                    // The index is assigned directly, with no rule check, and only when it
                    // differs; the text form is notified too because it follows the index.
                    if (_spelEquipmentOpCaseItem.Attributes["OperatingMode"].Index != value)
                    {
                        _spelEquipmentOpCaseItem.Attributes["OperatingMode"].Index = value;
                        OnPropertyChanged("OperatingMode");
                        OnPropertyChanged("OperatingModeValue");
                        IsEnableApplyFromModel = true;
                        IsRowChanged = true;
                    }
                }
            }
        }

        /// <summary>
        /// Text form of the same OperatingMode attribute that OperatingMode reads by index.
        /// </summary>
        public string OperatingModeValue
        {
            get
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("OperatingMode"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["OperatingMode"].Value == null)
                    {
                        return string.Empty;
                    }
                    return _spelEquipmentOpCaseItem.Attributes["OperatingMode"].Value.ToString();
                }
                return string.Empty;
            }
            // Writes the text directly with no rule check, and unlike OperatingMode it sets no
            // change flags, so the edit does not enable Apply by itself.
            set
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("OperatingMode"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["OperatingMode"].Value == DBNull.Value)
                    {
                        _spelEquipmentOpCaseItem.Attributes["OperatingMode"].Value = string.Empty;
                    }
                    if (_spelEquipmentOpCaseItem.Attributes["OperatingMode"].Value.ToString() != value)
                    {
                        _spelEquipmentOpCaseItem.Attributes["OperatingMode"].Value = value;
                        OnPropertyChanged("OperatingModeValue");
                    }
                }
            }
        }

        /// <summary>
        /// Exposes XCoincidenceFactor; the getter formats it like DemandFactor, and the setter
        /// validates under the property name XContinuous while passing the attribute name as the
        /// column.
        /// </summary>
        public string XContinuous
        {
            get
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("XCoincidenceFactor"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["XCoincidenceFactor"].Value == null)
                    {
                        return string.Empty;
                    }
                    double result = 0;
                    if (double.TryParse(_spelEquipmentOpCaseItem.Attributes["XCoincidenceFactor"].Value.ToString(), out result))
                    {
                        return result.ToString("0.000");
                    }
                    return _spelEquipmentOpCaseItem.Attributes["XCoincidenceFactor"].Value.ToString();
                }
                return string.Empty;
            }
            set
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("XCoincidenceFactor") && _spelEquipmentOpCaseItem.Attributes["XCoincidenceFactor"].Value.ToString() != value && value != null)
                {
                    // The first argument only keys the stored result; the third is the column that
                    // TryPropertyChange receives.
                    IBOResult res = CheckIfContainsKey("XContinuous", value, "XCoincidenceFactor");
                    if (res.ErrorCode == 0)
                    {
                        IsEnableApplyFromModel = true;
                        IsRowChanged = true;
                    }
                    else
                    {
                        PromptMsgBox(_spelEquipmentOpCaseItem.Attributes["XCoincidenceFactor"].WrappedAttribute.Attribution.DisplayName, res);
                        CheckIfContainsKey("XContinuous", _spelEquipmentOpCaseItem.Attributes["XCoincidenceFactor"].Value.ToString(), "XCoincidenceFactor");
                    }
                    OnPropertyChanged("XContinuous");
                }
            }
        }

        /// <summary>
        /// Same pattern as XContinuous, for YCoincidenceFactor.
        /// </summary>
        public string YIntermittent
        {
            get
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("YCoincidenceFactor"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["YCoincidenceFactor"].Value == null)
                    {
                        return string.Empty;
                    }
                    double result = 0;
                    if (double.TryParse(_spelEquipmentOpCaseItem.Attributes["YCoincidenceFactor"].Value.ToString(), out result))
                    {
                        return result.ToString("0.000");
                    }
                    return _spelEquipmentOpCaseItem.Attributes["YCoincidenceFactor"].Value.ToString();
                }
                return string.Empty;
            }
            set
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("YCoincidenceFactor") && _spelEquipmentOpCaseItem.Attributes["YCoincidenceFactor"].Value.ToString() != value && value != null)
                {
                    IBOResult res = CheckIfContainsKey("YIntermittent", value, "YCoincidenceFactor");
                    if (res.ErrorCode == 0)
                    {
                        IsEnableApplyFromModel = true;
                        IsRowChanged = true;
                    }
                    else
                    {
                        PromptMsgBox(_spelEquipmentOpCaseItem.Attributes["YCoincidenceFactor"].WrappedAttribute.Attribution.DisplayName, res);
                        CheckIfContainsKey("YIntermittent", _spelEquipmentOpCaseItem.Attributes["YCoincidenceFactor"].Value.ToString(), "YCoincidenceFactor");
                    }
                    OnPropertyChanged("YIntermittent");
                }
            }
        }

        /// <summary>
        /// Same pattern as XContinuous, for ZCoincidenceFactor.
        /// </summary>
        public string ZStandBy
        {
            get
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("ZCoincidenceFactor"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["ZCoincidenceFactor"].Value == null)
                    {
                        return string.Empty;
                    }
                    double result = 0;
                    if (double.TryParse(_spelEquipmentOpCaseItem.Attributes["ZCoincidenceFactor"].Value.ToString(), out result))
                    {
                        return result.ToString("0.000");
                    }
                    return _spelEquipmentOpCaseItem.Attributes["ZCoincidenceFactor"].Value.ToString();
                }
                return string.Empty;
            }
            set
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("ZCoincidenceFactor") && _spelEquipmentOpCaseItem.Attributes["ZCoincidenceFactor"].Value.ToString() != value && value != null)
                {
                    IBOResult res = CheckIfContainsKey("ZStandBy", value, "ZCoincidenceFactor");
                    if (res.ErrorCode == 0)
                    {
                        IsEnableApplyFromModel = true;
                        IsRowChanged = true;
                    }
                    else
                    {
                        PromptMsgBox(_spelEquipmentOpCaseItem.Attributes["ZCoincidenceFactor"].WrappedAttribute.Attribution.DisplayName, res);
                        CheckIfContainsKey("ZStandBy", _spelEquipmentOpCaseItem.Attributes["ZCoincidenceFactor"].Value.ToString(), "ZCoincidenceFactor");
                    }
                    OnPropertyChanged("ZStandBy");
                }
            }
        }

        /// <summary>
        /// Same pattern as XContinuous, for ZZCoincidenceFactor.
        /// </summary>
        public string ZZSpare
        {
            get
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("ZZCoincidenceFactor"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["ZZCoincidenceFactor"].Value == null)
                    {
                        return string.Empty;
                    }
                    double result = 0;
                    if (double.TryParse(_spelEquipmentOpCaseItem.Attributes["ZZCoincidenceFactor"].Value.ToString(), out result))
                    {
                        return result.ToString("0.000");
                    }
                    return _spelEquipmentOpCaseItem.Attributes["ZZCoincidenceFactor"].Value.ToString();
                }
                return string.Empty;
            }
            set
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("ZZCoincidenceFactor") && _spelEquipmentOpCaseItem.Attributes["ZZCoincidenceFactor"].Value.ToString() != value && value != null)
                {
                    IBOResult res = CheckIfContainsKey("ZZSpare", value, "ZZCoincidenceFactor");
                    if (res.ErrorCode == 0)
                    {
                        IsEnableApplyFromModel = true;
                        IsRowChanged = true;
                    }
                    else
                    {
                        PromptMsgBox(_spelEquipmentOpCaseItem.Attributes["ZZCoincidenceFactor"].WrappedAttribute.Attribution.DisplayName, res);
                        CheckIfContainsKey("ZZSpare", _spelEquipmentOpCaseItem.Attributes["ZZCoincidenceFactor"].Value.ToString(), "ZZCoincidenceFactor");
                    }
                    OnPropertyChanged("ZZSpare");
                }
            }
        }

        /// <summary>
        /// Uses the shared column name picked for ItemTypeName, so the same property can address a
        /// different attribute for each item type.
        /// </summary>
        public string AbsorbedPower
        {
            get
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist(AbsorbedPowerColName))
                {
                    if (_spelEquipmentOpCaseItem.Attributes[AbsorbedPowerColName].Value == null)
                    {
                        return string.Empty;
                    }
                    return _spelEquipmentOpCaseItem.Attributes[AbsorbedPowerColName].Value.ToString();
                }
                return string.Empty;
            }
            set
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist(AbsorbedPowerColName))
                {
                    if (_spelEquipmentOpCaseItem.Attributes[AbsorbedPowerColName].Value == DBNull.Value)
                    {
                        _spelEquipmentOpCaseItem.Attributes[AbsorbedPowerColName].Value = string.Empty;
                    }
                    if (_spelEquipmentOpCaseItem.Attributes[AbsorbedPowerColName].Value.ToString() != value && value != null)
                    {
                        // The result is keyed under "AbsorbedPower" whatever the column name is,
                        // so all absorbed-power columns share one stored result.
                        IBOResult res = CheckIfContainsKey("AbsorbedPower", value, AbsorbedPowerColName);
                        if (res.ErrorCode == 0)
                        {
                            OnPropertyChanged("AbsorbedPowerComboList");
                            // After an accepted value the grid rereads DemandFactor, since the
                            // rule check may have altered it.
                            OnPropertyChanged("DemandFactor");
                            IsEnableApplyFromModel = true;
                            IsRowChanged = true;
                        }
                        else
                        {
                            PromptMsgBox(_spelEquipmentOpCaseItem.Attributes[AbsorbedPowerColName].WrappedAttribute.Attribution.DisplayName, res);
                            CheckIfContainsKey("AbsorbedPower", _spelEquipmentOpCaseItem.Attributes[AbsorbedPowerColName].Value.ToString(), AbsorbedPowerColName);
                        }
                        OnPropertyChanged("AbsorbedPower");
                    }
                }
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<string> AbsorbedPowerComboList
        {
            get { return _uomHelper.CreatUOMCollection(AbsorbedPower, ItemType, AbsorbedPowerColName); }
        }

        public string ConsumedActiveLoad
        {
            get
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("ConsumedActiveLoad"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["ConsumedActiveLoad"].Value == null)
                    {
                        return string.Empty;
                    }
                    return _spelEquipmentOpCaseItem.Attributes["ConsumedActiveLoad"].Value.ToString();
                }
                return string.Empty;
            }
            set
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("ConsumedActiveLoad"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["ConsumedActiveLoad"].Value == DBNull.Value)
                    {
                        _spelEquipmentOpCaseItem.Attributes["ConsumedActiveLoad"].Value = string.Empty;
                    }
                    // The direct string cast needs the stored value to be a string or null, which
                    // the database-null replacement above provides for that case.
                    if ((string)_spelEquipmentOpCaseItem.Attributes["ConsumedActiveLoad"].Value != value && value != null)
                    {
                        IBOResult res = CheckIfContainsKey("ConsumedActiveLoad", value, "ConsumedActiveLoad");
                        if (res.ErrorCode == 0)
                        {
                            OnPropertyChanged("ConsumedActiveLoadComboList");
                            // Active and reactive loads both feed the apparent load, so either
                            // accepted edit makes the grid reread ConsumedApparentLoad.
                            OnPropertyChanged("ConsumedApparentLoad");
                            IsEnableApplyFromModel = true;
                            IsRowChanged = true;
                        }
                        else
                        {
                            PromptMsgBox(_spelEquipmentOpCaseItem.Attributes["ConsumedActiveLoad"].WrappedAttribute.Attribution.DisplayName, res);
                            CheckIfContainsKey("ConsumedActiveLoad", _spelEquipmentOpCaseItem.Attributes["ConsumedActiveLoad"].Value.ToString(), "ConsumedActiveLoad");
                        }
                        OnPropertyChanged("ConsumedActiveLoad");
                    }
                }
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<string> ConsumedActiveLoadComboList
        {
            get { return _uomHelper.CreatUOMCollection(ConsumedActiveLoad, ItemType, "ConsumedActiveLoad"); }
        }

        public string ConsumedReactiveLoad
        {
            get
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("ConsumedReactiveLoad"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["ConsumedReactiveLoad"].Value == null)
                    {
                        return string.Empty;
                    }
                    return _spelEquipmentOpCaseItem.Attributes["ConsumedReactiveLoad"].Value.ToString();
                }
                return string.Empty;
            }
            set
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("ConsumedReactiveLoad"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["ConsumedReactiveLoad"].Value == DBNull.Value)
                    {
                        _spelEquipmentOpCaseItem.Attributes["ConsumedReactiveLoad"].Value = string.Empty;
                    }
                    if ((string)_spelEquipmentOpCaseItem.Attributes["ConsumedReactiveLoad"].Value != value && value != null)
                    {
                        IBOResult res = CheckIfContainsKey("ConsumedReactiveLoad", value, "ConsumedReactiveLoad");
                        if (res.ErrorCode == 0)
                        {
                            OnPropertyChanged("ConsumedReactiveLoadComboList");
                            OnPropertyChanged("ConsumedApparentLoad");
                            IsEnableApplyFromModel = true;
                            IsRowChanged = true;
                        }
                        else
                        {
                            PromptMsgBox(_spelEquipmentOpCaseItem.Attributes["ConsumedReactiveLoad"].WrappedAttribute.Attribution.DisplayName, res);
                            CheckIfContainsKey("ConsumedReactiveLoad", _spelEquipmentOpCaseItem.Attributes["ConsumedReactiveLoad"].Value.ToString(), "ConsumedReactiveLoad");
                        }
                        OnPropertyChanged("ConsumedReactiveLoad");
                    }
                }
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<string> ConsumedReactiveLoadComboList
        {
            get { return _uomHelper.CreatUOMCollection(ConsumedReactiveLoad, ItemType, "ConsumedReactiveLoad"); }
        }

        public string ConsumedApparentLoad
        {
            get
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("ConsumedApparentLoad"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["ConsumedApparentLoad"].Value == null)
                    {
                        return string.Empty;
                    }
                    return _spelEquipmentOpCaseItem.Attributes["ConsumedApparentLoad"].Value.ToString();
                }
                return string.Empty;
            }
            set
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("ConsumedApparentLoad"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["ConsumedApparentLoad"].Value == DBNull.Value)
                    {
                        _spelEquipmentOpCaseItem.Attributes["ConsumedApparentLoad"].Value = string.Empty;
                    }
                    if ((string)_spelEquipmentOpCaseItem.Attributes["ConsumedApparentLoad"].Value != value && value != null)
                    {
                        // No other column is refreshed after an accepted apparent load, only its
                        // own unit list.
                        IBOResult res = CheckIfContainsKey("ConsumedApparentLoad", value, "ConsumedApparentLoad");
                        if (res.ErrorCode == 0)
                        {
                            OnPropertyChanged("ConsumedApparentLoadComboList");
                            IsEnableApplyFromModel = true;
                            IsRowChanged = true;
                        }
                        else
                        {
                            PromptMsgBox(_spelEquipmentOpCaseItem.Attributes["ConsumedApparentLoad"].WrappedAttribute.Attribution.DisplayName, res);
                            CheckIfContainsKey("ConsumedApparentLoad", _spelEquipmentOpCaseItem.Attributes["ConsumedApparentLoad"].Value.ToString(), "ConsumedApparentLoad");
                        }
                        OnPropertyChanged("ConsumedApparentLoad");
                    }
                }
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<string> ConsumedApparentLoadComboList
        {
            get { return _uomHelper.CreatUOMCollection(ConsumedApparentLoad, ItemType, "ConsumedApparentLoad"); }
        }

        /// <summary>
        /// Reads and writes the attribute SP_ResistiveLosses under the property name
        /// ResistiveLosses; same pattern as the consumed loads.
        /// </summary>
        public string ResistiveLosses
        {
            get
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("SP_ResistiveLosses"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["SP_ResistiveLosses"].Value == null)
                    {
                        return string.Empty;
                    }
                    return _spelEquipmentOpCaseItem.Attributes["SP_ResistiveLosses"].Value.ToString();
                }
                return string.Empty;
            }
            set
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("SP_ResistiveLosses"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["SP_ResistiveLosses"].Value == DBNull.Value)
                    {
                        _spelEquipmentOpCaseItem.Attributes["SP_ResistiveLosses"].Value = string.Empty;
                    }
                    if ((string)_spelEquipmentOpCaseItem.Attributes["SP_ResistiveLosses"].Value != value && value != null)
                    {
                        IBOResult res = CheckIfContainsKey("ResistiveLosses", value, "SP_ResistiveLosses");
                        if (res.ErrorCode == 0)
                        {
                            OnPropertyChanged("ResistiveLossesComboList");
                            IsEnableApplyFromModel = true;
                            IsRowChanged = true;
                        }
                        else
                        {
                            PromptMsgBox(_spelEquipmentOpCaseItem.Attributes["SP_ResistiveLosses"].WrappedAttribute.Attribution.DisplayName, res);
                            CheckIfContainsKey("ResistiveLosses", _spelEquipmentOpCaseItem.Attributes["SP_ResistiveLosses"].Value.ToString(), "SP_ResistiveLosses");
                        }
                        OnPropertyChanged("ResistiveLosses");
                    }
                }
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<string> ResistiveLossesComboList
        {
            get { return _uomHelper.CreatUOMCollection(ResistiveLosses, ItemType, "SP_ResistiveLosses"); }
        }

        /// <summary>
        /// Reads and writes the attribute SP_ReactiveLosses under the property name ReactiveLosses;
        /// same pattern as the consumed loads.
        /// </summary>
        public string ReactiveLosses
        {
            get
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("SP_ReactiveLosses"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["SP_ReactiveLosses"].Value == null)
                    {
                        return string.Empty;
                    }
                    return _spelEquipmentOpCaseItem.Attributes["SP_ReactiveLosses"].Value.ToString();
                }
                return string.Empty;
            }
            set
            {
                if (_spelEquipmentOpCaseItem.IsAttributeExist("SP_ReactiveLosses"))
                {
                    if (_spelEquipmentOpCaseItem.Attributes["SP_ReactiveLosses"].Value == DBNull.Value)
                    {
                        _spelEquipmentOpCaseItem.Attributes["SP_ReactiveLosses"].Value = string.Empty;
                    }
                    if ((string)_spelEquipmentOpCaseItem.Attributes["SP_ReactiveLosses"].Value != value && value != null)
                    {
                        IBOResult res = CheckIfContainsKey("ReactiveLosses", value, "SP_ReactiveLosses");

                        if (res.ErrorCode == 0)
                        {
                            OnPropertyChanged("ReactiveLossesComboList");
                            IsEnableApplyFromModel = true;
                            IsRowChanged = true;
                        }
                        else
                        {
                            PromptMsgBox(_spelEquipmentOpCaseItem.Attributes["SP_ReactiveLosses"].WrappedAttribute.Attribution.DisplayName, res);
                            CheckIfContainsKey("ReactiveLosses", _spelEquipmentOpCaseItem.Attributes["SP_ReactiveLosses"].Value.ToString(), "SP_ReactiveLosses");
                        }
                        OnPropertyChanged("ReactiveLosses");
                    }
                }
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<string> ReactiveLossesComboList
        {
            get { return _uomHelper.CreatUOMCollection(ReactiveLosses, ItemType, "SP_ReactiveLosses"); }
        }

        #endregion ModelProperties

        #region MsgBoxPrompt

        /// <summary>
        /// Outside a paste, each rejection shows its own message built from a resource text, the
        /// attribute's display name, a colon and line break, and the rule's error message.
        /// </summary>
        private void PromptMsgBox(string attributeName, IBOResult res)
        {
            if (IsPastingOperationOccuredModel == false)
            {
                var msgText = string.Format("{0}{1}{2}{3}", Resource.GetResource(ResourcesCompNames.SpelPlantItemOperCase).GetString(1324), attributeName, ":\n", res.ErrorMessage);
                MessageBox_Show(ProcessMessageBoxAnswer, msgText, Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            else
            {
                // During a paste, only the first rejection shows a general resource message; the
                // flag is then cleared, so later rejections from any row stay silent until outside
                // code sets it again.
                if (IsPasteErrorMsgRequired)
                {
                    string msgPasteText = Resource.GetResource(ResourcesCompNames.SpelPlantItemOperCase).GetString(1325);
                    MessageBox_Show(ProcessMessageBoxAnswer, msgPasteText, Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    IsPasteErrorMsgRequired = false;
                }
            }
        }

        /// <summary>
        /// Picks the absorbed-power column for the current ItemTypeName, for example "Heater" gives
        /// SP_HeaterAbsorbedPower; any other type gives empty text.
        /// </summary>
        private string SetAbsorbedPowerProp()
        {
            string result = string.Empty;
            if (_staticLoadsCabinetInstrumentAbsorbedPower.ContainsKey(ItemTypeName))
            {
                result = _staticLoadsCabinetInstrumentAbsorbedPower[ItemTypeName];
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Never assigned in this class, so it keeps its default and serves only as the first
        /// placeholder entry, overwritten straight after.
        /// </summary>
        private readonly IBOResult _boResult;

        /// <summary>
        /// Submits one edit to the rule object and keeps its result per property name; callers test
        /// ErrorCode for 0 to treat the edit as accepted.
        /// </summary>
        private IBOResult CheckIfContainsKey(string propertyName, string value, string columnName)
        {
            if (_boResultDictionary.ContainsKey(propertyName) == false)
            {
                _boResultDictionary.Add(propertyName, _boResult);
            }
            // TryPropertyChange gets the row's item, the real column name and the text; the call
            // runs for every edit and again with the stored value after each rejection.
            _boResultDictionary[propertyName] = BOEquipmentOperCase.TryPropertyChange(_spelEquipmentOpCaseItem, columnName, value);
            return _boResultDictionary[propertyName];
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Rows request message boxes through this event instead of showing them, which leaves the
        /// display to whoever subscribes.
        /// </summary>
        public event EventHandler<MessageBoxEventArgs> MessageBoxModelRequest;

        /// <summary>
        /// Packs all arguments, including the callback for the answer, into MessageBoxEventArgs;
        /// with no subscriber nothing is shown and no callback runs.
        /// </summary>
        protected void MessageBox_Show(Action<MessageBoxResult> resultAction, string messageBoxText, string caption = ("")
            , MessageBoxButton button = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.None, MessageBoxResult defaultResult = MessageBoxResult.None
            , MessageBoxOptions options = MessageBoxOptions.None)
        {
            if (MessageBoxModelRequest != null)
                MessageBoxModelRequest(this, new MessageBoxEventArgs(resultAction, messageBoxText, caption, button, icon, defaultResult, options));
        }

        /// <summary>
        /// Callback passed by PromptMsgBox; it ignores the answer, which suits messages that offer
        /// only an OK button.
        /// </summary>
        public void ProcessMessageBoxAnswer(MessageBoxResult result) { }

        /// <summary>
        /// Every caller here passes the property name explicitly, so the caller-name default is
        /// never used by this class.
        /// </summary>
        public void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
