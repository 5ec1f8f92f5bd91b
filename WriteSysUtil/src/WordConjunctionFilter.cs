/*
 * Pairs a string word key with an integer level, both unset until assigned.
 */
namespace WriteSysUtil
{
    public class WordConjunctionFilter
    {
        public string WordKey { get; set; }

        public int CmbLevel { get; set; }

    }
}
