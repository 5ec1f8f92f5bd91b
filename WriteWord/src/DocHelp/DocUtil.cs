/*
 * Estimates English syllable counts with three separate heuristics and splits text into tokens
 * with a regex. Each heuristic lowercases the word, counts runs of vowels (with y treated as a
 * vowel), then adjusts for common silent endings. NumberOfSyllables uses isVowel for its vowel
 * tests, and the methods share no state.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace WriteWord.DocHelp
{
    public static class DocUtil
    {
        public static int CountSyllables(string word)
        {
            char[] vowels = { 'a', 'e', 'i', 'o', 'u', 'y' };
            string currentWord = word.ToLower();
            int numVowels = 0;
            bool lastWasVowel = false;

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
                // The ending is dropped only when at least two vowel runs were counted, so a
                // one-run word never falls to zero; for "games" the runs a and e give 2, and the
                // es ending makes it 1.
                if (currentWord.Length > 2 && currentWord.Substring((currentWord.Length - 2)) == "es")
                    numVowels--;
                // remove silent e
                else if (currentWord.Length > 1 && currentWord.Substring((currentWord.Length - 1)) == "e")
                    numVowels--;
            }

            return numVowels;
        }

        public static int NumberOfSyllables(string word)
        {
            int noOfSyllables = 0;
            bool isVowel = false;
            // Rewrites common spellings before counting so their silent vowel disappears, e.g.
            // "time" becomes "tim" and yields one vowel run instead of two.
            string newWord = word.ToLower().Replace("ome", "um").Replace("ime", "im").Replace("imn", "imen").Replace("ine", "in").Replace("ely", "ly").Replace("ure", "ur").Replace("ery", "ry");
            
            for (int i = 0; i < newWord.Length; i++)
            {
                if (DocUtil.isVowel(newWord[i]))
                {
                    if (!isVowel) noOfSyllables++;
                    isVowel = true;
                }
                else
                {
                    isVowel = false;
                }
            }
            // Adds one when a vowel sits right before the ing or ings ending; pre is that letter's
            // offset from the end, 4 or 5, and the length check keeps the index in range.
            if (newWord.EndsWith("ing") || newWord.EndsWith("ings"))
            {
                int pre = newWord.EndsWith("ings") ? 5 : 4;
                if (newWord.Length > pre && DocUtil.isVowel(newWord[newWord.Length - pre])) noOfSyllables++;
            }
            if (newWord.EndsWith("e") && !newWord.EndsWith("le"))
            {
                noOfSyllables--;
            }
            if (newWord.EndsWith("es"))
            {
                if (newWord.Length > 4 && DocUtil.isVowel(newWord[newWord.Length - 4])) noOfSyllables--;
            }
            if (newWord.EndsWith("e's"))
            {
                if (newWord.Length > 5 && DocUtil.isVowel(newWord[newWord.Length - 5])) noOfSyllables--;
            }
            // For "jumped" the runs u and e give 2 and the ed ending lowers it to 1, while ted and
            // ded endings keep their syllable.
            if (newWord.EndsWith("ed") && !newWord.EndsWith("ted") && !newWord.EndsWith("ded"))
            {
                noOfSyllables--;
            }

            // The corrections above can push the count to zero or below, so the result is floored
            // at 1.
            return noOfSyllables > 0 ? noOfSyllables : 1;
        }

        public static bool isVowel(char c)
        {
            return c == 'a' || c == 'e' || c == 'i' || c == 'o' || c == 'u' || c == 'y';
        }

        public static int SyllableCount(string word)
        {
            word = word.ToLower().Trim();

            // Each maximal vowel run is one match, so "played" gives ay and e, which is 2, and the
            // ed ending below lowers it to 1.
            int count = Regex.Matches(word, @"[aeiouy]+").Count;

            if ((word.EndsWith("e") || word.EndsWith("es") ||
            word.EndsWith("ed")) && !word.EndsWith("le"))
                count--;

            return count;
        }

        public static List<string> TokeniseWord(string aSentence)
        {
            // Alternatives are tried in order: each CJK ideograph becomes its own token, then runs
            // of Latin, accented or fullwidth letters with apostrophes, hyphens and underscores,
            // then runs of digits and hyphens; spaces and other punctuation separate tokens and
            // are dropped.
            string pattern = @"([\u4e00-\u9fff\uf900-\ufaff])|" +
                @"([a-zA-Z'\-\u00a1-\u0217\uFF21-\uFF3A\uFF41-\uFF5A\uFF66-\uFFDC_]+)|([0-9\uFF10-\uFF19-]+)";

            Regex reg = new Regex(pattern);

            List<string> tokens = new List<string>();
            MatchCollection results = reg.Matches(aSentence, 0);

            foreach (Match aMatch in results)
            {
                tokens.Add(aMatch.Value);
            }
            return tokens;
        }
    }
}
