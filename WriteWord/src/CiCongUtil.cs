/*
 * Carries one row of word data (a number, a word, a count and a text value) exposed through
 * get/set pairs with no checks.
 */
namespace WriteWord
{
    public  class CiCongUtil
    {
        private int CiCongNum;
        private string CiCongWord;
        private int CiCongCount;
        private string CiCongBaiFenBi;

        /// <summary>
        /// The public names end in 1 because the private fields already use the unsuffixed names.
        /// </summary>
        public int CiCongNum1
        {
            get { return CiCongNum; }
            set { CiCongNum = value; }
        }

        public string CiCongBaiFenBi1
        {
            get { return CiCongBaiFenBi; }
            set { CiCongBaiFenBi = value; }
        }

        public string CiCongWord1
        {
            get { return CiCongWord; }
            set { CiCongWord = value; }
        }


        public int CiCongCount1
        {
            get { return CiCongCount; }
            set { CiCongCount = value; }
        }
    }
}
