// Stand-in for cmdcompact.dll, the compaction helper that Utils.CompactAccessDB runs from the
// program's folder. It compacts the SQLite database named by its argument (VACUUM INTO a temporary
// file that then replaces the database) and prints on its first line the result code that
// CompactAccessDB maps: 0 done, 1 file not found, 2 compaction failed, 3 temporary file not made,
// 4 file not replaced.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Mono.Data.Sqlite;

static class Program
{
    static void Main(string[] args)
    {
        Console.WriteLine(Compact(FileName(args.Length > 0 ? args[0] : "")));
    }

    /// <summary>
    /// The argument is the database file name followed by its password, encrypted as
    /// LicenseValidator.Encrypt does with the key CompactAccessDB passes, or plain where that
    /// encryption failed. A name without a folder is taken from the working folder.
    /// </summary>
    static string FileName(string argument)
    {
        try
        {
            argument = Decrypt(argument);
        }
        catch
        {
        }
        int end = argument.IndexOf(".mdb", StringComparison.OrdinalIgnoreCase);
        return end < 0 ? argument : argument.Substring(0, end + 4);
    }

    static string Decrypt(string cipherText)
    {
        using (RijndaelManaged rijndael = new RijndaelManaged())
        {
            Rfc2898DeriveBytes passwordBytes = new Rfc2898DeriveBytes("ENCRYPTION_KEY_PLACEHOLDER", Encoding.ASCII.GetBytes("SALT_PLACEHOLDER_VALUE"));
            rijndael.KeySize = 256;
            rijndael.Key = passwordBytes.GetBytes(rijndael.KeySize / 8);
            rijndael.IV = passwordBytes.GetBytes(rijndael.BlockSize / 8);
            using (CryptoStream stream = new CryptoStream(new MemoryStream(Convert.FromBase64String(cipherText)), rijndael.CreateDecryptor(), CryptoStreamMode.Read))
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
    }

    static int Compact(string file)
    {
        if (file == "" || !File.Exists(file))
        {
            return 1;
        }
        string temp = file + ".compact";
        File.Delete(temp);
        try
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True"))
            {
                connection.Open();
                SqliteCommand command = new SqliteCommand("VACUUM INTO @file", connection);
                command.Parameters.AddWithValue("@file", temp);
                command.ExecuteNonQuery();
            }
        }
        catch
        {
            return 2;
        }
        if (!File.Exists(temp))
        {
            return 3;
        }
        try
        {
            File.Copy(temp, file, true);
            File.Delete(temp);
        }
        catch
        {
            return 4;
        }
        return 0;
    }
}
