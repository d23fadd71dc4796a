/*
 * Checks that text looks like a dotted IPv4 address with an optional ":port" suffix. It checks the
 * shape only and never connects to anything.
 */
using System;

namespace ValdaLor.Classes
{
    public class Internet
	{
        public static bool IsValidIP(string ipAddress)
        {
            // Null or empty input is accepted as valid.
            if (string.IsNullOrEmpty(ipAddress)) return true;
            
            string[] ipParts = ipAddress.Split(':');
            if (ipParts.Length > 2)
            {
                return false;
            }
            string address = ipParts[0];
            string portText = "0";
            if (ipParts.Length == 2)
            {
                portText = ipParts[1];
            }
            string[] parts = address.Split('.');
            if (parts.Length != 4)
            {
                return false;
            }
            // Each of the four parts must be one to three ASCII digits.
            if (!System.Text.RegularExpressions.Regex.IsMatch(address, @"^\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}$"))
            {
                return false;
            }

            ushort port;
            // When no port is given, "0" is parsed. Text that is not a number, or is above 65535,
            // does not fit a ushort and fails.
            if (!ushort.TryParse(portText, out port))
            {
                return false;
            }
            return true;
        }
	}
}
