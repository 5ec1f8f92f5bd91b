/*
 * Stores a set of scores and a comment string as a mutable record with no logic of its own. Eleven
 * double fields, a string and a nullable int each have a matching get/set property. Nothing
 * derives douAll or any other value from the rest, so every field holds only what a caller stores.
 */
namespace WriteWord
{
    public class UniversitySource
    {
        private double _FDScore; 
        private double _aFWScore; 
        private double _GSScore; 
        private double _TATSCorse; 
        private double _ACScore; 
        private double _DouFD; 
        private double _DourAFW; 
        private double _DourGS;
        private double _DouTAT;
        private double _DourSS;
        private double _douAll;
        private string _PingYu;
        /// <summary>
        /// Nullable, so an unset score (null) stays distinct from a score of 0, unlike the double
        /// fields, which default to 0.
        /// </summary>
        private int? _ASScore;
        public double FDScore
        {
            get { return this._FDScore; }
            set { this._FDScore = value; }
        }
        public double aFWScore
        {
            get { return this._aFWScore; }
            set { this._aFWScore = value; }
        }
        public double GSScore
        {
            get { return this._GSScore; }
            set { this._GSScore = value; }
        }
        public double TATSCorse
        {
            get { return this._TATSCorse; }
            set { this._TATSCorse = value; }
        }
        public double ACScore
        {
            get { return this._ACScore; }
            set { this._ACScore = value; }
        }
        public double DouFD
        {
            get { return this._DouFD; }
            set { this._DouFD = value; }
        }
        public double DourAFW
        {
            get { return this._DourAFW; }
            set { this._DourAFW = value; }
        }
        public double DourGS {
            get { return this._DourGS; }
            set { this._DourGS = value; }
        }
        public double DouTAT {
            get { return this._DouTAT; }
            set { this._DouTAT = value; }
        }
        /// <summary>
        /// The property is named DourSSo but reads and writes _DourSS.
        /// </summary>
        public double DourSSo {
            get { return this._DourSS; }
            set { this._DourSS = value; }
        }
        public double douAll {
            get { return this._douAll; }
            set { this._douAll = value; }
        }
        public string PingYu {
            get { return this._PingYu; }
            set { this._PingYu = value; }
        }
        public int? ASScore
        {
            get { return this._ASScore; }
            set { this._ASScore = value; }
        }
    }
}
