/*
 * Plain data holders for SMS work: SMSPanel keeps provider settings, SMSSection turns a comma list
 * of numbers into integer keywords, and SMSMessage carries one recipient's text with slots for the
 * send outcome.
 */
using System;

namespace ValdaLor.Code
{
    #region SMSPanel
    public class SMSPanel
    {
        public int ID;
        public string Provider = "";
        public string RegisterLink = "";
        public string LogoLink = "";
        public string SendPattern = "";
        public string ResultFunction = "";
        /// <summary>
        /// Starts as null, unlike the empty-string fields above.
        /// </summary>
        public string Separator;
        public int Type;
    }
    #endregion

    #region SMSSection
    public class SMSSection
    {
        public int ID;
        public string Name;
        public bool AutoSend;
        public string Text = "";
        public int[] Keywords;

        /// <summary>
        /// Example: keys "3,,7" gives Keywords {3,7}, as empty pieces are dropped; a null keys or a
        /// non-numeric piece throws, and no section is built.
        /// </summary>
        public SMSSection(int id, string name, string keys)
        {
            char[] charSep = new char[] { ',' };
            this.ID = id;
            this.Name = name;
            string[] list = keys.Split(charSep, StringSplitOptions.RemoveEmptyEntries);
            this.Keywords = new int[list.Length];
            for (int i = 0; i < this.Keywords.Length; i++)
            {
                this.Keywords[i] = int.Parse(list[i]);
            }
        }
    }
    #endregion

    #region SMSMessage
    public class SMSMessage
    {
        public string Name;
        public string Mobile;
        public string Message;
        public bool Send;
        public string Result;

        /// <summary>
        /// Send and Result are not set here, so they start as false and null.
        /// </summary>
        public SMSMessage(string name, string mobile, string message)
        {
            this.Mobile = mobile;
            this.Message = message;
            this.Name = name;
        }
    }
    #endregion
}
