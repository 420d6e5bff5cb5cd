using System;

namespace TracerX
{
    /// <summary>
    /// Writes a textual form of obj to writer.
    /// </summary>
    public interface IObjectRenderer
    {
        void RenderObject(Object obj, System.IO.TextWriter writer);
    }

    /// <summary>
    /// What to do when the current trace file is full.
    /// </summary>
    public enum FullFilePolicy : int
    {
        /// <summary>
        /// Close it and stop logging.
        /// </summary>
        Close,

        /// <summary>
        /// Close it and reopen a new one with a sequential suffix.
        /// </summary>
        Roll,

        /// <summary>
        /// Alias with the same value as Roll (1). Wrap therefore continues from it and equals 2.
        /// </summary>
        [Obsolete("Use 'Roll' instead of 'CloseAndReopen'", false)]
        CloseAndReopen = Roll,

        /// <summary>
        /// Circulate: close then truncate it and continue logging at its beginning.
        /// </summary>
        Wrap
    }
}
