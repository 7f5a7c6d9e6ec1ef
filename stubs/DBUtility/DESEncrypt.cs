// Stand-in for Maticsoft.DBUtility.DESEncrypt, outside code that cannot be had here: deterministic DES
// with a fixed key, written from its callers (stored passwords, the licence end date in the system file).
using System;
using System.Security.Cryptography;
using System.Text;

namespace Maticsoft.DBUtility
{
    public class DESEncrypt
    {
        private const string Key = "ScaleDat";

        /// <summary>Encrypts the text; the same text always gives the same upper-case hex string.</summary>
        public static string Encrypt(string Text)
        {
            using (DESCryptoServiceProvider des = Create())
            {
                byte[] input = Encoding.UTF8.GetBytes(Text);
                byte[] output = des.CreateEncryptor().TransformFinalBlock(input, 0, input.Length);
                StringBuilder ret = new StringBuilder();
                foreach (byte b in output)
                {
                    ret.AppendFormat("{0:X2}", b);
                }
                return ret.ToString();
            }
        }

        /// <summary>Decrypts what Encrypt gave; a text that is not such a string throws.</summary>
        public static string Decrypt(string Text)
        {
            using (DESCryptoServiceProvider des = Create())
            {
                byte[] input = new byte[Text.Length / 2];
                for (int i = 0; i < input.Length; i++)
                {
                    input[i] = Convert.ToByte(Text.Substring(i * 2, 2), 16);
                }
                byte[] output = des.CreateDecryptor().TransformFinalBlock(input, 0, input.Length);
                return Encoding.UTF8.GetString(output);
            }
        }

        private static DESCryptoServiceProvider Create()
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = Encoding.ASCII.GetBytes(Key);
            des.IV = Encoding.ASCII.GetBytes(Key);
            return des;
        }
    }
}
