using System;

namespace TracerX
{
    /// <summary>
    /// Bitwise flags that identify specific destinations/sinks for LogEntries.
    /// </summary>
    [Flags]
    internal enum Destinations : int
    { 
        /// <summary>
        /// Flags combine; for example, 0x0003 targets both the binary and text files.
        /// </summary>
        None                = 0x0000,
        BinaryFile          = 0x0001,
        TextFile            = 0x0002,
        Console             = 0x0004,
        Debug               = 0x0008,
        EventLog            = 0x0010,
        EventHandler        = 0x0020
    }
}
