/*
 * Turns loosely typed values, such as database cells, into int, double, DateTime or bool without
 * throwing, and falls back on defaults for bad input. SqlHelper uses it to fill model properties.
 */
using System;

namespace EvreTix.Common
{
    /// <summary>
    /// 数据类型转换
    /// </summary>
    public static class DataConverter
    {
        /// <summary>
        /// 转为整数：空或非数字为 0，小数截去
        /// </summary>
        public static int CLng(object input)
        {
            // Parses through CDouble and then truncates toward zero: "12.9" gives 12, "-3.7" gives
            // -3 and "abc" gives 0.
            return (int)Math.Truncate(CDouble(input));
        }

        /// <summary>
        /// 转为双精度数：空或非数字为 0
        /// </summary>
        public static double CDouble(object input)
        {
            double result;
            // Any object is converted to text first and then parsed with the current culture.
            if (input == null || !double.TryParse(Convert.ToString(input), out result))
            {
                return 0;
            }
            return result;
        }

        /// <summary>
        /// 转为日期：无法识别时为当前时间
        /// </summary>
        public static DateTime CDate(object input)
        {
            if (input is DateTime)
            {
                return (DateTime)input;
            }
            DateTime result;
            if (input == null || !DateTime.TryParse(Convert.ToString(input), out result))
            {
                // A null or unparsable date becomes the current time, not DateTime.MinValue.
                return DateTime.Now;
            }
            return result;
        }

        /// <summary>
        /// 转为布尔：true 或 1 为真
        /// </summary>
        public static bool CBool(string input)
        {
            // Surrounding spaces and case are ignored, so " TRUE " gives true, while "yes" or null
            // gives false.
            return input != null && (input.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) || input.Trim() == "1");
        }
    }
}
