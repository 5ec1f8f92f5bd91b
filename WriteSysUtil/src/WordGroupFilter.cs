/*
 * Holds word group text, its meaning and an integer type id.
 */
namespace WriteSysUtil
{
    public class WordGroupFilter
    {
        public string WordGroupContent { get; set; }

        public string Meaning { get; set; }

        public int WordGroupTypeId { get; set; }
    }
}
