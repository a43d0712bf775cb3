using System;
using System.Text;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Security.Cryptography;


namespace NORTEZO_Replication
{
    /// <summary>
    /// اين کلاس مفهوم هش را شامل مي گردد و کليه متدهايي که در ارتباط با کرپت
    /// کردن و رمز گشائي کردن هستند را داراست
    /// </summary>
    public class SimpleHash
    {
        #region - Methods -

        /// <summary>
        /// رمز نگاري متن ورودي با استفاده از جفت پسورد و پسوند ورودي
        /// که از طريق الگوريتم هش به صورت يک  کليد يونيک در مي آيند
        /// </summary>
        public static string EncryptString(string Message, string Passphrase)
        {
            byte[] Results;
            System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding();

            //MD5 Hash For Passphrase
            MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();

            // The 16-byte MD5 digest is used directly as a two-key TripleDES key.
            byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(Passphrase));

            TripleDESCryptoServiceProvider TDESAlgorithm =
              new TripleDESCryptoServiceProvider();

            TDESAlgorithm.Key = TDESKey;
            TDESAlgorithm.Mode = CipherMode.ECB;
            TDESAlgorithm.Padding = PaddingMode.PKCS7;
            byte[] DataToEncrypt = UTF8.GetBytes(Message);

            try
            {
                ICryptoTransform Encryptor = TDESAlgorithm.CreateEncryptor();
                Results = Encryptor.TransformFinalBlock(DataToEncrypt, 0, DataToEncrypt.Length);
            }
            finally
            {
                TDESAlgorithm.Clear();
                HashProvider.Clear();
            }
            // PKCS7 always adds 1 to 8 bytes: a 5-byte message becomes 8 bytes, or 12 Base64
            // characters; an 8-byte one becomes 16.
            return Convert.ToBase64String(Results);
        }
        public static string DecryptString(string Message, string Passphrase)
        {
            byte[] Results = null;
            System.Text.UTF8Encoding UTF8 = new System.Text.UTF8Encoding();

            //MD5 Hash For Passphrase
            MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
            byte[] TDESKey = HashProvider.ComputeHash(UTF8.GetBytes(Passphrase));

            TripleDESCryptoServiceProvider TDESAlgorithm =
              new TripleDESCryptoServiceProvider();

            TDESAlgorithm.Key = TDESKey;
            // Key derivation, mode and padding must match EncryptString, or decryption usually
            // fails the padding check and returns "".
            TDESAlgorithm.Mode = CipherMode.ECB;
            TDESAlgorithm.Padding = PaddingMode.PKCS7;

            try
            {
                try
                {
                    // The verbatim @"\0" removes the two characters backslash and zero, not a NUL
                    // character; then any character outside the Base64 alphabet is stripped. A
                    // null Message throws here and is caught.
                    byte[] DataToDecrypt = Convert.FromBase64String(RemoveInvalidChars(Message.Replace(@"\0", "")));
                    ICryptoTransform Decryptor = TDESAlgorithm.CreateDecryptor();
                    Results = Decryptor.TransformFinalBlock(DataToDecrypt, 0, DataToDecrypt.Length);
                }
                catch
                {
                }
            }
            finally
            {
                TDESAlgorithm.Clear();
                HashProvider.Clear();
            }

            // Every caught failure, such as malformed Base64 or a failed padding check, returns
            // "", the same result as decrypting an encrypted empty string.
            return Results == null ? "" : UTF8.GetString(Results);
        }
        #endregion

        #region - Methods -

        private static string RemoveInvalidChars(string strSource)
        {
            return new Regex(@"[^0-9a-zA-Z=+\/]", RegexOptions.None).Replace(strSource, "");
        }

        #endregion
    }
}
