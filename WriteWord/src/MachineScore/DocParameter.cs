using System.Collections.Generic;
using WriteSysEntity.DB;

namespace WriteWord.MachineScore {
    /// <summary>
    /// 统计的统一规范
    /// </summary>
    public class DocParameter {
        /// <summary>
        /// Sets nothing, so every property starts at its default: level, scores, word count and
        /// weights are 0, and inputStr, keyWords and exerNormArray are null until assigned. The
        /// property setters are the only way to fill the object.
        /// </summary>
        public DocParameter() { }

        /// <summary>
        /// 读者对象
        /// </summary>
        public int level { get; set; }

        /// <summary>
        /// 输入字符串（文章）
        /// </summary>
        public string inputStr { get; set; }

        /// <summary>
        ///  关键词
        /// </summary>
        public string keyWords { get; set; }

        /// <summary>
        ///  自定义分
        /// </summary>
        public int egScores { get; set; }

        /// <summary>
        ///  用户ID
        /// </summary>
        public int userid { get; set; }


        /// <summary>
        /// 标准字数
        /// </summary>
        public int Standard_WordCount { get; set; }

        /// <summary>
        /// 标准易读值
        /// </summary>
        public double Stand_fleshEase { get; set; }

        /// <summary>
        /// 标准理解度
        /// </summary>
        public double Stand_fleshkincaid { get; set; }


        /// <summary>
        /// 难易得分综合性，文体上的分数分配值
        /// </summary>
        public double tpOne { get; set; }

        /// <summary>
        /// 不同句式，文体上的分数分配值
        /// </summary>
        public double tpTwo { get; set; }

        /// <summary>
        /// 主题词概括，文体上的分数分配值 
        /// </summary>
        public double tpThree { get; set; }

        /// <summary>
        /// 得分点命中率，文体上的分数分配值
        /// </summary>
        public double tpFour { get; set; }

        /// <summary>
        /// 关键词扣分，文体上的分数分配值
        /// </summary>
        public double tpFive { get; set; }

        /// <summary>
        /// 规范
        /// </summary>
        public List<ExerNorm> exerNormArray { get; set; }
    }
}
