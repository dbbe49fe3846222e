/*
 * Holds one user-defined property as three plain fields: a name, a data type from
 * DocProperties.PropertyTypeConstants and an untyped value, each exposed through a property. When
 * m_bIsLogging is set, every getter and setter brackets its work with start and end log calls and
 * logs the value read or written. Nothing is validated, so the data type is never checked against
 * the value.
 */
using System;

namespace Valnovex.RAD2D.Components
{
    public class CUserProp : RADObject
    {
        /// <summary>
        /// Any string, including null, is stored as given. The getter logs the current value before
        /// returning it.
        /// </summary>
        public string Name
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CUserProp.Name", this, 0);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("System.String", m_strName);
                    m_log.LogFunctionEnd("CUserProp.Name");
                }

                return m_strName;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CUserProp.Name", this, 1);
                    m_log.LogParameter("System.String", value);
                }

                m_strName = value;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("CUserProp.Name");
                }
            }
        }

        /// <summary>
        /// The enum is logged as its Int32 value, so the log shows the number rather than the
        /// constant name.
        /// </summary>
        public Valnovex.RAD2D.Components.DocProperties.PropertyTypeConstants DataType
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CUserProp.DataType", this, 0);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("System.Int32", (int)m_Type);
                    m_log.LogFunctionEnd("CUserProp.DataType");
                }

                return m_Type;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CUserProp.DataType", this, 1);
                    m_log.LogParameter("System.Int32", (int)value);
                }

                m_Type = value;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("CUserProp.DataType");
                }
            }
        }

        /// <summary>
        /// Because the type is object, value types are boxed when stored. The setter keeps whatever
        /// is passed, including null.
        /// </summary>
        public object Value
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CUserProp.Value", this, 0);
                }


                if (m_bIsLogging)
                {
                    m_log.LogParameter("object", m_varValue);
                    m_log.LogFunctionEnd("CUserProp.Value");
                }

                return m_varValue;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CUserProp.Value", this, 1);
                    m_log.LogParameter("object", value);
                }

                m_varValue = value;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("CUserProp.Value");
                }
            }
        }

        #region Class Variables

        /// <summary>
        /// Starts empty rather than null, so a new property reads back an empty name until one is
        /// set.
        /// </summary>
        private string m_strName = "";

        /// <summary>
        /// Stays 0, no type, until a caller sets DataType. CUserProps.Add always sets it.
        /// </summary>
        private Valnovex.RAD2D.Components.DocProperties.PropertyTypeConstants m_Type = 0;

        private object m_varValue;
        #endregion
    }
}
