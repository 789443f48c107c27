using System;

namespace ProgressControls
{
    /// <summary>
    /// Defines possible types of text display modes.
    /// </summary>
    [Flags]
    public enum TextDisplayModes
    {
        /// <summary>
        /// No text is displayed.
        /// </summary>
        None = 0,
        /// <summary>
        /// Completion percentage is displayed.
        /// </summary>
        Percentage = 1,
        /// <summary>
        /// Completion Text is displayed.
        /// </summary>
        Text = 2,
        /// <summary>
        /// Both Percentage and Text are displayed.
        /// </summary>
        Both = Percentage | Text
    }
}
