/*
 * Checks an activation key against this machine and a stored activation record, and produces the
 * machine code such keys are matched against. BuildMachineCode turns the SMBIOS product UUID into
 * a zero-padded code through ToTableString and ToBaseString. ValidateKey decrypts a 64-character
 * key with the instance passphrase and splits the plaintext into a serial prefix, a day count and
 * a machine code. CheckActivation loads the key, serial and an encrypted day counter from the 限制
 * table, calls ValidateKey, shows a message or activation form for each result, and writes the
 * counter back on success. IsLicenseValid is a static check on the same table that saves nothing.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Management;
using System.Data.OleDb;
using System.Globalization;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data;

namespace ActivationLicensing
{
    /// <summary>
    /// An instance holds the key passphrase and the results of the last ValidateKey call, so
    /// CheckActivation must run on the same instance that ValidateKey updates.
    /// </summary>
    class LicenseValidator
    {
        /// <summary>
        /// ToTableString looks entries up in this table by index, so their order matters.
        /// </summary>
        private static String[] DigitTable = new String[] { "零", "壹", "貳", "參", "肆", "伍", "陸", "柒", "捌", "玖", "拾", "佰", "仟", "萬", "億", "兆", "京", "垓", "秭", "穰", "溝", "澗", "正", "載", "極", "恆河沙", "阿僧祇", "那由他", "不可思議", "無量大數" };

        /// <summary>
        /// Set by ValidateKey to the base date plus the key's day count, and set to the current
        /// time by CheckActivation before validation.
        /// </summary>
        public DateTime ExpiryDate;
        /// <summary>
        /// Only the permanent day-count path in ValidateKey sets this to true, and nothing shown
        /// clears it.
        /// </summary>
        public bool IsActivated;
        /// <summary>
        /// Days since the base date at the last accepted run, loaded from the encrypted 啟動次數
        /// column; a lower current day count is treated as a clock rollback.
        /// </summary>
        public int LastCheckedDay;
        /// <summary>
        /// Encrypt and Decrypt share this salt; changing it makes every stored key and counter
        /// undecryptable.
        /// </summary>
        private static byte[] Salt = Encoding.ASCII.GetBytes("SALT_PLACEHOLDER_VALUE");
        private String keyPassPhrase;
        /// <summary>
        /// Holds the most recent BuildMachineCode result and is overwritten on every call.
        /// </summary>
        public static string MachineCode = "";

        /// <summary>
        /// Folds any decryption failure (bad Base64, wrong passphrase, padding error) into one
        /// exception so callers only need to catch it.
        /// </summary>
        private static String DecryptKey(String cipherText, String passPhrase)
        {
            try
            {
                return Decrypt(cipherText, passPhrase);
            }
            catch
            {
                throw new System.Exception("Portable Key 解碼錯誤。");
            }
        }

        /// <summary>
        /// Reads the value two decimal digits at a time, low pair first, for 20 pairs (40 digits),
        /// and appends one table entry per pair in that low-to-high order.
        /// </summary>
        private static String ToTableString(ValdaLor.EasyLock.Int128 value)
        {
            String result = "";

            for (int position = 0; position < 20; position++)
            {
                long pair = (long)(value % 100);
                value /= 100;

                // Pairs below 10 take a separate index from the other pairs, except at the last
                // position.
                if (pair < 10 && position < 19)
                {
                    result += DigitTable[100 + pair];
                }
                else
                {
                    result += DigitTable[pair];
                }
            }

            return result;
        }

        /// <summary>
        /// Writes a non-negative magnitude in the given radix using the 36-symbol alphabet and
        /// prefixes '-' for negatives; for example 255 in radix 16 gives 15→'F', 15→'F', so "FF".
        /// </summary>
        public static String ToBaseString(ValdaLor.EasyLock.Int128 value, int radix)
        {
            if (radix < 2 || radix > "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".Length)
            {
                throw new ArgumentException("radix必須大於1、小於最大進位值" + "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ".Length);
            }

            if (value == 0)
            {
                return "0";
            }
            // Digits are filled from the end of a 64-character buffer backwards, so the least
            // significant digit is written first and the result needs no reversal.
            int index = 63;
            ValdaLor.EasyLock.Int128 temp = value;
            if (temp < 0)
            {
                temp *= -1;
            }
            char[] Code = new char[64];
            while (temp != 0)
            {
                int temp2 = (int)(temp % radix);
                Code[index--] = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ"[temp2];
                temp /= radix;
            }
            // index now points one slot before the most significant digit, so the slice runs from
            // index+1 to the buffer end.
            string result = new string(Code, index + 1, 64 - index - 1);
            if (value < 0)
            {
                result = "-" + result;
            }
            return result;
        }

        /// <summary>
        /// Chains the UUID through hex parsing, ToTableString, a second parse and ToBaseString,
        /// then stores the result in MachineCode.
        /// </summary>
        public static String BuildMachineCode()
        {
            // Dashes are removed so the 32 hex digits of the UUID parse as one number.
            String code = ToBaseString(ValdaLor.EasyLock.Int128.Parse(ToTableString(ValdaLor.EasyLock.Int128.Parse(GetSystemUuid().Replace("-", ""), NumberStyles.HexNumber))), 37);

            // Right-pads with '0' to at least 25 characters, the length of the machine-code part
            // of a decoded key (37 minus the 12-character prefix).
            while (code.Length < 25)
            {
                code += "0";
            }

            MachineCode = code;

            return code;
        }

        /// <summary>
        /// Builds a "model-vendor-processor" string from WMI video-controller data.
        /// </summary>
        public static string GetHardwareSignature()
        {
            string DEVICE_MODEL = "";
            string DEVICE_VENDOR = "";
            string DEVICE_VIDEOCARD = "";
            ManagementObjectSearcher src = new ManagementObjectSearcher("select * from Win32_VideoController");
            // Each controller overwrites the previous values, so with several adapters the last
            // one enumerated wins; a missing property keeps the earlier value.
            foreach (ManagementObject mo in src.Get())
            {
                try
                {
                    DEVICE_MODEL = mo["Name"].ToString();
                }
                catch { }
                try
                {
                    DEVICE_VENDOR = mo["AdapterCompatibility"].ToString();
                }
                catch { }
                try
                {
                    DEVICE_VIDEOCARD = mo["VideoProcessor"].ToString();
                }
                catch { }
            }
            // When WMI gives no usable model name, the driver description is read from a fixed
            // registry path instead.
            if (string.IsNullOrEmpty(DEVICE_MODEL) || string.IsNullOrEmpty(DEVICE_MODEL.Trim()))
            {
                try
                {
                    RegistryKey displayCard = Registry.LocalMachine.OpenSubKey("SYSTEM\\ControlSet001\\Control\\VIDEO\\{998B3EBE-43CA-4B0B-9227-A12E7E5CCC31}\\0000");
                    if (displayCard != null)
                    {
                        DEVICE_MODEL = (string)displayCard.GetValue("DriverDesc");
                    }
                }
                catch { }
            }
            // Strips brand words and a driver suffix so the model text stays the same across
            // naming variants.
            DEVICE_MODEL = DEVICE_MODEL.Replace("®", "").Trim();
            DEVICE_MODEL = DEVICE_MODEL.Replace("NVIDIA", "").Trim();
            DEVICE_MODEL = DEVICE_MODEL.Replace("GeForce", "").Trim();
            DEVICE_MODEL = DEVICE_MODEL.Replace("GeForce", "").Trim();
            DEVICE_MODEL = DEVICE_MODEL.Replace("GT", "").Trim();
            DEVICE_MODEL = DEVICE_MODEL.Replace("(Microsoft Corporation - WDDM v1.1)", "").Trim();
            return (DEVICE_MODEL + "-" + DEVICE_VENDOR + "-" + DEVICE_VIDEOCARD);
        }

        /// <summary>
        /// Returns the first product UUID WMI reports.
        /// </summary>
        private static string GetSystemUuid()
        {
            try
            {
                foreach (ManagementObject queryObj in new ManagementObjectSearcher("SELECT * FROM Win32_ComputerSystemProduct").Get())
                {
                    return queryObj["UUID"].ToString();
                }
            }
            catch
            {
            }

            // When the query throws or returns no rows, this fixed value is returned, so every
            // such machine gets the same code.
            return "FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFF1";
        }





        //---->>>>>>>>>>>>>>>>>>---- 授權模式 ---->>>>>>>>>>>>>>>>>>>>>----



        public static string Encrypt(string plainText, string passPhrase)
        {
            // Empty input is rejected up front because later code expects non-empty values.
            if (String.IsNullOrEmpty(plainText))
            {
                throw new ArgumentNullException("plainText");
            }
            if (String.IsNullOrEmpty(passPhrase))
            {
                throw new ArgumentNullException("passPhrase");
            }
            using (RijndaelManaged rijndael = new RijndaelManaged())
            {
                // Key and IV come from consecutive bytes of one PBKDF2 stream over the passphrase
                // and Salt, so the same passphrase always gives the same key and IV.
                Rfc2898DeriveBytes passwordBytes = new Rfc2898DeriveBytes(passPhrase, Salt);
                rijndael.KeySize = 256;
                // 256 bits give a 32-byte key; the default 128-bit block gives a 16-byte IV.
                rijndael.Key = passwordBytes.GetBytes(rijndael.KeySize / 8);
                rijndael.IV = passwordBytes.GetBytes(rijndael.BlockSize / 8);
                ICryptoTransform encryptor = rijndael.CreateEncryptor(rijndael.Key, rijndael.IV);
                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                    {
                        swEncrypt.Write(plainText);
                    }

                    // The ToArray call runs after the writer and crypto stream are disposed, so
                    // the final padded block has been flushed before the bytes are Base64-encoded.
                    return Convert.ToBase64String(msEncrypt.ToArray());
                }
            }
        }

        /// <summary>
        /// Reverses Encrypt with the same derivation, so the passphrase must match the one used to
        /// encrypt.
        /// </summary>
        public static string Decrypt(string cipherText, string passPhrase)
        {
            if (String.IsNullOrEmpty(cipherText))
            {
                throw new ArgumentNullException("cipherText");
            }
            if (String.IsNullOrEmpty(passPhrase))
            {
                throw new ArgumentNullException("passPhrase");
            }
            using (RijndaelManaged rijndael = new RijndaelManaged())
            {
                Rfc2898DeriveBytes passwordBytes = new Rfc2898DeriveBytes(passPhrase, Salt);
                rijndael.KeySize = 256;
                rijndael.Key = passwordBytes.GetBytes(rijndael.KeySize / 8);
                rijndael.IV = passwordBytes.GetBytes(rijndael.BlockSize / 8);
                ICryptoTransform decryptor = rijndael.CreateDecryptor(rijndael.Key, rijndael.IV);
                using (MemoryStream msDecrypt = new MemoryStream(Convert.FromBase64String(cipherText)))
                {
                    // Every '!' in the plaintext is turned into a space before it is returned.
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        return srDecrypt.ReadToEnd().Replace("!"," ");
                }
            }
        }


        public String RegisteredUser = "";
        /// <summary>
        /// The passphrase is kept for ValidateKey and never changed afterwards.
        /// </summary>
        public LicenseValidator(String passPhrase)
        {
            keyPassPhrase = passPhrase;
        }

        /// <summary>
        /// Checks run in a fixed order: length, decryption, format, serial prefix, machine code,
        /// then dates. The first failure decides the result. A decoded key has 7 prefix characters,
        /// 5 day-count digits and a 25-character machine code.
        /// </summary>
        public ValidationResult ValidateKey(string key, string serialPrefix)
        {
            if (key.Length != 64)
            {
                return ValidationResult.序號錯誤;
            }

            //移除棄用字元
            key = key.Replace("B", "S");

            string decoded;

            try
            {
                decoded = DecryptKey(key, keyPassPhrase);
            }
            catch
            {
                return ValidationResult.序號錯誤;
            }

            // 37 = 12 characters of prefix and day count plus the 25-character machine code.
            if (decoded.Length != 37)
            {
                return ValidationResult.序號錯誤;
            }

            // Failing either pattern check returns 序號錯誤, the same result as a bad length or failed
            // decryption.
            if (!Regex.IsMatch(decoded, @"^[AB\-]{1}\d+$"))
            {
                return ValidationResult.序號錯誤;
            }

            if (!Regex.IsMatch(decoded.Substring(0, 12), @"^A\-(V\d{3}|V\d{4}|VT\d{3}|VT\d{4}|877V\d{1}|877VT\d{1})"))
            {
                return ValidationResult.序號錯誤;
            }

            // The first seven characters must equal the caller's serial exactly; a mismatch
            // returns 序號不符 before the machine code is checked.
            if (serialPrefix != decoded.Substring(0, 7))
            {
                return ValidationResult.序號不符;
            }

            // This rebuilds the code from the live UUID on each call and overwrites the static
            // MachineCode.
            if (decoded.Substring(12) != BuildMachineCode())
            {
                return ValidationResult.機碼不符;
            }

            DateTime baseDate = new DateTime(2015, 1, 1);
            TimeSpan nowSpan = new TimeSpan(DateTime.Now.Ticks);

            // Characters 7 to 11 are a day offset from the base date; for example "00365" gives an
            // expiry 365 days after it.
            int dayCount = int.Parse(decoded.Substring(7, 5));

            // This value skips the clock and expiry checks and leaves LastCheckedDay unchanged.
            if (dayCount == 87654)
            {
                ExpiryDate = baseDate.AddDays(dayCount);
                IsActivated = true;
                return ValidationResult.正確;
            }

            // Whole days elapsed from the base date to the current local time.
            int today = nowSpan.Subtract(new TimeSpan(baseDate.Ticks)).Days;

            // A clock earlier than the base date, or earlier than the last accepted day, returns
            // 系統錯誤 without moving LastCheckedDay.
            if (today < 0 || today < LastCheckedDay)
            {
                return ValidationResult.系統錯誤;
            }

            // Advanced before the expiry check, so an expired key still raises the counter on this
            // instance.
            LastCheckedDay = today;

            ExpiryDate = baseDate.AddDays(dayCount);

            if (ExpiryDate < DateTime.Now)
            {
                return ValidationResult.過期;
            }

            return ValidationResult.正確;
        }

        /// <summary>
        /// Returns true only when the stored key validates and the updated counter is saved. Any
        /// other outcome shows a message and/or a form and returns false.
        /// </summary>
        public bool CheckActivation(OleDbConnection connection)
        {
            string serial, machineKey, launchCount;
            try
            {
                connection.Open();
                OleDbDataReader reader = new OleDbCommand("SELECT * FROM 限制", connection).ExecuteReader();
                // Values come from different rows: 序號 from the fourth row read, 機碼 from the fifth
                // and 啟動次數 from the sixth, so the table layout must match.
                reader.Read(); reader.Read(); reader.Read(); reader.Read();
                serial = RegisteredUser = reader["序號"].ToString();
                reader.Read(); machineKey = reader["機碼"].ToString();
                reader.Read(); launchCount = reader["啟動次數"].ToString();
                reader.Close(); connection.Close();
            }
            catch (Exception ex)
            {
                connection.Close();
                ValdaLor.Controls.MessageBoxFa.Show("限制資料庫發生錯誤!!" + ex.Message, "錯誤", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
                return false;
            }

            // The counter is stored encrypted with a fixed passphrase; a value that cannot be
            // decrypted or parsed stops the check.
            try
            {
                launchCount = Decrypt(launchCount, "PASSPHRASE_PLACEHOLDER");
                LastCheckedDay = int.Parse(launchCount);
            }
            catch
            {
                ValdaLor.Controls.MessageBoxFa.Show("啟動次數驗證發生錯誤!!", "錯誤", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
                return false;
            }

            // Created once here and reused by several branches below.
            ActivationForms.ActivationForm activationForm = new ActivationForms.ActivationForm(ValdaLor.EasyLock.ActivationType.Activation, this, connection);

            // An empty serial or key means no activation yet, so the result is whatever the
            // activation dialog returns.
            if (serial == "" || machineKey == "")
            {
                return (activationForm.ShowDialog() == DialogResult.OK);
            }

            ExpiryDate = DateTime.Now;

            string keyErrorMessage = "(1)序號與機碼發生錯誤! (2)序號遺失或遭人竄改!";
            string timeErrorMessage = "錯誤請輸入新序號! 請至 http://activation.example 尋取授權!";
            string unknownErrorMessage = "";

            // The stored 機碼 value is passed as the key and 序號 as the expected seven-character
            // prefix.
            switch (ValidateKey(machineKey, serial))
            {
                case ValidationResult.序號錯誤:
                    ValdaLor.Controls.MessageBoxFa.Show(keyErrorMessage, "錯誤", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
                    activationForm.ShowDialog();
                    return false;

                case ValidationResult.機碼不符:
                case ValidationResult.序號不符:
                    ValdaLor.Controls.MessageBoxFa.Show(keyErrorMessage, "不符合授權規定", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
                    activationForm.ShowDialog();
                    return false;

                case ValidationResult.系統錯誤:
                    ValdaLor.Controls.MessageBoxFa.Show(timeErrorMessage, "系統時間錯誤", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
                    return false;

                case ValidationResult.過期:
                    ActivationForms.ActivationForm extensionForm = new ActivationForms.ActivationForm(ValdaLor.EasyLock.ActivationType.Extension, this, connection);
                    ValdaLor.Controls.MessageBoxFa.Show("錯誤請輸入新序號! 請至 http://activation.example 尋取延長授權!", "授權過期", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                    extensionForm.ShowDialog();
                    return false;

                // Writes the counter from ValidateKey back, so a later clock rollback below this
                // day is caught.
                case ValidationResult.正確:
                    try
                    {
                        connection.Open();
                        string encryptedCount = Encrypt(LastCheckedDay.ToString(), "PASSPHRASE_PLACEHOLDER");
                        // The UPDATE has no WHERE clause, so every row's 啟動次數 gets the same value.
                        OleDbCommand updateCommand = new OleDbCommand("UPDATE 限制 SET 啟動次數=?", connection);
                        updateCommand.Parameters.AddWithValue("啟動次數", encryptedCount);
                        updateCommand.ExecuteNonQuery();
                        connection.Close();
                    }
                    catch
                    {
                        connection.Close();
                        ValdaLor.Controls.MessageBoxFa.Show("系統啟動次數驗證出現位置錯誤!", "系統錯誤", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                        return false;
                    }
                    return true;
                default:
                    ValdaLor.Controls.MessageBoxFa.Show(unknownErrorMessage, "應用程式發生錯誤!!", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
                    return false;
            }


        }

        /// <summary>
        /// Static check that decrypts the serial with the given passphrase and checks only the
        /// clock and expiry; it writes nothing back.
        /// </summary>
        public static bool IsLicenseValid(OleDbConnection connection, string passPhrase)
        {
            string serial, launchCount;
            int lastDay;
            try
            {
                connection.Open();
                OleDbDataReader reader = new OleDbCommand("SELECT * FROM 限制", connection).ExecuteReader();
                // Unlike CheckActivation, the serial is read from the first row and the counter
                // from the second.
                reader.Read(); serial = reader["序號"].ToString();
                reader.Read(); launchCount = reader["啟動次數"].ToString();
                reader.Close(); connection.Close();
            }
            catch (Exception ex)
            {
                connection.Close();
                ValdaLor.Controls.MessageBoxFa.Show("限制資料庫發生錯誤!!" + ex.Message, "錯誤", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
                return false;
            }

            try
            {
                launchCount = Decrypt(launchCount, "PASSPHRASE_PLACEHOLDER");
                lastDay = int.Parse(launchCount);
            }
            catch
            {
                ValdaLor.Controls.MessageBoxFa.Show("啟動次數驗證發生錯誤!!", "錯誤", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
                return false;
            }

            // An empty serial is treated as unlicensed and stops before any decryption.
            if (serial == "")
            {
                ValdaLor.Controls.MessageBoxFa.Show("未授權的系統，此程式即將關閉!", "核心系統異常!", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
                return false;
            }

            // Same character swap as ValidateKey, so both paths decrypt identical ciphertext.
            serial = serial.Replace("B", "S");

            string decoded = "";

            try
            {
                decoded = DecryptKey(serial, passPhrase);
            }
            catch
            {
                ValdaLor.Controls.MessageBoxFa.Show("序號驗證發生錯誤!!", "不符合授權規定", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
                return false;
            }

            DateTime baseDate = new DateTime(2015, 1, 1);
            TimeSpan nowSpan = new TimeSpan(DateTime.Now.Ticks);

            // Uses the same characters 7 to 11 as ValidateKey, but without the length and format
            // checks.
            int dayCount = int.Parse(decoded.Substring(7, 5));

            // Same permanent value as in ValidateKey, accepted before any clock check.
            if (dayCount == 87654)
            {
                return true;
            }

            // Compared with the stored counter, so a clock set back before the last accepted run
            // is rejected.
            int today = nowSpan.Subtract(new TimeSpan(baseDate.Ticks)).Days;

            if (today < 0 || today < lastDay)
            {
                ValdaLor.Controls.MessageBoxFa.Show("系統時間錯誤!", "錯誤", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
                return false;
            }

            // Expiry is checked against the current time, matching ValidateKey's 過期 rule.
            if (baseDate.AddDays(dayCount) < DateTime.Now)
            {
                ValdaLor.Controls.MessageBoxFa.Show("很抱歉!您的授權時間已過!", "過期", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
                return false;
            }
            return true;
        }
    }
}
