/*
 * User deletion result flags; IDError and OtherError use separate bits and combine.
 */
using System;

namespace ValdaLor.Classes
{
    [Flags]
    public enum UserDeleteState
    {
        OK = 0,
        IDError = 0x01, 
        OtherError=0x02,
    }
}
