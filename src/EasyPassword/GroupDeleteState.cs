/*
 * Group deletion results as combinable bit flags.
 */
using System;

namespace EasyPassword
{
    [Flags]
    public enum GroupDeleteState
    {
        /// <summary>
        /// HasFlag(OK) is always true; compare with equality instead.
        /// </summary>
        OK = 0,
        IDError = 0x01,
        LoginError = 0x02,
        AccountError = 0x04,
        CryptoError = 0x08,
        SecureTextError = 0x10,
        PersonalError = 0x20,
        OtherError = 0x40,
    }
}
