/*
 * Holds one mark taken on a timer: its name, its elapsed and lap values both as int ticks and as
 * TimeSpan, the owning timer and an optional tag. Only code in the same assembly can create a
 * Mark, since the constructor is internal, and every property has a private setter. The comparison
 * and equality operators order and match marks by ElapsedInTicks alone, either against another
 * mark or against a plain int.
 */
namespace Pelrenor.Debugging.Timers
{
    using System;
    
    
    /// <summary>
    ///Represents a single mark within a given timer.
    ///</summary>
    public class Mark
    {
        
        /// <summary>
        /// Arbitrary caller data stored with the mark; Mark itself never reads it.
        /// </summary>
        private object m_objTag;
        
        private string m_sMarkName;
        
        /// <summary>
        /// Elapsed value in the int tick units the creator supplies; it is the only field the
        /// comparison and equality operators look at.
        /// </summary>
        private int m_iElapsedInTicks;
        
        private TimeSpan m_dtElapsedTime;
        
        /// <summary>
        /// Difference from the previous mark's elapsed value, as computed and passed in by the
        /// creator; Mark does not derive it.
        /// </summary>
        private int m_iLapInTicks;
        
        private TimeSpan m_dtLapTime;
        
        private Timer m_objOwnerTimer;
        
        /// <summary>
        /// Holds an addition data the user of this timer can store.
        /// </summary>
        public object Tag {
            get {
                return this.m_objTag;
            }
            private set {
                this.m_objTag = value;
            }
        }
        
        /// <summary>
        /// Holds the readable name of this Timer mark
        /// </summary>
        public string MarkName {
            get {
                return this.m_sMarkName;
            }
            private set {
                this.m_sMarkName = value;
            }
        }
        
        /// <summary>
        /// Gets the Elapsed time as integer value
        /// </summary>
        public int ElapsedInTicks {
            get {
                return this.m_iElapsedInTicks;
            }
            private set {
                this.m_iElapsedInTicks = value;
            }
        }
        
        /// <summary>
        /// Gets the Elapsed time as TimeSpan value
        /// </summary>
        public TimeSpan ElapsedTime {
            get {
                return this.m_dtElapsedTime;
            }
            private set {
                this.m_dtElapsedTime = value;
            }
        }
        
        /// <summary>
        /// Gets the Mark Lap time using ticks (computed as the delta between this mark and the
        /// previous one)
        /// </summary>
        public int LapInTicks {
            get {
                return this.m_iLapInTicks;
            }
            private set {
                this.m_iLapInTicks = value;
            }
        }
        
        /// <summary>
        /// Gets the mark lap time comuted as delta between this and the previous mark
        /// </summary>
        public TimeSpan LapTime {
            get {
                return this.m_dtLapTime;
            }
            private set {
                this.m_dtLapTime = value;
            }
        }
        
        /// <summary>
        /// Get a reference to the owner timer.
        /// </summary>
        public Timer OwnerTimer {
            get {
                return this.m_objOwnerTimer;
            }
            private set {
                this.m_objOwnerTimer = value;
            }
        }
        
        /// <summary>
        /// Constructor should be used by parent timer only.
        /// </summary>
        internal Mark(string sMarkName, 
                    int iElapsedInTicks, 
                    int iLapInTicks, 
                    TimeSpan dtElapsedTime, 
                    TimeSpan dtLapTime, 
                    Timer objOwnerTimer, 
                    object objTag) {
            // Stores the values exactly as given; nothing checks that the tick values agree with
            // the TimeSpan values or that the lap fits the elapsed value.
            m_iElapsedInTicks = iElapsedInTicks;
            m_sMarkName = sMarkName;
            m_iLapInTicks = iLapInTicks;
            m_objTag = objTag;
            m_objOwnerTimer = objOwnerTimer;
            m_dtElapsedTime = dtElapsedTime;
            m_dtLapTime = dtLapTime;
        }
        
        /// <summary>
        /// Prints out the name of this mark.
        /// </summary>
        public override string ToString() {
            // Returns MarkName only, so two marks with the same name print alike even when their
            // times differ.
            return this.MarkName;
        }
        
        /// <summary>
        /// The > operator compares two Mark objects (using the elapsed ticks property)
        /// </summary>
        public static bool operator >(Mark objSide1, Mark objSide2) {
            // Both operands must be non-null, because ElapsedInTicks is read from each. Example: a
            // mark at 300 ticks is greater than a mark at 120.
            return (objSide1.ElapsedInTicks > objSide2.ElapsedInTicks);
        }
        
        /// <summary>
        /// The > operator compares a Mark object with an integer value
        /// </summary>
        public static bool operator >(Mark objSide1, int iSide2) {
            // Lets a mark be tested against a tick threshold directly; a mark at 300 ticks > 250
            // is true.
            return (objSide1.ElapsedInTicks > iSide2);
        }
        
        /// <summary>
        /// The < operator compares two Mark objects (using the elapsed ticks property)
        /// </summary>
        public static bool operator <(Mark objSide1, Mark objSide2) {
            return (objSide1.ElapsedInTicks < objSide2.ElapsedInTicks);
        }
        
        /// <summary>
        /// The < operator compares a Mark object with an integer value
        /// </summary>
        public static bool operator <(Mark objSide1, int iSide2) {
            return (objSide1.ElapsedInTicks < iSide2);
        }
        
        /// <summary>
        /// The == operator compares two Mark objects (using the elapsed ticks property)
        /// </summary>
        public static bool operator ==(Mark objSide1, Mark objSide2) {
            // Marks are equal when their ElapsedInTicks match, whatever their name, lap or owner:
            // marks named A and B, both at 300 ticks, are ==. This overload also binds for mark ==
            // null, and a null operand equals only another null.
            if (object.ReferenceEquals(objSide1, objSide2)) {
                return true;
            }
            if (object.ReferenceEquals(objSide1, null) || object.ReferenceEquals(objSide2, null)) {
                return false;
            }
            return (objSide1.ElapsedInTicks == objSide2.ElapsedInTicks);
        }
        
        /// <summary>
        /// The == operator compares a Mark object with an integer value
        /// </summary>
        public static bool operator ==(Mark objSide1, int iSide2) {
            // Compares against a raw tick count; a mark at 300 ticks == 300 is true.
            return (objSide1.ElapsedInTicks == iSide2);
        }
        
        /// <summary>
        /// The != operator compares two Mark objcts (using the elapsed ticks property)
        /// </summary>
        public static bool operator !=(Mark objSide1, Mark objSide2) {
            // Negation of == by the same rule, including its handling of null operands.
            return !(objSide1 == objSide2);
        }
        
        /// <summary>
        /// The != operator compares a Mark object with an integer value
        /// </summary>
        public static bool operator !=(Mark objSide1, int iSide2) {
            return (objSide1.ElapsedInTicks != iSide2);
        }
        
        /// <summary>
        /// Checks if this object and the given object are equal.
        /// </summary>
        public override bool Equals(object obj) {
            // Returns false for null or for a different runtime type, so a subclass instance never
            // equals a Mark; otherwise equality falls to the == operator and so to ElapsedInTicks.
            if (((obj == null) || (this.GetType() != obj.GetType()))) {
                return false;
            }
            Mark objMarkTemp = ((Mark)(obj));
            return (objMarkTemp == this);
        }
        
        /// <summary>
        /// Returns the hash code of this object.
        /// </summary>
        public override int GetHashCode() {
            return this.ElapsedInTicks.GetHashCode();
        }
    }
}
