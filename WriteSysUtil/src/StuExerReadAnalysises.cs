/*
 * Holds per-student text statistics. Error counts are ints. Counts and average, max and min
 * lengths for words, sentences and paragraphs are doubles.
 */
namespace WriteSysUtil
{
    public class StuExerReadAnalysises
    {
        public int StuExerReadAnalysisId { get; set; }
        public string StudentName { get; set; }
        /// <summary>
        /// StandbyStringOne is typed double here despite its name, and so is StandbyStringTwo.
        /// </summary>
        public double StandbyStringOne { get; set; }

        public double StandbyStringTwo { get; set; }

        public double StandOne { get; set; }

        public int userWordError { get; set; }

        public int spellError { get; set; }

        public int grammError { get; set; }
        /// <summary>
        /// wordCount, sentCount and paragraphCount are doubles, unlike the three int error counts
        /// above.
        /// </summary>
        public double wordCount { get; set; }

        public double wordAvgLen { get; set; }

        public double wordMaxLen { get; set; }

        public double wordMinLen { get; set; }

        public double sentAvgLen { get; set; }

        public double sentCount { get; set; }

        public double sentMaxLen { get; set; }

        public double sentMinLen { get; set; }

        public double paragraphCount { get; set; }

        public double paragraphAvgLen { get; set; }

        public double paragraphMaxLen { get; set; }

        public double paragraphMinLen { get; set; }
    }
}
