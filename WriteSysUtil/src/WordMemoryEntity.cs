/*
 * Pairs nullable user and dictionary ids with a memory id, a word and its meaning.
 */
namespace WriteSysUtil
{
	public class WordMemoryEntity
    {
        public int? SysUserID { get; set; }
        public int? WordDictID { get; set; }
        public int WordMemID { get; set; }
        public string Word { get; set; }
        public string Meaning { get; set; }
    }
}
