/*
 * Carries the directions a validation allows, together with the reason for that choice, and lets
 * callers narrow the directions one at a time.
 */
namespace Valnovex.Spel.BO.ParallelEquipments
{
    /// <summary>
    /// Holds the result of validation.
    /// </summary>
    internal class ValidationResult
    {
        /// <summary>
        /// Gets or sets the direction to save.
        /// </summary>
        public AllowedDirections AllowedDirections { get; set; }

        /// <summary>
        /// Contains the reason for the current direction setting was determined.
        /// </summary>
        public AllowedDirectionsReason AllowedDirectionsReason { get; set; }

        /// <summary>
        /// Use this to remove the direction bit flag from the AllowDirection valeu.
        /// </summary>
        /// <param name="direction">The unwanted direction.</param>
        public void RemoveDirection(AllowedDirections direction)
        {
            // Works by comparing exact values, not by bit operations. For example, removing
            // Item1ToItem2 from Both leaves Item2ToItem1. Removing it when the value is already
            // Item2ToItem1 leaves the value unchanged.
            switch (direction)
            {
                case AllowedDirections.Item1ToItem2:
                    if (this.AllowedDirections == AllowedDirections.Both)
                    {
                        this.AllowedDirections = AllowedDirections.Item2ToItem1;
                    }
                    else if (this.AllowedDirections == AllowedDirections.Item1ToItem2)
                    {
                        this.AllowedDirections = AllowedDirections.None;
                    }
                    break;

                case AllowedDirections.Item2ToItem1:
                    if (this.AllowedDirections == AllowedDirections.Both)
                    {
                        this.AllowedDirections = AllowedDirections.Item1ToItem2;
                    }
                    else if (this.AllowedDirections == AllowedDirections.Item2ToItem1)
                    {
                        this.AllowedDirections = AllowedDirections.None;
                    }
                    break;

                // Removing Both or None always leaves None, whatever the value was before.
                case AllowedDirections.Both:
                    this.AllowedDirections = AllowedDirections.None;
                    break;

                case AllowedDirections.None:
                    this.AllowedDirections = AllowedDirections.None;
                    break;
            }
        }
    }
}
