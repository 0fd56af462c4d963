/*
 * Replaces the current response with a plain error page and ends the request.
 */
using System.Web;

namespace EvreTix.Common
{
    /// <summary>
    /// 页面公用方法
    /// </summary>
    public static class function
    {
        /// <summary>
        /// 显示错误信息并结束当前请求
        /// </summary>
        public static void WriteErrMsg(string msg)
        {
            HttpResponse response = HttpContext.Current.Response;
            response.Clear();
            response.ContentType = "text/html";
            // msg is placed inside a <ul> as raw HTML, so callers pass <li> items; Response.End
            // means code after this call does not run.
            response.Write("<html><head><meta charset=\"utf-8\" /><title>错误信息</title></head><body><h3>错误信息</h3><ul>" + msg + "</ul><a href=\"javascript:history.back();\">返回上一页</a></body></html>");
            response.End();
        }
    }
}
