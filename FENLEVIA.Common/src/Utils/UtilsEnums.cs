/*
 * Enumerates utility options: barcode formats, icon sizes, file or directory listing, operating
 * systems, performance check actions, printer status bits, security algorithm and protocol
 * choices, sync directions and Windows versions.
 */
using System;

namespace FENLEVIA.Common.Utils
{
    public enum CodeFormat : int
    {
        None = 0,
        ITF = 1,
        QRCode = 2,
        Codabar = 3,
        Code39 = 4,
        Code128 = 5,
        DataMatrix = 6,
        MagneticStrip = 7
    }

    public enum ImageSize : int
    {
        Small16 = 0,
        Large32 = 1
    }

    public enum ListContentType : int
    {
        File = 0,
        Directory = 1
    }

    public enum OperatingSystem : int
    {
        Unknown = 0,
        Windows = 1,
        Linux = 2,
        MacOS = 3,
        Android = 4,
        iOS = 5,
        FreeBSD = 6
    }

    public enum PerformanceCheckAction : int
    {
        None = 0,
        DebugLog = 1,
        UnmanageableException = 2
    }

    /// <summary>
    /// Printer status is a bit set; READY is 0, meaning no bit set, so HasFlag(READY) is true for
    /// every value.
    /// </summary>
    [Flags]
    public enum PrinterSystemStatus : int
    {
        READY = 0,
        PAUSED = 1,
        ERROR = 2,
        PENDING_DELETION = 4,
        PAPER_JAM = 8,
        PAPER_OUT = 16,
        MANUAL_FEED = 32,
        PAPER_PROBLEM = 64,
        OFFLINE = 128,
        IO_ACTIVE = 256,
        BUSY = 512,
        PRINTING = 1024,
        OUTPUT_BIN_FULL = 2048,
        NOT_AVAILABLE = 4096,
        WAITING = 8192,
        PROCESSING = 16384,
        INITIALIZING = 32768,
        WARMING_UP = 65536,
        TONER_LOW = 131072,
        NO_TONER = 262144,
        PAGE_PUNT = 524288,
        USER_INTERVENTION = 1048576,
        OUT_OF_MEMORY = 2097152,
        DOOR_OPEN = 4194304,
        SERVER_UNKNOWN = 8388608,
        POWER_SAVE = 16777216,
        /// <summary>
        /// ANY_ERROR is a mask over several status bits; test it with (status &amp; ANY_ERROR) != 0
        /// rather than equality.
        /// </summary>
        ANY_ERROR = 16652382
    }

    public enum SecurityAlgorithmType : int
    {
        Simple = 0,
        Advanced = 1
    }

    /// <summary>
    /// Values are distinct bits, not a sequence, so they can be ORed, e.g. Tls12 | Tls13 is 15360.
    /// </summary>
    public enum SecurityProtocolType : int
    {
        Ssl3 = 48,
        Tls = 192,
        Tls11 = 768,
        Tls12 = 3072,
        Tls13 = 12288
    }

    /// <summary>
    /// The KeepDeleted variants are separate values, not flags, so only one mode applies at a time.
    /// </summary>
    public enum SyncMode : byte
    {
        None = 0,
        ToServer = 1,
        ToClient = 2,
        ToServerKeepDeleted = 3,
        ToClientKeepDeleted = 4,
        Merge = 5
    }

    public enum WindowsVersion : int
    {
        Unknown = 0,
        Windows95 = 1,
        Windows98 = 2,
        WindowsMe = 3,
        WindowsNT4 = 4,
        Windows2000 = 5,
        WindowsXP = 6,
        WindowsVista = 7,
        Windows7 = 8,
        Windows8 = 9,
        Windows81 = 10,
        Windows10 = 11,
        Windows11 = 12
    }
}
