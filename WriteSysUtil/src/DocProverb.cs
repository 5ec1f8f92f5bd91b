/*
 * Pairs a source string with a content string, both freely settable.
 */
namespace WriteSysUtil
{
    public class DocProverb
    {
        public string ProverbSource { get; set; }
        public string ProverbContent { get; set; }
    }
}
