/*
 * Checks user profile fields against fixed patterns. Each public check passes its own regular
 * expression to IsMatch, which rejects null and trims the input.
 */
using System.Text.RegularExpressions;

namespace WriteSysUtil
{
    /// <summary>
    /// 用户资料的格式校验（前后空格不计）
    /// </summary>
    public static class MyValidator
    {
        /// <summary>
        /// 固定电话：可带 3-4 位区号和分机号，如 010-12345678、0571-1234567-123
        /// </summary>
        public static bool IsTel(string input)
        {
            return IsMatch(input, @"^(\d{3,4}-)?\d{7,8}(-\d{1,6})?$");
        }

        /// <summary>
        /// 手机：1 开头的 11 位数字
        /// </summary>
        public static bool IsMobile(string input)
        {
            // The second digit must be 3 to 9, so 12345678901 fails because its second digit is 2.
            return IsMatch(input, @"^1[3-9]\d{9}$");
        }

        public static bool IsEmail(string input)
        {
            return IsMatch(input, @"^[\w.+-]+@[A-Za-z0-9-]+(\.[A-Za-z0-9-]+)+$");
        }

        /// <summary>
        /// QQ 号：5-11 位数字，不以 0 开头
        /// </summary>
        public static bool IsQQ(string input)
        {
            return IsMatch(input, @"^[1-9]\d{4,10}$");
        }

        /// <summary>
        /// 邮编：6 位数字
        /// </summary>
        public static bool IsPostCode(string input)
        {
            return IsMatch(input, @"^\d{6}$");
        }

        static bool IsMatch(string input, string pattern)
        {
            // Null gives false before Trim is reached. Every pattern is anchored, so the whole
            // trimmed string must match, not just a part of it.
            return input != null && Regex.IsMatch(input.Trim(), pattern);
        }
    }
}
