/*
 * Carries title, role and user IDs as filter values; all three are non-nullable ints, so an unset
 * one reads as 0.
 */
namespace WriteSysUtil
{
    public class ReplylistFilter
    {
        private int _titleid;

        public int titleid
        {
            get { return _titleid; }
            set { _titleid = value; }
        }
        private int _roleid;
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        private int  _userid;
        public int userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
    }
}
