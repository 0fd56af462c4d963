/*
 * Exposes site settings read from Config/Site.config. Each property access reloads and parses the
 * file and returns a new object. Nothing is cached, so an edit to the file shows on the next read.
 */
using System;
using System.IO;
using System.Xml;
using EvreTix.Common;

namespace EvreTix.Components
{
    /// <summary>
    /// 站点设置，读自 Config/Site.config
    /// </summary>
    public static class SiteConfig
    {
        private static XmlDocument Load()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Site.config"));
            return doc;
        }

        public static SiteInfo SiteInfo
        {
            // A missing element makes SelectSingleNode return null, and InnerText then throws.
            get { return new SiteInfo { SiteUrl = Load().SelectSingleNode("/SiteConfig/SiteInfo/SiteUrl").InnerText }; }
        }

        public static UserConfig UserConfig
        {
            // Goes through CBool, so "true" or "1" allows shared emails and any other value
            // forbids them.
            get { return new UserConfig { EnableMultiRegPerEmail = DataConverter.CBool(Load().SelectSingleNode("/SiteConfig/UserConfig/EnableMultiRegPerEmail").InnerText) }; }
        }
    }

    /// <summary>
    /// 站点信息
    /// </summary>
    public class SiteInfo
    {
        /// <summary>
        /// 站点地址
        /// </summary>
        public string SiteUrl { get; set; }
    }

    /// <summary>
    /// 会员设置
    /// </summary>
    public class UserConfig
    {
        /// <summary>
        /// 是否允许多个会员使用同一 Email
        /// </summary>
        public bool EnableMultiRegPerEmail { get; set; }
    }
}
