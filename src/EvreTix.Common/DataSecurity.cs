/*
 * Stops the current request with an error page when any query-string or form value matches the
 * pattern.
 */
using System.Text.RegularExpressions;
using System.Web;

namespace EvreTix.Common
{
    /// <summary>
    /// 数据安全
    /// </summary>
    public static class DataSecurity
    {
        /// <summary>
        /// Matches a single quote, --, ;, or a listed keyword as a whole word, ignoring case:
        /// "it's" matches but "selection" does not.
        /// </summary>
        private static readonly Regex SqlInjection = new Regex(@"'|--|;|\b(select|insert|update|delete|drop|exec|execute|union|truncate|declare|xp_cmdshell)\b", RegexOptions.IgnoreCase);

        /// <summary>
        /// 检查当前请求的参数是否含有 SQL 注入字符，含有则终止请求
        /// </summary>
        public static void StartProcessRequest()
        {
            HttpRequest request = HttpContext.Current.Request;
            foreach (System.Collections.Specialized.NameValueCollection values in new[] { request.QueryString, request.Form })
            {
                foreach (string key in values.AllKeys)
                {
                    // Null keys and keys starting with "__" are skipped. WriteErrMsg ends the
                    // response, so the first match stops the checks.
                    if (key != null && !key.StartsWith("__") && SqlInjection.IsMatch(values[key] ?? ""))
                    {
                        function.WriteErrMsg("<li>您提交的数据含有非法字符，已被系统拒绝！</li>");
                    }
                }
            }
        }
    }
}
