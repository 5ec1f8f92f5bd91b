/*
 * Holds two previous-hop indices, a distance and an integer word-same value.
 */
namespace WriteSysUtil
{
    public class MatchRecord
    {
        public int PreviousHop_i { get; set; }
        public int PreviousHop_j { get; set; }
        public int Distance { get; set; }
        public int wordIsSame { get; set; }
    }
}
