/*
 * Holds the kind, role and user identifiers used to filter candidate titles; all three are int and
 * read 0 when left unset.
 */
namespace WriteSysUtil
{
    public class TitlelistFilter
    {
        /// <summary>
        /// 备选题目类型标识
        /// </summary>
        public int kindid
        {
            get;
            set;
        }

        /// <summary>
        /// 角色标识
        /// </summary>
        public int roleid
        {
            get;
            set;
        }

        /// <summary>
        /// 用户标识
        /// </summary>
        public int userid
        {
            get;
            set;
        }
    }
}
