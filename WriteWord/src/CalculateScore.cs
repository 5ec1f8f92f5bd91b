/*
 * Turns an essay's analysis values into a weighted score breakdown. PingFen starts from five
 * default criterion weights, replaces any whose type name appears in tpLists, and sets each
 * criterion's maximum to the total score times its weight. It then takes a grade score from the
 * category looked up by level. It hands every input and weight to PingGai.GetSourceEx, which
 * returns raw per-criterion scores and comment fragments. Those raw scores are scaled into rounded
 * points and an overall sum on the returned UniversitySource, and GetPingyu joins the fragments
 * into one comment string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WriteSysBll.WriteSkill;
using WriteSysEntity.DB;
using WriteSysUtil;

namespace WriteWord
{
    /// <summary>
    /// Scores an essay against five weighted criteria and collects the comment text.
    /// </summary>
    public class CalculateScore
    {
        string FluencyDegree = String.Empty;
        string ArtFrameWork = String.Empty;
        string GlossaryStat = String.Empty;
        string ThemeAndThought = String.Empty;
        string ArtContext = String.Empty;
        string allSourses = String.Empty;
        string ScoresTextBox = String.Empty;
        string PingYuText = String.Empty;

        /// <summary>
        /// 简约大学评分
        /// </summary>
        /// <param name="sentList">句子列表</param>
        /// <param name="myCalculateEntity">评分参数</param>
        /// <param name="tpLists">评分类型百分比</param>
        /// <param name="exerNormArray">练习标准</param>
        /// <returns></returns>     

        public UniversitySource PingFen(List<string> sentList,CalculateEntity myCalculateEntity, List<TypePercent> tpLists, List<ExerNorm> exerNormArray)
        {
            // Each analysis value is copied into a local only to be passed on to GetSourceEx; the
            // entity itself is also passed as that call's last argument.
            int level = myCalculateEntity.level;
            string UserArticle = myCalculateEntity.ExerContent;
            double totalScores = myCalculateEntity.egScores;
            int StandardWordCount = myCalculateEntity.Standard_WordCount;
            string keyWord = myCalculateEntity.ThemeWord;
            double Standard_fleshEase = myCalculateEntity.Standard_fleshEase;
            double Standaed_fleshkincaid = myCalculateEntity.Standaed_fleshkincaid;
            int PrepositionCount = myCalculateEntity.PrepositionCount;
            double PercentPreposition = myCalculateEntity.PercentPreposition;
            int ComplexSentCount = myCalculateEntity.ComplexSentCount;
            double ContentWordLength = myCalculateEntity.ContentWordLength;
            int ingCount = myCalculateEntity.ingCount;
            int PunctuationCount = myCalculateEntity.PunctuationCount;
            int PunctuationSymbol = myCalculateEntity.PunctuationSymbol;


            // Result object; criterion maxima, grade score, comment text, rounded parts and the
            // overall total are all filled in below before it is returned.
            UniversitySource myUnivertity = new UniversitySource();

            PingGai pingGai = new PingGai();
            List<WriteSysUtil.AnalysisEntity.ComClass> raList = null;
            List<string> plList = null;

            AScore myAScore = new AScore();

            // Scale factor from a 100-point raw score to the exercise total, e.g. a total of 150
            // gives 1.5.
            double TotolsesCoreX = totalScores / 100;

            int ps = 0;

            // Default weights, summing to 1.0, used for any criterion that tpLists does not name.
            double FDScores = 0.25;
            double aFWScores = 0.2;
            double GSScores = 0.1;
            double TATSCorses = 0.4;
            double ACScores = 0.05;

            double DouFD = 0;
            double DourAFW = 0;
            double DourGS = 0;
            double DouTAT = 0;
            double DourSSo = 0;

            //文章分析百分比
            foreach (var fenx in tpLists)
            {
                // Type names are compared exactly and case-sensitively; entries with other names
                // are ignored, and if a name occurs twice the later entry's weight wins.
                if (fenx.pingfenType == "流利程度")
                {
                    // ScoresPercent must contain "%"; the number before it is parsed, e.g. "25%"
                    // gives 0.25. A missing "%" makes IndexOf return -1 and Remove throw.
                    FDScores = System.Convert.ToDouble(fenx.ScoresPercent.Remove(fenx.ScoresPercent.IndexOf("%"))) / 100;
                    myUnivertity.FDScore = totalScores * FDScores;
                }

                if (fenx.pingfenType == "组织与架构")
                {
                    // Percentages are not normalised, so if the five weights in effect add up to
                    // more than 1 the criterion maxima together exceed totalScores.
                    aFWScores = System.Convert.ToDouble(fenx.ScoresPercent.Remove(fenx.ScoresPercent.IndexOf("%"))) / 100;
                    myUnivertity.aFWScore = totalScores * aFWScores;
                }

                if (fenx.pingfenType == "词汇选择")
                {
                    GSScores = System.Convert.ToDouble(fenx.ScoresPercent.Remove(fenx.ScoresPercent.IndexOf("%"))) / 100;
                    myUnivertity.GSScore = totalScores * GSScores;
                }
                if (fenx.pingfenType == "主题与思想")
                {
                    TATSCorses = System.Convert.ToDouble(fenx.ScoresPercent.Remove(fenx.ScoresPercent.IndexOf("%"))) / 100;
                    myUnivertity.TATSCorse = totalScores * TATSCorses;
                }
                if (fenx.pingfenType == "文章内容")
                {
                    ACScores = System.Convert.ToDouble(fenx.ScoresPercent.Remove(fenx.ScoresPercent.IndexOf("%"))) / 100;
                    myUnivertity.ACScore = totalScores * ACScores;
                }
            }

            // Reassigned after the loop so criteria absent from tpLists still get a score from the
            // default weight.
            myUnivertity.FDScore = totalScores * FDScores;
            myUnivertity.aFWScore = totalScores * aFWScores;
            myUnivertity.GSScore = totalScores * GSScores;
            myUnivertity.TATSCorse = totalScores * TATSCorses;
            myUnivertity.ACScore = totalScores * ACScores;

            
            //年级默认得分
            CategoryBll myCBll = new CategoryBll();

            // The category is looked up by the same level value that is later passed to
            // GetSourceEx.
            Category myCat = myCBll.GetCategoryById(level);
            
            // A category grade score takes precedence; the fallback uses Convert.ToInt32, which
            // rounds to nearest with ties to even, e.g. 72.5 becomes 72.
            if (myCat.EnGradeScores !=null)
            {
                myUnivertity.ASScore = myCat.EnGradeScores;
            }
            else
            {
                // Falls back to the total score when the category has no grade score.
                myUnivertity.ASScore = Convert.ToInt32(totalScores);
            }


            
            // Fills ps, plList and myAScore through out parameters; the values assigned to ps and
            // myAScore above are replaced.
            pingGai.GetSourceEx(sentList,level, FDScores, aFWScores, GSScores, TATSCorses, ACScores, UserArticle, keyWord, StandardWordCount, exerNormArray, Standard_fleshEase, Standaed_fleshkincaid, PrepositionCount, PercentPreposition, ComplexSentCount, ContentWordLength, ingCount, PunctuationCount, PunctuationSymbol, out ps, out plList, out myAScore,myCalculateEntity);
            // If plList is null, GetPingyu catches the resulting exception, logs it and returns an
            // empty string.
            myUnivertity.PingYu = GetPingyu(plList);

            // Each criterion score is scaled by total/100 and its weight, then rounded. Example:
            // total 100, criterion score 80, weight 0.25 gives 20.
            int DouFD1 = Convert.ToInt32(TotolsesCoreX * myAScore.FluencyDegreeScore * FDScores);
            myUnivertity.DouFD = DouFD1;

            int DourAFW1 = Convert.ToInt32(TotolsesCoreX * myAScore.ArtFrameWorkScore * aFWScores);
            myUnivertity.DourAFW = DourAFW1;

            int DourGS1 = Convert.ToInt32(TotolsesCoreX * myAScore.GlossaryStatScore * GSScores);
            myUnivertity.DourGS = DourGS1;

            int DouTAT1 = Convert.ToInt32(TotolsesCoreX * myAScore.ThemeAndThoughtScore * TATSCorses);
            myUnivertity.DouTAT = DouTAT1;

            int DourSSo1 = Convert.ToInt32(TotolsesCoreX * myAScore.ArtContextScore * ACScores);
            myUnivertity.DourSSo = DourSSo1;

            // Each part is rounded on its own before summing, so the sum can differ by a point or
            // two from rounding the unrounded total.
            int douAll1 ;
            try
            {
                // With a nonzero total, TotolsesCoreX * 100 / totalScores cancels to 1, so douAll
                // equals this sum of rounded parts as a double.
                douAll1 = DouFD1 + DourAFW1 + DourGS1 + DouTAT1 + DourSSo1;
                // Example: total 100 with rounded parts summing to 72 gives 1*72*100/100 = 72.
                // Floating-point division by a zero total gives infinity or NaN, not an exception.
                myUnivertity.douAll = TotolsesCoreX * douAll1 * 100 / totalScores;
            }
            catch (Exception t)
            {

                WriteSysLog.PrintLog(t.Message, "GetPingyu", "CalculateScore");
            }
            
           
            return myUnivertity;
        }

        /// <summary>
        /// 获取评语
        /// </summary>
        /// <param name="PingYuList"></param>
        public string GetPingyu(List<string> PingYuList)
        {
            try
            {
                // Fragments are appended in list order with no separator; an empty list yields an
                // empty string.
                StringBuilder sb = new StringBuilder();
                foreach (var seText in PingYuList)
                {
                    sb.Append(seText);
                }

                return sb.ToString();
            }
            catch (Exception ex)
            {
                WriteSysLog.PrintLog(ex.Message, "GetPingyu", "CalculateScore");
                return "";
            }

        }


        public void asdgsdg()
        {
           
        }
    }
}
