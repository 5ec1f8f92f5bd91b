/*
 * Builds a fixed list of eight admin menu entries once, when the internal constructor runs, and
 * exposes it through AdminChannels, whose setter is private.
 */
using System.Collections.Generic;

namespace WriteSys.WriteManager
{
    public class AdminMenuManage
    {
        private IEnumerable<Menu> _AdminChannels;

        public IEnumerable<Menu> AdminChannels 
        {
            get { return _AdminChannels; }
            private set { _AdminChannels = value; }
        }

        internal AdminMenuManage()
        {
            List<Menu> adminChannels = null;
            string[] channelNames = null;

            adminChannels = new List<Menu>();
            channelNames = new []{ "班级信息", "班级管理", "学生信息", "学生管理", "老师信息", "老师管理", "个人信息","修改密码" };
            // Ids follow the order of the name array and start at 1, so the first name gets Id 1
            // and the eighth gets Id 8.
            int id = 1;
            foreach (string channelName in channelNames)
            {
                Menu channel = new Menu()
                {
                    Id = id++,
                    Name = channelName
                };
                adminChannels.Add(channel);
            }

            this.AdminChannels = adminChannels;
        }
    }
}
