/*
 * Wraps a single SPELItem and exposes its operating case attributes as typed properties for the
 * grid and for CaseManageViewModel. Every read checks that the attribute exists and returns an
 * empty string or false when it is absent or its value is null. Every write is silently skipped
 * when the attribute is missing. Boolean flags are not stored as values but as an attribute index,
 * where 2 means true and 1 means false, matching Constants.TrueFalse.
 */
namespace SpelOperatingCase.PresentationLayer.Models
{
    using Valnovex.Spel.SpelItems;

    /// <summary>
    /// Reads the CaseInfo Data
    /// </summary>
    public class OperatingCaseModel
    {
        /// <summary>
        /// Holds the SPELItem object
        /// </summary>
        private readonly SPELItem _item;

        /// <summary>
        /// Holds the attribute name
        /// </summary>
        private const string CASE_NAME = "SP_CaseName";

        /// <summary>
        /// Holds the attribute name
        /// </summary>
        private const string CASE_DESCRIPTION = "Description";

        /// <summary>
        /// Holds the attribute name
        /// </summary>
        private const string IS_GOVERNING_CASE = "SP_IsGoverningCase";

        /// <summary>
        /// Holds the attribute name
        /// </summary>
        private const string IS_ACTIVE = "SP_IsActive";

        /// <summary>
        /// Initializes a new instance of the <see cref="OperatingCaseModel"/> class.
        /// </summary>
        /// <param name="item">holds the current item object</param>
        public OperatingCaseModel(SPELItem item)
        {
            this._item = item;
        }

        /// <summary>
        /// Gets or sets the property for SP_ID
        /// </summary>
        public string SP_ID
        {
            get
            {
                // The literal "SP_ID" here is the same key as Constants.SP_ID_NUMBER; the id read
                // here is what CaseManageViewModel later uses to find the record again.
                if (this._item.IsAttributeExist("SP_ID"))
                {
                    // A present attribute with a null value gives an empty string, so callers
                    // never receive null from this getter.
                    return this._item.Attributes["SP_ID"].Value == null ? string.Empty : this._item.Attributes["SP_ID"].Value.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }

            set
            {
                // When the attribute does not exist, the assignment is dropped with no error.
                if (this._item.IsAttributeExist("SP_ID"))
                {
                    this._item.Attributes["SP_ID"].Value = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Property for Case Details name property
        /// </summary>
        public string SP_CaseName
        {
            get
            {
                // Same pattern as SP_ID: a missing attribute or a null value reads as an empty
                // string.
                if (this._item.IsAttributeExist(CASE_NAME))
                {
                    return this._item.Attributes[CASE_NAME].Value == null ? string.Empty : this._item.Attributes[CASE_NAME].Value.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }

            set
            {
                // Writes reach the item only if the attribute exists; otherwise the new name is
                // silently discarded.
                if (this._item.IsAttributeExist(CASE_NAME))
                {
                    this._item.Attributes[CASE_NAME].Value = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Property for Case description property
        /// </summary>
        public string SP_CaseDescription
        {
            get
            {
                // The description is stored under the plain attribute name "Description" rather
                // than an SP_ prefixed one.
                if (this._item.IsAttributeExist(CASE_DESCRIPTION))
                {
                    return this._item.Attributes[CASE_DESCRIPTION].Value == null ? string.Empty : this._item.Attributes[CASE_DESCRIPTION].Value.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }

            set
            {
                // As with the name, a missing attribute means the value is dropped with no error.
                if (this._item.IsAttributeExist(CASE_DESCRIPTION))
                {
                    this._item.Attributes[CASE_DESCRIPTION].Value = value;
                }
            }
        }

        /// <summary>
        /// Gets the Property for IsGoverning case property
        /// </summary>
        public bool SP_IsGoverningCase
        {
            get
            {
                // True only when the attribute exists, is not null and has index 2; for example,
                // index 1 (False) or 0 (None) both read as false. Unlike SP_IsActive, this checks
                // the attribute object, not its Value. There is no setter, so the governing flag
                // is changed only by writing the item directly, as CaseManageViewModel does.
                return this._item.IsAttributeExist(IS_GOVERNING_CASE) && this._item.Attributes[IS_GOVERNING_CASE] != null && this._item.Attributes[IS_GOVERNING_CASE].Index == 2;
            }
        }

        /// <summary>
        /// Gets or sets the Property for Case active property
        /// </summary>
        public bool SP_IsActive
        {
            get
            {
                // True only when the attribute exists, its Value is not null and its index is 2;
                // any other index reads as false.
                return this._item.IsAttributeExist(IS_ACTIVE) && this._item.Attributes[IS_ACTIVE].Value != null && this._item.Attributes[IS_ACTIVE].Index == 2;
            }

            set
            {
                if (this._item.IsAttributeExist(IS_ACTIVE))
                {
                    // True is stored as index 2 and false as index 1, the same numbers as
                    // Constants.TrueFalse.True and False. If the attribute is missing, nothing
                    // changes.
                    if (value == true)
                    {
                        this._item.Attributes[IS_ACTIVE].Index = 2;
                    }
                    else
                    {
                        this._item.Attributes[IS_ACTIVE].Index = 1;
                    }
                }
            }
        }
    }
}
