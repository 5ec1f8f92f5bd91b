/*
 * Groups three string criteria, each of which stays null until set.
 */
namespace WriteSysUtil
{
    public class SpeDictLibFilter
    {
        public string WordKey { get; set; }

        public string Remarks { get; set; }

        public string TargetDict { get; set; }
    }
}
