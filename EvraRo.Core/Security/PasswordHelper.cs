/*
 * Hashes a password string with MD5 and returns the digest as text.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace EvraRo.Core.Security
{
    public static class PasswordHelper
    {
        public static string EncodePasswordMd5(string pass) //Hash using MD5
        {
            var md5 = new MD5CryptoServiceProvider();
            var data = System.Text.Encoding.Default.GetBytes(pass);
            var result = md5.ComputeHash(data);
            // BitConverter writes the 16 digest bytes as uppercase hex pairs joined by hyphens, so
            // any stored hash must be compared in that exact form.
            return BitConverter.ToString(result);
        }
    }
}
