/*
 * Plain data holders with no behaviour: CmdArgs carries command data as untyped objects,
 * BlogReadSort pairs a user and role with a read count and a name, and BlogAttentionFilter pairs a
 * source user and role with the user and role being followed.
 */
namespace WriteSysUtil
{
    /// <summary>
    /// All three properties are typed object, so readers must cast to the concrete type they
    /// expect, and each is null until set.
    /// </summary>
    public class CmdArgs
    {
        public object CommandParameters
        {
            get;
            set;
        }

        public object OriginalArgs
        {
            get;
            set;
        }

        public object OriginalSource
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 按阅读量排序的博客实体
    /// </summary>
    public class BlogReadSort
    {
        /// <summary>
        /// 用户标识
        /// </summary>
        public int userid
        {
            // Like every identifier in this file, an int that reads 0 when never assigned, so 0
            // cannot be told apart from an unset value.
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
        /// 阅读量
        /// </summary>
        public int readCount
        {
            get;
            set;
        }

        /// <summary>
        /// 用户名称
        /// </summary>
        public string userName
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 关注的博客实体
    /// </summary>
    public class BlogAttentionFilter
    {
        /// <summary>
        /// 用户标识
        /// </summary>
        public int srcUserId
        {
            get;
            set;
        }

        /// <summary>
        /// 关注用户标识
        /// </summary>
        public int attUserId
        {
            get;
            set;
        }

        /// <summary>
        /// 角色标识
        /// </summary>
        public int srcRoleId
        {
            get;
            set;
        }

        /// <summary>
        /// 关注角色标识
        /// </summary>
        public int attRoleId
        {
            get;
            set;
        }
    }
}
