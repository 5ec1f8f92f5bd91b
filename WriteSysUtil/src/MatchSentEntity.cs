/*
 * Pairs a sentence with its matched content and an integer similarity.
 */
namespace WriteSysUtil
{
    public class MatchSentEntity
    {
        public string sentContent { get; set; }

        public string matchContent { get; set; }

        public int Similarity { get; set; }


    }
}
