/*
 * Deletion result flags; OK (zero) means no error bits are set.
 */
using System;

namespace ValdaLor.Classes
{
    [Flags]
    public enum DeleteStates
    {
        OK = 0,
        IDError = 0x01,
    }
}
