/*
 * Wraps one query criterion made by the data factory, letting callers filter items by attribute
 * name, operator and value. The ISPCriterion members are implemented explicitly and forward every
 * call to the wrapped criterion. The public members give typed access, such as the conjunctive as
 * an enum and the operator as text. Collection code swaps in an existing criterion through
 * TheISPCriterion after construction, so the one made in the constructor is then no longer used by
 * this wrapper.
 */
using Valnovex.BELTEVIK;
using WelleLia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Valnovex.API
{
    public class LMACriterionBase : ISPCriterion, ILMACriterion
    {
        private const string NULL_STR = "NULL";

        private ISPCriterion m_ISPCriterion;
        /// <summary>
        /// Compared after lower-casing and trimming, so " LIKE " matches "like"; both "!=" and
        /// "&lt;&gt;" are listed for inequality.
        /// </summary>
        private readonly List<string> m_validOperators = new List<string> {
            "=", "!=", "<>", "not =", ">", "<", "like", "not like", "in"};

        public LMACriterionBase()
        {
            // The factory's CreateSPCriterion property supplies the criterion that this wrapper
            // forwards to.
            var factory = (ISPFactory)new SPFactoryClass();
            m_ISPCriterion = factory.CreateSPCriterion;
        }

        ~LMACriterionBase()
        {
        }

        #region ISPCriterion - Members

        #region ISPCriterion - Properties

        bool ISPCriterion.Bind
        {
            get
            {
                return m_ISPCriterion.Bind;
            }
        }

        object ISPCriterion.Conjunctive
        {
            get
            {
                return m_ISPCriterion.Conjunctive;
            }

            set
            {
                // Written through let_Conjunctive, the setter form that the underlying interface
                // exposes for this object-typed property.
                m_ISPCriterion.let_Conjunctive(value);
            }
        }

        string ISPCriterion.DataType
        {
            get
            {
                return m_ISPCriterion.DataType;
            }

            set
            {
                m_ISPCriterion.DataType = value;
            }
        }

        bool ISPCriterion.Deleted
        {
            get
            {
                return m_ISPCriterion.Deleted;
            }

            set
            {
                m_ISPCriterion.Deleted = value;
            }
        }

        string ISPCriterion.Description
        {
            get
            {
                return m_ISPCriterion.Description;
            }

            set
            {
                m_ISPCriterion.Description = value;
            }
        }

        string ISPCriterion.Format
        {
            get
            {
                return m_ISPCriterion.Format;
            }

            set
            {
                m_ISPCriterion.Format = value;
            }
        }

        object ISPCriterion.Operator
        {
            get
            {
                return m_ISPCriterion.Operator;
            }

            set
            {
                m_ISPCriterion.Operator = value;
            }
        }

        int ISPCriterion.SourceAttributeID
        {
            get
            {
                return m_ISPCriterion.SourceAttributeID;
            }

            set
            {
                m_ISPCriterion.SourceAttributeID = value;
            }
        }

        string ISPCriterion.SourceAttributeInternalName
        {
            get
            {
                return m_ISPCriterion.SourceAttributeInternalName;
            }

            set
            {
                m_ISPCriterion.SourceAttributeInternalName = value;
            }
        }

        string ISPCriterion.SourceAttributeName
        {
            get
            {
                return m_ISPCriterion.SourceAttributeName;
            }

            set
            {
                m_ISPCriterion.SourceAttributeName = value;
            }
        }
        #endregion ISPCriterion - Properties

        #region ISPCriterion - Methods
        
        /// <summary>
        /// The attribute value is exposed as read-only text, here and through AttributeValue.
        /// </summary>
        string ISPCriterion.get_ValueAttribute()
        {
            return m_ISPCriterion.get_ValueAttribute();
        }

        string ISPCriterion.get_ValueDisplayString()
        {
            return m_ISPCriterion.get_ValueDisplayString();
        }

        void ISPCriterion.let_Conjunctive(object p_Value)
        {
            m_ISPCriterion.let_Conjunctive(p_Value);
        }

        #endregion ISPCriterion - Methods

        #endregion ISPCriterion - Members

        /// <summary>
        /// Casts the stored value to ConjunctiveType, and writes the enum back as its int value, so
        /// values set here reach the criterion as numbers.
        /// </summary>
        public ConjunctiveType Conjunctive
        {
            get
            {
                return (ConjunctiveType)m_ISPCriterion.Conjunctive;
            }

            set
            {
                m_ISPCriterion.let_Conjunctive((int)value);
            }
        }

        public double SIValue
        {
            get
            {
                return m_ISPCriterion.SIValue;
            }
        }

        public string Operator
        {
            get
            {
                // Convert.ToString turns a null operator into an empty string rather than null.
                return Convert.ToString(m_ISPCriterion.Operator);
            }

            set
            {
                var validateReulst = 0;

                try
                {
                    validateReulst = ValidateOperator(value);
                    m_ISPCriterion.Operator = value;
                }
                catch (Exception ex)
                {
                    
                }
            }
        }

        public string AttributeName
        {
            get
            {
                return m_ISPCriterion.SourceAttributeName;
            }

            set
            {
                m_ISPCriterion.SourceAttributeName = value;
            }
        }

        public string AttributeValue
        {
            get { return m_ISPCriterion.get_ValueAttribute(); }
        }

        public string AttributeValueDisplay
        {
            get { return m_ISPCriterion.get_ValueDisplayString(); }
        }

        /// <summary>
        /// Setting this replaces the wrapped criterion without releasing the previous one;
        /// collection wrappers use it to point a new wrapper at an existing criterion.
        /// </summary>
        internal ISPCriterion TheISPCriterion
        {
            get { return m_ISPCriterion; }
            set { m_ISPCriterion = value; }
        }

        /// <summary>
        /// Returns 0 when the normalized operator is in the list and -1 otherwise. For example,
        /// "Not Like" becomes "not like" and gives 0, while "between" gives -1. A null operator
        /// throws at ToLower.
        /// </summary>
        private int ValidateOperator(string p_Operator)
        {
            var validateReulst = 0;
            p_Operator = p_Operator.ToLower().Trim();

            if (!m_validOperators.Contains(p_Operator))
            {
                validateReulst = -1;
            }

            return validateReulst;
        }
    }
}
