// 替身：UCenter 客户端（ucApi）中 userinfo.aspx 调用的两个函数。
// 会员名单存于站点 App_Data/uc_members.txt，每行：用户名<Tab>密码MD5<Tab>Email。
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace ucApi
{
    public static class Func
    {
        private static string MembersFile
        {
            get
            {
                string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data");
                return Path.Combine(dir, "uc_members.txt");
            }
        }

        private static string[][] Members()
        {
            return File.Exists(MembersFile) ? File.ReadAllLines(MembersFile).Where(l => l.Length > 0).Select(l => l.Split('\t')).ToArray() : new string[0][];
        }

        private static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }

        /// <summary>
        /// 检查用户名：1 可用，-3 已存在
        /// </summary>
        public static int uc_user_checkname(string username)
        {
            // Only duplicates are checked, giving -3; the library's uc_user_checkname also returns
            // -1 or -2 for invalid or banned names, which this stub never does.
            return Members().Any(m => m[0] == username) ? -3 : 1;
        }

        /// <summary>
        /// 修改会员：1 成功，0 无此会员，-1 旧密码错误
        /// </summary>
        public static int uc_user_edit(string username, string oldpw, string newpw, string email, bool ignoreoldpw)
        {
            string[][] members = Members();
            string[] member = members.FirstOrDefault(m => m[0] == username);
            if (member == null)
                return 0;
            if (!ignoreoldpw && member[1] != Md5(oldpw))
                return -1;
            if (!string.IsNullOrEmpty(newpw))
                member[1] = Md5(newpw);
            if (!string.IsNullOrEmpty(email))
                member[2] = email;
            File.WriteAllLines(MembersFile, members.Select(m => string.Join("\t", m)));
            return 1;
        }
    }
}
