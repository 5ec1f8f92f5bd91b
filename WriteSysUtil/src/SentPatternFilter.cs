/*
 * Pairs a content string with its meaning string, with no checks.
 */
namespace WriteSysUtil
{
    public class SentPatternFilter
    {
        public string content { get; set; }

        public string meaning { get; set; }
    }
}
