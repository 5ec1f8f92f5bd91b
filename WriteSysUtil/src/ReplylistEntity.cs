/*
 * Flat data carrier for one reply, holding ids and names for the reply, its title, kind and block,
 * and two users with their roles.
 */
using System;

namespace WriteSysUtil
{
    public class ReplylistEntity
    {
        public int reply_id { get; set; }
        public int title_id { get; set; }
        public string titleTitle { get; set; }
        public string reply_content { get; set; }
        public DateTime reply_time { get; set; }
        public int SysUserID { get; set; }
        public int RoleId { get; set; }
        public string SysUserName { get; set; }
        public string RoleName { get; set; }
        public int kindId { get; set; }
        public int blockId { get; set; }
        public string kindName { get; set; }
        public string blockName { get; set; }
        /// <summary>
        /// The rep-prefixed fields form a second user and role set alongside SysUserID, RoleId and
        /// their names.
        /// </summary>
        public int repSysUserID { get; set; }
        public int repRoleId { get; set; }
        public string repSysUserName { get; set; }
        public string repRoleName { get; set; }
    }
}
