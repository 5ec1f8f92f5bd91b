/*
 * Holds a blockid and an isVisible flag kept as a string.
 */
namespace WriteSysUtil
{
    public class KindFilter
    {
        public int blockid { get; set; }

        public string isVisible { get; set; }
    }
}
