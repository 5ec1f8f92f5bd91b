/*
 * Holds a document's text and a DocEntity created in the constructor, with GetDocInfo as the entry
 * point that runs the paragraph count step through GetParaCount. The private syllable counter
 * repeats the algorithm of DocUtil.CountSyllables, so a change to one is not reflected in the
 * other.
 */
using System;


namespace WriteWord
{
    public class ReadAnalysis
    {

        private DocEntity myDocEntity = null;

        /// <summary>
        /// Public and initialised to an empty string, so it is not null unless a caller assigns
        /// null.
        /// </summary>
        public string str_docText = string.Empty;
        public ReadAnalysis()
        {
            myDocEntity = new DocEntity();
        }

        /// <summary>
        /// 统计英语音节数量
        /// </summary>
        private int CountSyllables(string word)
        {
            char[] vowels = { 'a', 'e', 'i', 'o', 'u', 'y' };
            string currentWord = word.ToLower();
            int numVowels = 0;
            bool lastWasVowel = false;

            // Each run of consecutive vowels counts once, so "boat" counts 1 and "make" counts 2
            // before the silent-e step.
            foreach (char wc in currentWord)
            {
                bool foundVowel = false;
                foreach (var v in vowels)
                {
                    //don't count diphthongs
                    if (v == wc && lastWasVowel)
                    {
                        foundVowel = true;
                        lastWasVowel = true;
                        break;
                    }
                    else if (v == wc && !lastWasVowel)
                    {
                        numVowels++;
                        foundVowel = true;
                        lastWasVowel = true;
                        break;
                    }
                }

                //if full cycle and no vowel found, set lastWasVowel to false;
                if (!foundVowel)
                    lastWasVowel = false;
            }
            //remove es, it's _usually? silent
            if (numVowels > 1)
            {
                // Subtracting only when the count is above one keeps single-run words like "the"
                // at 1.
                if (currentWord.Length > 2 && currentWord.Substring((currentWord.Length - 2)) == "es")
                    numVowels--;
                // remove silent e
                else if (currentWord.Length > 1 && currentWord.Substring((currentWord.Length - 1)) == "e")
                    numVowels--;
            }

            return numVowels;
        }

        public void GetDocInfo()
        {
            GetParaCount();
        }

        public void GetParaCount()
        {

        }
       


    }
}
