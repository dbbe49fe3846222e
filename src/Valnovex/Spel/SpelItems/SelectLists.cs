using System;

namespace Valnovex.Spel.SpelItems
{
    /// <summary>
    /// Contains SPEL Select Lists.
    /// </summary>
    public static class SelectLists
    {
        /// <summary>
        /// Represents the Boolean Values
        /// </summary>
        public enum BooleanValues
        {
            /// <summary>
            /// Represents the True Value
            /// </summary>
            True = 2, //YesNo Must True
            /// <summary>
            /// Represents the False Value
            /// </summary>
            False = 1 //YesNo Must False
        }

        /// <summary>
        /// Represents the Cable Category.
        /// </summary>
        public enum CableCategory
        {
            /// <summary>
            /// Power Type
            /// </summary>
            Power = 1,
            /// <summary>
            /// Instrumentation Type.
            /// </summary>
            Instrumentation=2,
            /// <summary>
            /// Control Type
            /// </summary>
            Control=3,
            /// <summary>
            /// Grounding Type
            /// </summary>
            Grounding=4
        }

        /// <summary>
        /// Represents the Circuit Type.
        /// </summary>
        public enum CircuitType
        {
            /// <summary>
            /// Incomer.
            /// </summary>
            Incomer=1,
            /// <summary>
            /// Feeder
            /// </summary>
            Feeder=2,
            /// <summary>
            /// Panel
            /// </summary>
            Panel=3,
            /// <summary>
            /// Coupler
            /// </summary>
            Coupler=4,
            /// <summary>
            /// Bus_Riser
            /// </summary>
            Bus_Riser=5
        }
    }
}
