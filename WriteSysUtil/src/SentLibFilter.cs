/*
 * Plain filter data; ThemeList can hold several nullable theme ids at once.
 */
using System.Collections.Generic;

namespace WriteSysUtil
{
    /// <summary>
    /// 例句查询条件：原句、译文、所选话题
    /// </summary>
    public class SentLibFilter
    {
        public string SrcSent { get; set; }

        public string Meaning { get; set; }

        public List<int?> ThemeList { get; set; }
    }
}
