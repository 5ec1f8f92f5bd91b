/*
 * Holds the result of analysing a document's words as plain data. DocAnalysisEntity carries the
 * token list, a DocInfo and four word categories, each pairing a percentage with the words that
 * fell into it. SpellErrorWords pairs one word with its suggested replacements. None of these
 * classes computes anything or checks that a percentage agrees with its list. Every field stays
 * null or 0 until a caller sets it, and the setters keep the caller's list reference, so later
 * changes to that list show through the property.
 */
using System.Collections.Generic;
using WriteWord.DocMember;
namespace WriteWord.DocAnalysis
{
    public class DocAnalysisEntity
    {
        /// <summary>
        /// Nothing here links this token list to the category lists, so a category word need not
        /// appear in it.
        /// </summary>
        private List<string> _words;
        private VagueWords _vagueWord;
        private NegWords _negWord;
        private AbstWords _AbstWord;
        private ContentWords _ContentWord;
        /// <summary>
        /// Stored by reference; this class neither creates nor copies the DocInfo.
        /// </summary>
        private DocInfo _docInfo;
        public List<string> Words
        {
            get
            {
                return this._words;
            }
            set { this._words = value; }
        }
        public VagueWords VagueWord
        {
            get
            {
                return this._vagueWord;
            }
            set { this._vagueWord = value; }
        }
        public NegWords NegWord
        {
            get
            {
                return this._negWord;
            }
            set { this._negWord = value; }
        }
        public AbstWords AbstWord
        {
            get
            {
                return this._AbstWord;
            }
            set { this._AbstWord = value; }
        }
        public ContentWords ContentWord
        {
            get
            {
                return this._ContentWord;
            }
            set { this._ContentWord = value; }
        }
        public DocInfo docInfo
        {
            get
            {
                return this._docInfo;
            }
            set { this._docInfo = value; }
        }
    }

    public class VagueWords
    {
        /// <summary>
        /// The scale of this value (fraction or percent) is decided by whoever fills it, and the
        /// same holds for the other three Percent properties.
        /// </summary>
        private double _PercentVagueWord;
        private List<string> _Words;
        public double PercentVagueWord
        {
            get { return this._PercentVagueWord; }
            set { this._PercentVagueWord = value; }
        }
        public List<string> Words
        {
            get { return this._Words; }
            set { this._Words = value; }
        }

    }

    public class NegWords
    {
        private double _PercentNegWord;
        private List<string> _Words;
        public double PercentNegWord
        {
            get { return this._PercentNegWord; }
            set { this._PercentNegWord = value; }
        }
        public List<string> Words
        {
            get { return this._Words; }
            set { this._Words = value; }
        }
    }

    public class AbstWords
    {
        private double _PercentAbstWord;
        private List<string> _Words;
        public double PercentAbstWord
        {
            get { return this._PercentAbstWord; }
            set { this._PercentAbstWord = value; }
        }
        public List<string> Words
        {
            get { return this._Words; }
            set { this._Words = value; }
        }
    }

    public class ContentWords
    {
        private double _PercentContentWord;
        private List<string> _Words;
        public double PercentContentWord
        {
            get { return this._PercentContentWord; }
            set { this._PercentContentWord = value; }
        }
        public List<string> Words
        {
            get { return this._Words; }
            set { this._Words = value; }
        }
    }

    /// <summary>
    /// DocAnalysisEntity has no member of this type, so spelling results travel separately from the
    /// category results.
    /// </summary>
    public class SpellErrorWords
    {
        private string _word;
        /// <summary>
        /// Null until set, so readers must handle both null and an empty list.
        /// </summary>
        private List<string> _suggestWords;
        public string word
        {
            get { return this._word; }
            set { this._word = value; }
        }
        public List<string> SuggestWords
        {
            get { return this._suggestWords; }
            set { this._suggestWords = value; }
        }
    }
}
