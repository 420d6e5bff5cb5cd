using System;

namespace TracerX
{
	/// <summary>
	/// Flags that indicate what data is in a LogEntry, or what data is meant to fill a field when no value is passed.
	/// </summary>
	[Flags]
	public enum DataFlags : ushort
	{ 
		None          = 0x0000,
		Zero1         = 0x0001,
		Zero2         = 0x0002,
		Message       = 0x0004,
		NewSession    = 0x0008,
		Time          = 0x0010,
		BlockStart    = 0x0020,
		/// <summary>
		/// Shares 0x0020 with BlockStart, so the two cannot be told apart in stored flags.
		/// </summary>
		CircularStart = 0x0020,
		MethodEntry   = 0x0040,
		MethodExit    = 0x0080,
		MethodName    = 0x0100,
		ThreadId      = 0x0200,
		ThreadName    = 0x0400,
		TraceLevel    = 0x0800,
		LoggerName    = 0x1000,
		StackDepth    = 0x2000,
		Zero3         = 0x4000,
		Zero4         = 0x8000,
            
		/// <summary>
		/// Mask of the four ZeroN bits, which are named as bits expected to be clear.
		/// </summary>
		InvalidOnes   = Zero1 | Zero2 | Zero3 | Zero4,
	}
}
