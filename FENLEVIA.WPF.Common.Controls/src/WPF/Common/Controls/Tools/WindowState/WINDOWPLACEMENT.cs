/*
 * Mirrors the Win32 WINDOWPLACEMENT structure with sequential layout for marshalling, so field
 * order and types must match the native definition.
 */
using System;
using System.Runtime.InteropServices;

namespace FENLEVIA.WPF.Common.Controls.Tools.WindowState
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential)]
    public struct WINDOWPLACEMENT
    {
        public int length;
        public int flags;
        public int showCmd;
        public POINT minPosition;
        public POINT maxPosition;
        public RECT normalPosition;
    }
}
