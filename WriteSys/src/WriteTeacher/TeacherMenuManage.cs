/*
 * Builds the fixed teacher-side menu lists once, in the constructor, and exposes them as five
 * read-only sequences: classroom, statistics, resource, answered and setting channels. Each region
 * fills a fresh list from a hard-coded title array, in array order, and then assigns it to its
 * property. No member of the class reassigns the properties after construction, because their
 * setters are private and the constructor is internal to the assembly.
 */
using System.Collections.Generic;
using WriteSys.WriteManager;
namespace WriteSys.WriteTeacher
{
    public class TeacherMenuManage
    {
        /// <summary>
        /// Internal, so only code in this assembly can create the menu set, and every caller gets
        /// all five lists filled at once rather than on demand.
        /// </summary>
        internal TeacherMenuManage()
        {
            List<Menu> list = null;

            string[] titles = null;

            #region ClassRoom

            // A new list is created for each region before filling; reusing the previous instance
            // would leave the earlier property and this one pointing at the same list with their
            // menus mixed.
            list = new List<Menu>();

            // Sixteen titles; menu order in ClassRoomChannels follows this array exactly, so
            // inserting a title shifts the position of every later entry.
            titles = new string[] { "添加作业", "作业管理", "批改作业", 
                                    "添加考试", "考试管理", "批改考试", 
                                    "添加课件", "课件管理", "共享作业", "批改模板管理", "查看学生"
                                    ,"作业抄袭检测","考试抄袭检测"
                                    ,"已解答","未解答","共享答疑"};

            int id = 1;

            foreach (var title in titles)
            {
                Menu menu = new Menu();
                menu.Id = id;
                menu.Name = title;
                list.Add(menu);
            }

            ClassRoomChannels = list;

            #endregion

            #region Statistics

            list = new List<Menu>();

            // Ten titles, yielded by StatisticsChannels in this order.
            titles = new string[] {"作业统计(按作业)","作业统计(按学生)",
                                   "成绩统计(按考试)","成绩统计(按学生)",
                                   "作业走势(按学生)","作业走势(按作业)"
                                    ,"作业分析(按作业)","作业分析(按学生)"
                                    ,"考试分析(按试卷)","考试分析(按学生)"
            };

            id = 1;

            foreach (var title in titles)
            {
                Menu menu = new Menu();
                menu.Id = id;
                menu.Name = title;
                list.Add(menu);
            }

            StatisticsChannels = list;
            #endregion

            #region Resource

            list = new List<Menu>();

            // Twelve titles, yielded by ResourceChannels in this order.
            titles = new string[] { "模板管理", "词汇管理", "复杂句型类型管理", 
                                    "复杂句型例句", "连接词管理", "连接词类型管理", "句型管理", "谚语管理", "范文管理","题库管理","写作技巧管理","写作格式管理" };

            id = 1;

            foreach (var title in titles)
            {
                Menu menu = new Menu();
                menu.Id = id;
                menu.Name = title;
                list.Add(menu);
            }

            ResourceChannels = list;

            #endregion

            #region Answered

            list = new List<Menu>();

            // Five titles, in the order AnsweredChannels will yield them.
            titles = new string[] { "高级检索", "附加检索", "文件检索", "限定检索", "简单检索" };

            id = 1;

            foreach (var title in titles)
            {
                Menu menu = new Menu();
                menu.Id = id;
                menu.Name = title;
                list.Add(menu);
            }

            AnsweredChannels = list;

            #endregion

            #region Setting

            list = new List<Menu>();

            // Three titles, making SettingChannels the shortest list.
            titles = new string[] { "个人信息", "修改密码", "评分设置" };

            id = 1;

            foreach (var title in titles)
            {
                Menu menu = new Menu();
                menu.Id = id;
                menu.Name = title;
                list.Add(menu);
            }

            SettingChannels = list;

            #endregion
        }

        /// <summary>
        /// Each property exposes its list only as IEnumerable, and its private setter means only
        /// the constructor assigns it.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Menu> ClassRoomChannels { get; private set; }

        public System.Collections.Generic.IEnumerable<Menu> ResourceChannels { get; private set; }

        public System.Collections.Generic.IEnumerable<Menu> SettingChannels { get; private set; }

        public System.Collections.Generic.IEnumerable<Menu> AnsweredChannels { get; private set; }
        public System.Collections.Generic.IEnumerable<Menu> StatisticsChannels { get; private set; }
    }
}
