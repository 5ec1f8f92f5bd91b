/*
 * Holds one student's name and fifteen double measures of an essay: grammar errors, counts,
 * average lengths, and minimum and maximum lengths of words, sentences and paragraphs, plus two
 * more values. Each property is a plain wrapper over its private field, with no checks or derived
 * values. CompareTo orders objects by StudentName alone, so sorting a list or array of ScoreData
 * arranges it by name regardless of scores.
 */
using System;

namespace WriteSys.WriteTeacher.WriteStuExer.ExerAnalysis
{
    /// <summary>
    /// 文章的得分情况实体
    /// </summary>
    public class ScoreData : IComparable
    {
        /// <summary>
        /// 学生姓名
        /// </summary>
        private string studentName;
        /// <summary>
        /// The only value CompareTo reads; two records with the same name compare equal whatever
        /// their measures.
        /// </summary>
        public string StudentName
        {
            get { return studentName; }
            set { studentName = value; }
        }

        /// <summary>
        /// Like every double here, it defaults to 0 until set, so an unset measure cannot be told
        /// apart from a measured 0.
        /// </summary>
        private double standbyStringOne;
        public double StandbyStringOne
        {
            get { return standbyStringOne; }
            set { standbyStringOne = value; }
        }

        private double standbyStringTwo;
        public double StandbyStringTwo
        {
            get { return standbyStringTwo; }
            set { standbyStringTwo = value; }
        }

        /// <summary>
        /// 语法错误 
        /// </summary>
        private double grammerror;
        public double grammError
        {
            get { return grammerror; }
            set { grammerror = value; }
        }

        /// <summary>
        /// 字数 
        /// </summary>
        private double wordcount;
        public double wordCount
        {
            get { return wordcount; }
            set { wordcount = value; }
        }

        /// <summary>
        /// 词平均长度 
        /// </summary>
        private double wordavglen;
        public double wordAvgLen
        {
            get { return wordavglen; }
            set { wordavglen = value; }
        }

        /// <summary>
        /// 句子数
        /// </summary>
        private double sentcount;
        public double sentCount
        {
            get { return sentcount; }
            set { sentcount = value; }
        }

        /// <summary>
        /// 句平均长度
        /// </summary>
        private double sentavglen;
        public double sentAvgLen
        {
            get { return sentavglen; }
            set { sentavglen = value; }
        }

        /// <summary>
        /// 段落数 
        /// </summary>
        private double paragraphcount;
        public double paragraphCount
        {
            get { return paragraphcount; }
            set { paragraphcount = value; }
        }

        /// <summary>
        /// 段平均长度 
        /// </summary>
        private double paragraphavglen;
        public double paragraphAvgLen
        {
            get { return paragraphavglen; }
            set { paragraphavglen = value; }
        }

        /// <summary>
        /// 最大词长度 
        /// </summary>
        private double wordmaxlen;
        public double wordMaxLen
        {
            get { return wordmaxlen; }
            set { wordmaxlen = value; }
        }

        /// <summary>
        /// 最小词长度 
        /// </summary>
        private double wordminlen;
        public double wordMinLen
        {
            get { return wordminlen; }
            set { wordminlen = value; }
        }

        /// <summary>
        /// 最大句长度 
        /// </summary>
        private double sentmaxlen;
        public double sentMaxLen
        {
            get { return sentmaxlen; }
            set { sentmaxlen = value; }
        }

        /// <summary>
        /// 最小句长度 
        /// </summary>
        private double sentminlen;
        public double sentMinLen
        {
            get { return sentminlen; }
            set { sentminlen = value; }
        }

        /// <summary>
        /// 最大段长度 
        /// </summary>
        private double paragraphmaxlen;
        public double paragraphMaxLen
        {
            get { return paragraphmaxlen; }
            set { paragraphmaxlen = value; }
        }

        /// <summary>
        /// 最小段长度 
        /// </summary>
        private double paragraphminlen;
        public double paragraphMinLen
        {
            get { return paragraphminlen; }
            set { paragraphminlen = value; }
        }


        /// <summary>
        /// The comparison is ordinal and ignores case, so "ALICE" and "alice" give 0 and "alice"
        /// against "Bob" gives a negative number. A null name sorts before any other name. An
        /// argument that is null or not a ScoreData makes the cast yield null, and reading its name
        /// throws NullReferenceException.
        /// </summary>
        public int CompareTo(object obj)
        {
            return String.Compare(StudentName, (obj as ScoreData).StudentName, StringComparison.OrdinalIgnoreCase);

        }
    }
}
