#pragma warning disable 1591

using System;

namespace WriteSysEntity.DB
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="SentLib")]
    [global::System.Serializable()]
    public partial class SentLib : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new SentLib object.
        /// </summary>
        /// <param name="sentLibID">Initial value of the SentLibID property.</param>
        public static SentLib CreateSentLib(int sentLibID)
        {
            SentLib sentLib = new SentLib();
            sentLib.SentLibID = sentLibID;
            return sentLib;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SentLibID
        {
            get
            {
                return _SentLibID;
            }
            set
            {
                if (_SentLibID != value)
                {
                    OnSentLibIDChanging(value);
                    ReportPropertyChanging("SentLibID");
                    _SentLibID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SentLibID");
                    OnSentLibIDChanged();
                }
            }
        }
        private int _SentLibID;
        partial void OnSentLibIDChanging(int value);
        partial void OnSentLibIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                OnCategoryIDChanging(value);
                ReportPropertyChanging("CategoryID");
                _CategoryID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CategoryID");
                OnCategoryIDChanged();
            }
        }
        private Nullable<int> _CategoryID;
        partial void OnCategoryIDChanging(Nullable<int> value);
        partial void OnCategoryIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> ArticleTypeID
        {
            get
            {
                return _ArticleTypeID;
            }
            set
            {
                OnArticleTypeIDChanging(value);
                ReportPropertyChanging("ArticleTypeID");
                _ArticleTypeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ArticleTypeID");
                OnArticleTypeIDChanged();
            }
        }
        private Nullable<int> _ArticleTypeID;
        partial void OnArticleTypeIDChanging(Nullable<int> value);
        partial void OnArticleTypeIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> ThemeId
        {
            get
            {
                return _ThemeId;
            }
            set
            {
                OnThemeIdChanging(value);
                ReportPropertyChanging("ThemeId");
                _ThemeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ThemeId");
                OnThemeIdChanged();
            }
        }
        private Nullable<int> _ThemeId;
        partial void OnThemeIdChanging(Nullable<int> value);
        partial void OnThemeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SrcSent
        {
            get
            {
                return _SrcSent;
            }
            set
            {
                OnSrcSentChanging(value);
                ReportPropertyChanging("SrcSent");
                _SrcSent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SrcSent");
                OnSrcSentChanged();
            }
        }
        private string _SrcSent;
        partial void OnSrcSentChanging(string value);
        partial void OnSrcSentChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Meaning
        {
            get
            {
                return _Meaning;
            }
            set
            {
                OnMeaningChanging(value);
                ReportPropertyChanging("Meaning");
                _Meaning = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Meaning");
                OnMeaningChanged();
            }
        }
        private string _Meaning;
        partial void OnMeaningChanging(string value);
        partial void OnMeaningChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Desc
        {
            get
            {
                return _Desc;
            }
            set
            {
                OnDescChanging(value);
                ReportPropertyChanging("Desc");
                _Desc = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Desc");
                OnDescChanged();
            }
        }
        private string _Desc;
        partial void OnDescChanging(string value);
        partial void OnDescChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> SentLen
        {
            get
            {
                return _SentLen;
            }
            set
            {
                OnSentLenChanging(value);
                ReportPropertyChanging("SentLen");
                _SentLen = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SentLen");
                OnSentLenChanged();
            }
        }
        private Nullable<int> _SentLen;
        partial void OnSentLenChanging(Nullable<int> value);
        partial void OnSentLenChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> Frequency
        {
            get
            {
                return _Frequency;
            }
            set
            {
                OnFrequencyChanging(value);
                ReportPropertyChanging("Frequency");
                _Frequency = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Frequency");
                OnFrequencyChanged();
            }
        }
        private Nullable<int> _Frequency;
        partial void OnFrequencyChanging(Nullable<int> value);
        partial void OnFrequencyChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> RecTime
        {
            get
            {
                return _RecTime;
            }
            set
            {
                OnRecTimeChanging(value);
                ReportPropertyChanging("RecTime");
                _RecTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RecTime");
                OnRecTimeChanged();
            }
        }
        private Nullable<System.DateTime> _RecTime;
        partial void OnRecTimeChanging(Nullable<System.DateTime> value);
        partial void OnRecTimeChanged();
    }
}
