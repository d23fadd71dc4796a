/*
 * Runs a licensing check on a worker thread. It reads the activation row with ID 1 from the local
 * database and builds a machine fingerprint from WMI hardware properties. It adds that fingerprint
 * to the '#'-separated DataHere list, reports it to one of two web services, and then checks the
 * stored activation code against the unique code and the current machine code. CheckHash fixes the
 * order of these steps. UpdateOnWeb and UpdateWSData share DbHelper.LocalConnection with the
 * initial read, and both skip their writes when that connection is already open. Any validation
 * failure shows a MessageBoxFa and calls Application.Exit.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.Data.OleDb;
using System.Threading;
using System.Text.RegularExpressions;

using ValdaLor.Controls;
using DataAccess;
using ActivationLicensing;

namespace ValdaLor.Code
{
    public class SystemHash
    {
        /// <summary>
        /// While this is true, the CheckHash thread waits in 20 ms steps before it touches the
        /// local database. Nothing in this class changes the flag.
        /// </summary>
        public static bool RunningTask = false;

        /// <summary>
        /// Returns at once. All the work runs on a new thread that is not marked as background, so
        /// that thread can keep the process alive until it finishes.
        /// </summary>
        public static void CheckHash()
        {
            new Thread(delegate()
            {
                // Only when the machine code equals the a9c24__a_334___df3__ setting is the
                // hardware signature fetched first. If that fetch throws, the thread ends before
                // any database or network work. The signature is not used for anything else.
                if (LicenseValidator.MachineCode == EasyPassword.Properties.Settings.Default.a9c24__a_334___df3__)
                {
                    string signature = "";

                    try
                    {
                        signature = LicenseValidator.GetHardwareSignature();
                    }
                    catch
                    {
                        signature = "NoInternet";
                    }

                    if (signature == "NoInternet")
                        return;
                }

                while (RunningTask)
                {
                    Thread.Sleep(20);
                }

                Utils.OpenConnectionLocal();
                // Only row ID 1 is read. UpdateVersion is selected, but its value is never taken
                // from the reader.
                OleDbDataReader reader = new OleDbCommand("SELECT u.UniqueCode, u.ActivationCode, u.DataHere, u.UpdateVersion, u.OldSystem FROM UserActivation u WHERE u.ID=1", DbHelper.LocalConnection).ExecuteReader();
                reader.Read();
                string uCode = reader["UniqueCode"].ToString();
                string aCode = reader["ActivationCode"].ToString();
                string data = reader["DataHere"].ToString();
                // bool.Parse accepts only "True" or "False", ignoring case. UpdateWSData writes 1
                // to OldSystem after a successful web call.
                bool oldSystem = bool.Parse(reader["OldSystem"].ToString());
                reader.Close();
                DbHelper.LocalConnection.Close();

                // The order matters: the fingerprint is computed first, then recorded locally and
                // sent, and only then is the activation code checked.
                string hashed = SystemHash.GetMachineHash(uCode);

                SystemHash.UpdateOnWeb(uCode, hashed, data, oldSystem);

                SystemHash.ReactivationCheck(uCode, aCode);
            }).Start();
        }

        /// <summary>
        /// ws selects the first or second web endpoint, and any other value leaves the result
        /// false. Exceptions from AddSystem are not caught here, and UpdateOnWeb relies on them to
        /// fall back to endpoint 2. On success it sets OldSystem to 1 and swallows any database
        /// error.
        /// </summary>
        private static bool UpdateWSData(int ws, string uniqueCode, string data)
        {

            bool result = false;

            if (ws == 1)
            {
                EasyWS.ir.valdalor.product_system.SystemWebService euws = new EasyWS.ir.valdalor.product_system.SystemWebService();
                result = euws.AddSystem(Spec.ProductID, uniqueCode, LicenseValidator.MachineCode, data);
            }
            else if (ws == 2)
            {
                EasyWS.ir.valdalors_system.SystemWebService euws = new EasyWS.ir.valdalors_system.SystemWebService();
                result = euws.AddSystem(Spec.ProductID, uniqueCode, LicenseValidator.MachineCode, data);
            }

            if (result)
            {
                try
                {
                    // If the shared connection is already open, the method returns true without
                    // writing the OldSystem flag.
                    if (DbHelper.LocalConnection.State == System.Data.ConnectionState.Open)
                        return true;

                    DbHelper.LocalConnection.Open();
                    DbHelper.ExecuteCommandLocal("update UserActivation set OldSystem=1 where id=1");
                    DbHelper.LocalConnection.Close();
                }
                catch { }
            }

            return result;
        }

        /// <summary>
        /// data holds earlier fingerprints joined with '#'. If hashed is not among them, it is
        /// appended and saved. For example, "A#B" with hashed "C" becomes "A#B#C", and an empty
        /// list becomes just "C". The web call then gets the updated list.
        /// </summary>
        private static void UpdateOnWeb(string uniqueCode, string hashed, string data, bool oldsys)
        {
            string[] arrData = data.Split('#');
            bool sended = arrData.Any(a => a == hashed);

            if (!sended)
            {
                // If the connection is already open, the method returns here. The list is not
                // saved and no web call is made.
                if (DbHelper.LocalConnection.State == System.Data.ConnectionState.Open)
                    return;

                DbHelper.LocalConnection.Open();

                try
                {

                    OleDbCommand cmd = new OleDbCommand("UPDATE UserActivation SET DataHere = @d WHERE ID = 1", DbHelper.LocalConnection);
                    if (data == "")
                        data = hashed;
                    else
                        data = data + "#" + hashed;

                    cmd.Parameters.AddWithValue("d", data);

                    cmd.ExecuteNonQuery();
                }
                catch { }

                DbHelper.LocalConnection.Close();
            }

            // The web service is called if this fingerprint is new or OldSystem is still false.
            // Once both are settled, no call is made.
            if (oldsys == false || sended == false)
            {
                try
                {
                    // Endpoint 2 is tried only when endpoint 1 throws. A false result from
                    // endpoint 1 does not lead to a retry.
                    UpdateWSData(1, uniqueCode, data);
                }
                catch
                {
                    try
                    {
                        UpdateWSData(2, uniqueCode, data);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// The text is built as uniqueCode, "_", the machine code and "_____". After that, for each
        /// instance of each WMI class, the listed properties are joined with "_" and followed by
        /// "_____". Any change to the classes, the keys or their order changes every fingerprint,
        /// so entries already in DataHere will no longer match.
        /// </summary>
        private static string GetMachineHash(string uniqueCode)
        {
            StringBuilder PcInfo = new StringBuilder();

            PcInfo.Append(uniqueCode + "_" + LicenseValidator.MachineCode + "_____");

            string[] classes = new string[] { "Win32_ComputerSystemProduct", "Win32_BIOS", "Win32_BaseBoard", "Win32_ComputerSystem", "Win32_NetworkAdapter" };
            string[] keysWin32_ComputerSystemProduct = new string[] { "UUID", "Name", "IdentifyingNumber", "Vendor", "Version" };
            string[] keysWin32_BIOS = new string[] { "ReleaseDate", "SerialNumber", "Name", "SMBIOSBIOSVersion", "Version" };
            string[] keysWin32_BaseBoard = new string[] { "SerialNumber", "Manufacturer", "Name", "PartNumber", "Product", "SKU", "Tag", "HotSwappable", "Hosting", "Version" };
            string[] keysWin32_ComputerSystem = new string[] { "DNSHostName", "Domain", "Manufacturer", "Name", "PrimaryOwnerName", "SystemFamily", "SystemType", "Model", "UUID" };
            string[] keysWin32_NetworkAdapter = new string[] { "MACAddress", "Description", "Manufacturer", "Name", "PermanentAddress", "ProductName", "ServiceName" };

            // Each row of arrKeys must sit at the same index as its class in classes.
            string[][] arrKeys = new string[classes.Length][];
            arrKeys[0] = keysWin32_ComputerSystemProduct;
            arrKeys[1] = keysWin32_BIOS;
            arrKeys[2] = keysWin32_BaseBoard;
            arrKeys[3] = keysWin32_ComputerSystem;
            arrKeys[4] = keysWin32_NetworkAdapter;

            for (int i = 0; i < classes.Length; i++)
            {
                string Class = classes[i];
                ManagementObjectSearcher search = new ManagementObjectSearcher("select * from " + Class);
                if (search.Get().Count > 0)
                {
                    foreach (ManagementObject obj in search.Get())
                    {
                        for (int j = 0; j < arrKeys[i].Length; j++)
                        {
                            if (j > 0)
                                PcInfo.Append("_");

                            // A property an instance lacks raises an exception, which is
                            // swallowed, so only its separator is written.
                            try
                            {
                                PcInfo.Append(GetActually(obj[arrKeys[i][j]]));
                            }
                            catch { }
                        }
                        PcInfo.Append("_____");
                    }
                }
                else
                {
                    // A class with no instances adds one "_" fewer than its key count. For
                    // example, Win32_BIOS has 5 keys and adds "____".
                    for (int j = arrKeys[i].Length; j > 1; j--)
                    {
                        PcInfo.Append("_");
                    }
                }
            }

            // The object found here is read with the Win32_ComputerSystem key list. Its values are
            // added without a trailing "_____", and a null result adds nothing.
            ManagementObject win32OperationSystem = Win32OperatingSystemClass();
            if (win32OperationSystem != null)
            {
                for (int k = 0; k < keysWin32_ComputerSystem.Length; k++)
                {
                    if (k > 0)
                    {
                        PcInfo.Append("_");
                    }
                    try
                    {
                        PcInfo.Append(GetActually(win32OperationSystem[keysWin32_ComputerSystem[k]]));
                    }
                    catch { }
                }
            }

            // The encrypted text is what UpdateOnWeb looks for in the DataHere list.
            return LicenseValidator.Encrypt(PcInfo.ToString(), "ENCRYPTION_KEY_PLACEHOLDER");
        }

        /// <summary>
        /// Turns a WMI value into one fingerprint field. Null becomes "". Underscores are removed
        /// so a value cannot imitate the separators. The sequences "^}" and "&amp;{", parentheses
        /// and apostrophes are stripped, and the result is trimmed. For example, " Foo_(Bar) "
        /// becomes "FooBar".
        /// </summary>
        private static string GetActually(object obj)
        {
            if (obj == null) return "";
            string v = obj.ToString();
            v = v.Replace("_", "");
            v = Regex.Replace(v, @"\^\}|\&\{|\(|\)|\'", "");
            v = v.Trim();
            // Whole-value matches, ignoring case, are checked first, each against a configured
            // value. The first match returns its paired replacement instead of the value.
            if (v.ToLower() == EasyPassword.Properties.Settings.Default.neonsys.ToLower())
                return EasyPassword.Properties.Settings.Default.ee1c7__bbb4__8970___ad;
            if (v.ToLower() == EasyPassword.Properties.Settings.Default.a9c24__a_334___df3__.ToLower())
                return EasyPassword.Properties.Settings.Default.__bf28c_135e_1b___c;
            if (v.ToLower() == EasyPassword.Properties.Settings.Default.ff3__e7_a42a___e32_.ToLower())
                return EasyPassword.Properties.Settings.Default.__ee4c__cb7__be_de;
            if (v.ToLower() == EasyPassword.Properties.Settings.Default.ac938e5e1f709bb0.ToLower())
                return EasyPassword.Properties.Settings.Default.___fb095e___a0f06f;
            if (v.ToLower() == EasyPassword.Properties.Settings.Default.c09b6a_aae11c1_1ee6.ToLower())
                return EasyPassword.Properties.Settings.Default.bc5810dbc48ea39b;
            if (v.ToLower() == EasyPassword.Properties.Settings.Default.ada3a3___ab_ff5d9_c.ToLower())
                return EasyPassword.Properties.Settings.Default.__b_ea07_17b_1_b9;
            if (v.ToLower() == EasyPassword.Properties.Settings.Default.__d_f9f1_46f___defca.ToLower())
                return EasyPassword.Properties.Settings.Default.d_b_d30c_235e8_fec5;
            if (v.ToLower() == EasyPassword.Properties.Settings.Default._ec8_802f56ad930ee.ToLower())
                return EasyPassword.Properties.Settings.Default._b4fb8bddb9bb6846;
            if (v.ToLower() == EasyPassword.Properties.Settings.Default.c___c9b3b2158f4b_8ff.ToLower())
                return EasyPassword.Properties.Settings.Default.__b1bde_e_c5__c2f04;

            // Suffix matches, ignoring case, come next and also return a configured replacement.
            if (v.ToLower().EndsWith(EasyPassword.Properties.Settings.Default.__f863_76_06___ceb5a5.ToLower()))
                return EasyPassword.Properties.Settings.Default.______a17b_26e06a;
            if (v.ToLower().EndsWith(EasyPassword.Properties.Settings.Default.b39d0ff9cb36b49b553b8g.ToLower()))
                return EasyPassword.Properties.Settings.Default.____e___b_de023a;

            // When nothing matched, each configured substring is removed. These removals are
            // case-sensitive, and the value is trimmed after each one.
            v = v.Replace(EasyPassword.Properties.Settings.Default.e_e0__d_ab2______a, "").Trim();
            v = v.Replace(EasyPassword.Properties.Settings.Default.a__d_bdc7_c_df_d_, "").Trim();
            v = v.Replace(EasyPassword.Properties.Settings.Default.fdfdb555c1f8aeccdsdd8, "").Trim();
            v = v.Replace(EasyPassword.Properties.Settings.Default.___cc5d_e_ef_6b8a5c, "").Trim();
            v = v.Replace(EasyPassword.Properties.Settings.Default.____ba___d50273aa_4, "").Trim();

            return v;
        }

        /// <summary>
        /// Walks three nested WMI queries whose text comes from settings. Each level's query is
        /// built from a property of the level above after a configured replacement. It returns the
        /// outermost instance once an innermost instance's property matches the system drive, and
        /// returns null on no match or any exception.
        /// </summary>
        private static ManagementObject Win32OperatingSystemClass()
        {
            try
            {
                // Keeps the drive prefix of the system directory. For example,
                // "C:\Windows\system32" gives "C:".
                string s = System.Environment.SystemDirectory.Substring(0, 2);
                using (ManagementObjectSearcher partitionLogicalSearcher = new ManagementObjectSearcher(EasyPassword.Properties.Settings.Default.ee16fb035ee30a7bdbd2___4b3))
                {
                    foreach (ManagementObject partitionLogicalInstance in partitionLogicalSearcher.Get())
                    {
                        string descr_logical = partitionLogicalInstance[EasyPassword.Properties.Settings.Default.neo_tc_s_pan_sys___].ToString();
                        descr_logical = descr_logical.Replace(EasyPassword.Properties.Settings.Default._2__d_f18___f4c61438_5, EasyPassword.Properties.Settings.Default.d8b432_a_5244238);
                        using (ManagementObjectSearcher onDiskSearcher = new ManagementObjectSearcher(EasyPassword.Properties.Settings.Default._e_b_a_c_f705_f7a64707 + descr_logical + EasyPassword.Properties.Settings.Default._a_b6c8___dc_b9dd9))
                        {
                            foreach (ManagementObject ondiskinstance in onDiskSearcher.Get())
                            {
                                string descr_partition = ondiskinstance[EasyPassword.Properties.Settings.Default._bd_f_d57___c76ced].ToString();
                                descr_partition = descr_partition.Replace(EasyPassword.Properties.Settings.Default._b3e_de_da3_0___f, EasyPassword.Properties.Settings.Default._c___bb__708f247c0e6);
                                using (ManagementObjectSearcher osSearcher = new ManagementObjectSearcher(EasyPassword.Properties.Settings.Default._feedb_8eda063044f4ef + descr_partition + EasyPassword.Properties.Settings.Default.c_06e01e45_a__c_dff6e3))
                                {
                                    foreach (ManagementObject osInstance in osSearcher.Get())
                                    {
                                        // The comparison ignores case because both sides are
                                        // upper-cased.
                                        if (osInstance[EasyPassword.Properties.Settings.Default._c_9_b_a4ee1b91c4__4].ToString().ToUpper() == s.ToUpper())
                                        {
                                            return partitionLogicalInstance;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Each check shows a message and calls Application.Exit, which does not leave this method,
        /// so the later checks still run. Any exception, such as Substring on a decrypted string
        /// that is too short, is caught by the outer catch, so the method never throws.
        /// </summary>
        public static void ReactivationCheck(string uCode, string aCode)
        {
            string str = "";
            try
            {
                if (uCode.Length != 7)
                {
                    MessageBoxFa.Show(EasyPassword.Properties.Settings.Default._c0b4ff1fec5dc562e15c318d_, EasyPassword.Properties.Settings.Default.ada_f2ee___69790, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Application.Exit();
                }

                if (aCode.Length != 64)
                {
                    MessageBoxFa.Show(EasyPassword.Properties.Settings.Default.a_a97d8a0__cc03ba3843_5, EasyPassword.Properties.Settings.Default.fdfdb48932e5c9f62ff, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Application.Exit();
                }

                // A configured substring in the activation code is replaced before decryption.
                aCode = aCode.Replace(EasyPassword.Properties.Settings.Default._d_abed__7__b882, EasyPassword.Properties.Settings.Default.__bd___d_dc039);
                try
                {
                    // If decryption fails, str stays "".
                    str = LicenseValidator.Decrypt(aCode, Spec.EncPass);
                }
                catch
                {
                    MessageBoxFa.Show(EasyPassword.Properties.Settings.Default._______c0___bd, EasyPassword.Properties.Settings.Default._e16_c56_e__3_097c28, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Application.Exit();
                }

                // A valid decrypted string has 37 characters. Positions 0–6 must equal uCode,
                // positions 7–11 are checked only by the patterns, and positions 12–36 (25
                // characters) must equal the machine code.
                if (str.Length != 37)
                {
                    MessageBoxFa.Show(EasyPassword.Properties.Settings.Default.__bd_f1f41____d90d70c, EasyPassword.Properties.Settings.Default._ccca_77d_83_1_e0984, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Application.Exit();
                }

                // The first pattern is applied to the whole string and the second only to its
                // first 12 characters.
                if (!Regex.IsMatch(str, EasyPassword.Properties.Settings.Default.__f___b17bc48) || !Regex.IsMatch(str.Substring(0, 12), EasyPassword.Properties.Settings.Default._b25a1bc6___e3____e3_))
                {
                    MessageBoxFa.Show(EasyPassword.Properties.Settings.Default.c_bab_f5139_f40b095b5, EasyPassword.Properties.Settings.Default._c4b7b_5_c554_f_309__, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Application.Exit();
                }

                if (uCode != str.Substring(0, 7))
                {
                    MessageBoxFa.Show(EasyPassword.Properties.Settings.Default._c_b163_429c34443, EasyPassword.Properties.Settings.Default._e4bed_db9df_c9__0__3, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Application.Exit();
                }

                // BuildMachineCode is called again here rather than reusing
                // LicenseValidator.MachineCode.
                if (str.Substring(12) != LicenseValidator.BuildMachineCode())
                {
                    MessageBoxFa.Show(EasyPassword.Properties.Settings.Default._c___efdaf_73ac1___c, EasyPassword.Properties.Settings.Default.___b7__c2832828_b_, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                    Application.Exit();
                }

            }
            catch { }

        }

    }
}
