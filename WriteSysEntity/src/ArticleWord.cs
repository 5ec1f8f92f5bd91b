/*
 * Change-tracked Entity Framework object for an ArticleWord row, holding an integer key and a
 * required Word string with no navigation properties.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WriteSysEntity.DB
{
    [EdmEntityType(NamespaceName="WriteSysUnDBModel", Name="ArticleWord")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ArticleWord : EntityObject
    {
        /// <summary>
        /// Both values are required, so the factory sets them; a null word throws from the Word
        /// setter before the object is returned.
        /// </summary>
        public static ArticleWord CreateArticleWord(int articleWordID, string word)
        {
            ArticleWord articleWord = new ArticleWord();
            articleWord.ArticleWordID = articleWordID;
            articleWord.Word = word;
            return articleWord;
        }
        private int _ArticleWordID;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int ArticleWordID
        {
            get
            {
                return this._ArticleWordID;
            }
            set
            {
                // The inequality guard keeps an unchanged key assignment from notifying the
                // tracker.
                if (this._ArticleWordID != value)
                {
                    this.ReportPropertyChanging("ArticleWordID");
                    this._ArticleWordID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ArticleWordID");
                }
            }
        }
        private string _Word;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string Word
        {
            get
            {
                return this._Word;
            }
            set
            {
                this.ReportPropertyChanging("Word");
                // Passing false here rejects null, and the setter reports a change on every
                // assignment, including one that repeats the current word.
                this._Word = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Word");
            }
        }
    }
}
