/*
 * Wraps one COM attribute and adds text, integer and date views of its value, plus value-based
 * equality. Equals and the == operators choose how to compare from the attribute's attribution
 * type: unit-of-measure attributes compare SIValue, index attributes compare Index, and all others
 * compare the value text. Null and DBNull values are treated alike throughout and appear as an
 * empty string in text form. Disposal only drops the reference to the COM attribute.
 */
using System;
using Valnovex.BELTEVIK;

namespace Valnovex.Spel.SpelItems
{
    /// <summary>
    /// Represents an attribute of an ISPELItem supplied from I-Plant or other Aviation models
    ///  
    /// 
    /// Provides access to the attribute name and value and to 
    /// the MRU and SIUnit values and labels if present.
    /// 
    /// SPELAttribute are not directly asseccible through Collabroation Engine
    /// they are accessible via the WrappedAttributes property on ISPPlantItem
    /// </summary>
    /// 
    internal class SPELAttribute : ISPELAttribute, IDisposable
    {
        public bool Disposed { get { return disposed; } }
        protected bool disposed;

        protected void CheckIfDisposed()
        {
        }

        /// <summary>
        /// Protected Destructor 
        /// Because of WaekRefrence issue, so implementing Dispose Pattern based on http://msdn.microsoft.com/en-us/library/b1yfkh5e(v=VS.110).aspx
        /// </summary>
        ~SPELAttribute()
        {
            // Runs only if Dispose was never called, since Dispose suppresses finalization.
            Dispose(false);
        }

        void IDisposable.Dispose()
        {
            Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already set disposed, and suppressing finalization keeps the
            // finalizer from running Dispose a second time.
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Is true if this object not disposed
            if (!this.disposed)
            {
                if (!ReferenceEquals(_WrappedAttribute, null))
                {
                    // Only the managed reference is cleared here; unlike SPELItem, the COM
                    // attribute is not released.
                    this._WrappedAttribute = null;
                }
            }

            // Mark this object disposed
            this.disposed = true;
        }

        // Field for wrapped Text object
        private ISPAttribute _WrappedAttribute;
        /// <summary>
        /// Gets the wrapped P2D Item
        /// </summary>
        public ISPAttribute WrappedAttribute
        {
            get { CheckIfDisposed(); return _WrappedAttribute; }
            private set { CheckIfDisposed(); _WrappedAttribute = value; }
        }

        private SPELAttribute() { }

        // Constructor
        internal SPELAttribute(ISPAttribute objWrappedAttribute)
        {
            WrappedAttribute = objWrappedAttribute;
        }
        /// <summary>
        /// Value of the attribute (valid only when Type is SP3D_VALUE)
        /// </summary>
        public object Value
        {
            get { CheckIfDisposed(); return WrappedAttribute.Value; }
            set { CheckIfDisposed(); WrappedAttribute.Value = value; }
        }
        /// <summary>
        /// Index of the attribute (valid only when Type is SP3D_INDEX)
        /// </summary>
        public int Index
        {
            get { CheckIfDisposed(); return WrappedAttribute.Index; }
            set { CheckIfDisposed(); WrappedAttribute.Index = value; }
        }
        /// <summary>
        /// Gets the SIValue (valid only when Type is SP3D_UOM)
        /// Returns 0 if Attribute/UOMAttribute is DBNull Value 
        /// </summary>
        public double SIValue
        {
            get { CheckIfDisposed(); return WrappedAttribute.SIValue; }
        }
        /// <summary>
        /// Gets the attribute name.
        /// </summary>
        public string AttName
        {
            get { CheckIfDisposed(); return WrappedAttribute.AttName; ; }
        }
        /// <summary>
        /// Gets string presentation of attribute name and value
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            CheckIfDisposed();
            return this.AttName + "=" + this.ValueAsString;
        }
        /// <summary>
        /// Gets the value of this attribute which is returned as string
        /// Handles null values which exists like "DBNULL.value"
        /// then returns the empty string "" 
        /// </summary>
        public string ValueAsString
        {
            get
            {
                CheckIfDisposed();
                string strValue = "";
                string temp = "";
                // Null and DBNull both give an empty string, so this property cannot tell a
                // missing value from an empty text value; IsValueNull makes that distinction.
                if (ReferenceEquals(Value, null))
                {
                    strValue = temp;
                }
                else if (ReferenceEquals(Value, DBNull.Value))
                {
                    strValue = temp;
                }
                else
                {
                    strValue = WrappedAttribute.Value.ToString();
                }

                return strValue;
            }
        }
        /// <summary>
        /// Gets the whether the attribute value is null 
        /// Handles null values which exists like "DBNULL.value"
        /// </summary>
        public bool IsValueNull
        {
            get { CheckIfDisposed(); return ReferenceEquals(Value, null) || ReferenceEquals(Value, DBNull.Value); }
        }
        /// <summary>
        /// Gets the Attribute value as DateTime
        /// </summary>
        public System.DateTime ValueAsDateTime
        {
            get
            {
                CheckIfDisposed();
                System.DateTime dt;
                // TryParse uses the current culture and leaves dt at DateTime.MinValue when
                // parsing fails, so a null or unparseable value returns MinValue instead of
                // throwing.
                DateTime.TryParse(this.ValueAsString, out dt);
                return dt;
            }
        }
        /// <summary>
        /// Gets the Attribute value as int
        /// </summary>
        public int ValueAsInt
        {
            // int.Parse uses the current culture and throws FormatException for a null or DBNull
            // value, which arrives as an empty string. It throws OverflowException for numbers
            // beyond the Int32 range.
            get { CheckIfDisposed(); return int.Parse(this.ValueAsString); }
        }

        // -------------------------------
        // Operators
        // -------------------------------

