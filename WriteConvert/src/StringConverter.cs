/*
 * Static string helpers. They provide a null-safe trimmed ToString, three code-to-label mappings,
 * and conversions between ASCII half-width characters and their full-width forms. The width
 * conversions work on a copied char array, shift code points by a fixed offset, and report through
 * an out or ref parameter how many characters were changed.
 */
using System;
using System.Collections.Generic;

namespace WriteConvert
{
    public static class StringConverter
    {
        /// <summary>
        /// Returns the trimmed text of any non-null value and "" for null, so callers can compare
        /// without their own null check.
        /// </summary>
        public static string IsNull(object value)
        {
            if (value != null)
                return value.ToString().Trim();
            return "";
        }

        /// <summary>
        /// 1转是 0转否
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static string ConvertToState(object state)
        {
            // Only "0" and "1" are mapped. Null and any other code return an empty string, whereas
            // ConvertEnumToSetionState shows 否 for unknown codes.
            string strvalue = string.Empty;
            if (state !=null)
            {
                switch (state.ToString().Trim())
                {
                    case "0":
                        {
                            strvalue = "否";
                            break;
                        }
                    case "1":
                        {
                            strvalue = "是";
                            break;
                        }
                }
            }
            return strvalue;
        }

        /// <summary>
        /// 0转作业 1转考试
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static string ConvertToExerType(object state)
        {
            // Maps "0" to 作业 and "1" to 考试. Any other code or null gives an empty string.
            string strvalue = string.Empty;
            if (state != null)
            {
                switch (state.ToString().Trim())
                {
                    case "0":
                        {
                            strvalue = "作业";
                            break;
                        }
                    case "1":
                        {
                            strvalue = "考试";
                            break;
                        }
                }
            }
            return strvalue;
        }

        /// <summary>
        /// 0转未发布 1转已发布
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static string ConvertToPublish(object state)
        {
            // Both "0" and "1" are mapped explicitly, so an unknown code returns an empty string,
            // unlike ConvertEnumToPublishState, which shows 未发布 for it.
            string strvalue = string.Empty;
            if (state != null)
            {
                switch (state.ToString().Trim())
                {
                    case "0":
                        {
                            strvalue = "未发布";
                            break;
                        }
                    case "1":
                        {
                            strvalue = "已发布";
                            break;
                        }
                }
            }
            return strvalue;
        }

        /// <summary>
        /// 半角变全角
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ToSBC(string input,out int CharNum)
        {
            // CharNum counts every character changed. Example: "a b" becomes 'a' (97 + 65248 =
            // 65345, full-width a), then space becomes 12288, then full-width b, so CharNum is 3.
            CharNum = 0;
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // A space cannot use the fixed offset, because its full-width form is the
                // ideographic space 12288. It is therefore handled first, and continue skips the
                // shift below.
                if (c[i] == 32)
                {
                    c[i] = (char)12288;
                    CharNum++;
                    continue;
                }
                // Every other character from 0 to 126 is shifted by 65248 into the full-width
                // block. Characters from 127 upward, such as CJK text, are left as they are.
                if (c[i] < 127)
                {
                    c[i] = (char)(c[i] + 65248);
                    CharNum++;
                }
            }
            return new string(c);
        }

        /// <summary>
        /// 全角变半角
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string ToDBC(string input,out int CharNum, out List<string> DbStrList)
        {
            CharNum = 0;
            DbStrList = new List<string>();
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                    CharNum++;
                    // The character is added after conversion, so the list holds the half-width
                    // forms, not the original full-width ones.
                    DbStrList.Add(c[i].ToString());
                    continue;
                }
                // Both bounds are exclusive, so 65280 and 65375 themselves stay unchanged.
                if (c[i] > 65280 && c[i] < 65375)
                {
                    c[i] = (char)(c[i] - 65248);
                    CharNum++;
                    DbStrList.Add(c[i].ToString());
                }
            }
            return new string(c);
        }

        /// <summary>
        /// The same conversion as the overload above, but without the list. CharNum is a ref
        /// parameter reset to 0 here, so the value passed in is discarded and only the new count
        /// comes back.
        /// </summary>
        public static string ToDBC(string input,ref int CharNum)
        {
            CharNum = 0;
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                    CharNum++;
                    continue;
                }
                if (c[i] > 65280 && c[i] < 65375)
                {
                    c[i] = (char)(c[i] - 65248);
                    CharNum++;
                }
            }
            return new string(c);
        }
    }
}
