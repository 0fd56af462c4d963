/*
 * Hashes text with MD5 into 32 hex digits: upper case for site passwords and lower case for forum
 * ones.
 */
using System.Linq;
using System.Text;

namespace EvreTix.Common
{
    /// <summary>
    /// 字符串处理
    /// </summary>
    public static class StringHelper
    {
        private static string Hash(string input)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                // Input is encoded as UTF-8, and null hashes the same as the empty string.
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input ?? "")).Select(b => b.ToString("x2")));
            }
        }

        /// <summary>
        /// 本站密码加密：32 位大写 MD5
        /// </summary>
        public static string MD5(string input)
        {
            // Gives the same digest as MD5DZ, only in upper case.
            return Hash(input).ToUpper();
        }

        /// <summary>
        /// 论坛密码加密：32 位小写 MD5
        /// </summary>
        public static string MD5DZ(string input)
        {
            return Hash(input);
        }
    }
}
