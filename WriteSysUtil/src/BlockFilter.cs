/*
 * Holds a role id, a user id, a string-typed visibility value and a block name.
 */
namespace WriteSysUtil
{
    public class BlockFilter
    {
        public int roleid { get; set; }
        public int userid { get; set; }
        public string isVisible { get; set; }
        public string block_name { get; set; }

    }
}