        /// <summary>
        ///  Both SPELAttribute and object must have values
        ///  Checks whether both are having the same value
        /// </summary>
        /// <param name="objValue"></param>
        /// <returns></returns>
        public override bool Equals(object objValue)
        {
            CheckIfDisposed();
            ISPELAttribute objAtt = objValue as ISPELAttribute;
            if (!ReferenceEquals(objAtt, null))
            {
                return Equals(objAtt);
            }
            // bothAreNull holds only whether this attribute's own value is null or DBNull.
            bool bothAreNull = (this.Value == null || this.Value == DBNull.Value);
            // The argument also counts as null when its text is empty, so an attribute with no
            // value equals "", null and DBNull alike.
            bool argIsNull = (objValue == null || (objValue == DBNull.Value) || string.IsNullOrEmpty(objValue.ToString()));

            // if Both are nulls, return true
            if (bothAreNull == argIsNull)
                if (bothAreNull == true)
                    return true;

            // if only one is null, return false
            if (bothAreNull != argIsNull)
                return false;

            //compare based on type of attribute 
            if (WrappedAttribute.Attribution.ItemType == SPEnumAttributionType.SP3D_UOM)
            {
                // Example: an attribute with SIValue 0.5 equals "0.5" or 0.5. The argument is
                // parsed with the current culture, and the match is exact double equality.
                double dblValue = 0;
                if (double.TryParse(objValue.ToString(), out dblValue))
                {
                    return this.SIValue == dblValue;
                }
                else
                {
                    // A non-numeric argument to a unit-of-measure attribute throws here instead of
                    // returning false.
                    throw new ArgumentException("When comparing UOM value to another value, you must pass a double");
                }
            }
            else if (WrappedAttribute.Attribution.ItemType == SPEnumAttributionType.SP3D_INDEX)
            {
                int intValue = 0;
                // A numeric argument is compared with Index, so an attribute with Index 3 equals 3
                // or "3"; any other argument is compared with the value text, ignoring case.
                if (int.TryParse(objValue.ToString(), out intValue))
                {
                    return this.Index == intValue;
                }
                return this.Value.ToString().Equals(objValue.ToString(), StringComparison.InvariantCultureIgnoreCase);
            }
            else
            {
                // Both texts are compared with the invariant culture, ignoring case, so "ABC"
                // equals "abc".
                return objValue.ToString().Equals(this.Value.ToString(), StringComparison.InvariantCultureIgnoreCase);
            }
        }
        
        /// <summary>
        /// Check the equailty between to SPELAttribute's
        /// </summary>
        /// <param name="objAtt"></param>
        /// <returns></returns>
        public bool Equals(ISPELAttribute objAtt)
        {
            CheckIfDisposed();
            if (ReferenceEquals(objAtt, null))
            {
                return false;
            }
            // Two null or DBNull values count as equal, while one empty value makes the attributes
            // unequal.
            bool bothAreNull = (this.Value == null || this.Value == DBNull.Value);
            // The comparison kind comes only from this attribute's attribution type, and for plain
            // values the text comparison below is ordinal and case-sensitive, unlike
            // Equals(object).
            bool objAttIsNull = (objAtt.Value == null || objAtt.Value == DBNull.Value);

            // if Both are nulls, return true
            if (bothAreNull == objAttIsNull)
                if (bothAreNull == true)
                    return true;

            // if only one is null, return false
            if (bothAreNull != objAttIsNull)
                return false;

            //compare based on type of attribute 
            if (WrappedAttribute.Attribution.ItemType == SPEnumAttributionType.SP3D_UOM)
                return this.SIValue == objAtt.SIValue;
            else if (WrappedAttribute.Attribution.ItemType == SPEnumAttributionType.SP3D_INDEX)
                return this.Index == objAtt.Index;
            else
                return this.Value.ToString() == objAtt.Value.ToString();
        }
        /// <summary>
        /// Gets the HashCode
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            CheckIfDisposed();
            // Combines the name hash and the value text hash with XOR; a null or DBNull value adds
            // 0, which leaves the name's hash alone.
            int nameHashCode = this.AttName.GetHashCode();
            int valueHashCode = 0;
            if ((this.Value != null) && (this.Value != DBNull.Value))
            {
                valueHashCode = this.Value.ToString().GetHashCode();
            }

            return nameHashCode ^ valueHashCode;
        }

        /// <summary>
        /// Operator overloading
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator ==(SPELAttribute a, ISPELAttribute b)
        {
            // Covers both the same-instance case and two nulls. An expression a == null resolves
            // to this overload, because ISPELAttribute is more specific than object.
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // The cast to object keeps this null check from calling this operator recursively, and
            // b is an interface, so b == null is a plain reference check.
            if (((object)a == null) || (b == null))
            {
                return false;
            }

            // Return true if the fields match:
            return a.Equals(b);
        }
        /// <summary>
        /// Operator overloading
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator !=(SPELAttribute a, ISPELAttribute b)
        {
            return !(a == b);
        }
        /// <summary>
        /// Operator overloading
        /// </summary>
        /// <param name="a"></param>
        /// <param name="objValue"></param>
        /// <returns></returns>
        public static bool operator ==(SPELAttribute a, object objValue)
        {
            // A null left side gives false even when objValue is also null, so != then gives true.
            if (ReferenceEquals(a, null))// == opertor need special handling for nulls
            {
                return false;
            }
            // Strings and numbers take this overload and reach Equals(object) with its unit and
            // index rules.
            return a.Equals(objValue);
        }
        /// <summary>
        /// Operator overloading
        /// </summary>
        /// <param name="a"></param>
        /// <param name="objValue"></param>
        /// <returns></returns>
        public static bool operator !=(SPELAttribute a, object objValue)
        {
            return !(a == objValue);
        }
    }
}
