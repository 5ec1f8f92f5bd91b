/*
 * Carries one library sentence with its translation, usage data and similarity score; the
 * word-lookup fields sit beside these in the same object.
 */
using System;

namespace WriteSysUtil
{
    /// <summary>
    /// 匹配句子：例句库中与所给句子相近的一句及其相似度
    /// </summary>
    public class MatchSent
    {
        public int sentId { get; set; }

        public string SrcSent { get; set; }

        public string Meaning { get; set; }

        /// <summary>
        /// 句中的一个词及其位置（按词取句时用）
        /// </summary>
        public string sentWord { get; set; }

        public int pos { get; set; }

        public int sentlength { get; set; }

        /// <summary>
        /// Nullable, like CreateDate, so a sentence without this value can still be carried.
        /// </summary>
        public int? Frequency { get; set; }

        public DateTime? CreateDate { get; set; }

        /// <summary>
        /// 相似度（0-100）
        /// </summary>
        public int Similarity { get; set; }
    }
}
