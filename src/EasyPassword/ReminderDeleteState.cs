/*
 * Reminder deletion result flags; OK, zero, is the only value.
 */
using System;

namespace EasyPassword
{
    [Flags]
    public enum ReminderDeleteState
    {
        OK = 0
    }
}
