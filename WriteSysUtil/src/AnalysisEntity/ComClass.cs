/*
 * Holds one text span, with its content, a position, a length and two line values, plus numbered
 * spare int, double and string slots. Every member is a plain auto-property with no checks, so
 * ranges and meaning come from the code that fills it.
 */
namespace WriteSysUtil.AnalysisEntity
{
    public class ComClass
    {
        public string sentContent { get; set; }

        public int wordIndex { get; set; }

        public int wordLength { get; set; }

        public int wordIndexLine { get; set; }

        public int wordEndLine { get; set; }

        public int StandbyIntOne { get; set; }

        public int StandbyIntTwo { get; set; }

        public int StandbyIntdthree { get; set; }

        public int StandbyIntfour { get; set; }

        public int StandbyIntfive { get; set; }

        public double StandbyDoubleOne { get; set; }

        public string StandbyStringOne { get; set; }

        public string StandbyStringTwo { get; set; }

        public string StandbyStringdthree { get; set; }

        public string StandbyStringfour { get; set; }

        public string StandbyStringfive { get; set; }

        public string StrEnd { get; set; }

    }
}
