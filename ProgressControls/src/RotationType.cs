namespace ProgressControls
{
    /// <summary>
    /// A type defining the direction of a revolution.
    /// </summary>
    public enum RotationType
    {
        /// <summary>
        /// One revolution in the clockwise rotation.
        /// </summary>
        Clockwise = 1,
        /// <summary>
        /// One revolution in the counter-clockwise direction.
        /// </summary>
        CounterClockwise = -1
    }
}
