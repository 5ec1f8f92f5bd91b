/*
 * Regex pattern constants for splitting text into sentences, words and phrases.
 */
namespace WriteSysUtil.Interop
{
    public class RegexPattern
    {
        public const string SplitSent = "([\\.。,，;；?？‘’'!！~@#$%^&*()_+|<>\\[\\]])";

        /// <summary>
        /// CJK ideographs match one at a time, while letters and digits match as runs.
        /// </summary>
        public const string SplitWord = "([\\u4e00-\\u9fff\\uf900-\\ufaff])|([a-zA-Z'\\u00a1-\\u0217\\uFF21-\\uFF3A\\uFF41-\\uFF5A\\uFF66-\\uFFDC_]+)|([0-9\\uFF10-\\uFF19-]+)";

        public const string SplitPhrase = "(>|<|\\(|\\)|\\.|\\?|\\!|:|,|\"|@|&|\\^|\\%|#|\\*|\\+|。|，|！|？|“|”|\\{|\\}|\\[|\\]|/|、|：)+";
    }
}
