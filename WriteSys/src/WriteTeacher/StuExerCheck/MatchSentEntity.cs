/*
 * Holds one sentence-matching result: a sentence from the model essay, the student's sentence
 * matched with it, and an integer similarity score, each stored in a private field behind a plain
 * get/set property that does no checking.
 */
using WriteConvert;
namespace WriteSys.WriteTeacher.StuExerCheck
{
    /// <summary>
    /// 句子相似度
    /// </summary>
    public class MatchSentEntity
    {
        private string m_sentContent;

        private string m_matchContent;

        private int m_Similarity;


        /// <summary>
        /// 范文句子
        /// </summary>
        public string sentContent
        {
            get { return m_sentContent; }
            set { m_sentContent = value; }
        }

        /// <summary>
        /// 学员文章的句子
        /// </summary>
        public string matchContent
        {
            get { return m_matchContent; }
            set { m_matchContent = value; }
        }
        /// <summary>
        /// 句子相似度
        /// </summary>
        public int Similarity
        {
            get { return m_Similarity; }
            set { m_Similarity = value; }
        }
    }

}
