/*
 * Describes a relation between two parties, each with a user id, role id, user name and role name.
 * The two parties are held in src-prefixed and att-prefixed sets of plain get/set properties.
 */
namespace WriteSysUtil
{
    public class BlogAttentionEntity
    {
        /// <summary>
        /// The src and att fields mirror each other one for one. Nothing checks that the two sides
        /// differ or that an id matches its name, so srcUserId may equal attUserId.
        /// </summary>
        private int _srcUserId;
        private int _attUserId;
        private int _srcRoleId;
        private int _attRoleId;
        /// <summary>
        /// Name fields start as null and id fields start as 0 until they are assigned.
        /// </summary>
        private string _srcUserName;
        private string _attUserName;
        private string _srcRoleName;
        private string _attRoleName;

     
        /// <summary>
        /// Each property reads and writes only the field of the same name with a leading
        /// underscore, for example srcUserId and _srcUserId.
        /// </summary>
        public int srcUserId
        {
            get
            {
                return _srcUserId;
            }
            set
            {
                _srcUserId = value;
            }
        }
        public int attUserId
        {
            get
            {
                return _attUserId;
            }
            set
            {
                _attUserId = value;
            }
        }
        public int srcRoleId
        {
            get
            {
                return _srcRoleId;
            }
            set
            {
                _srcRoleId = value;
            }
        }
        public int attRoleId
        {
            get
            {
                return _attRoleId;
            }
            set
            {
                _attRoleId = value;
            }
        }
        public string srcUserName
        {
            get
            {
                return _srcUserName;
            }
            set
            {
                _srcUserName = value;
            }
        }
        public string attUserName
        {
            get
            {
                return _attUserName;
            }
            set
            {
                _attUserName = value;
            }
        }
        public string srcRoleName
        {
            get
            {
                return _srcRoleName;
            }
            set
            {
                _srcRoleName = value;
            }
        }
        public string attRoleName
        {
            get
            {
                return _attRoleName;
            }
            set
            {
                _attRoleName = value;
            }
        }
    }
}
