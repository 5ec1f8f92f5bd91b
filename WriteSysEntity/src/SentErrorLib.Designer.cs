#pragma warning disable 1591

namespace WriteSysEntity.DB
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="SentErrorLib")]
    [global::System.Serializable()]
    public partial class SentErrorLib : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new SentErrorLib object.
        /// </summary>
        /// <param name="sentErrorId">Initial value of the SentErrorId property.</param>
        public static SentErrorLib CreateSentErrorLib(int sentErrorId)
        {
            SentErrorLib sentErrorLib = new SentErrorLib();
            sentErrorLib.SentErrorId = sentErrorId;
            return sentErrorLib;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SentErrorId
        {
            get
            {
                return _SentErrorId;
            }
            set
            {
                if (_SentErrorId != value)
                {
                    OnSentErrorIdChanging(value);
                    ReportPropertyChanging("SentErrorId");
                    _SentErrorId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SentErrorId");
                    OnSentErrorIdChanged();
                }
            }
        }
        private int _SentErrorId;
        partial void OnSentErrorIdChanging(int value);
        partial void OnSentErrorIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WordKey
        {
            get
            {
                return _WordKey;
            }
            set
            {
                OnWordKeyChanging(value);
                ReportPropertyChanging("WordKey");
                _WordKey = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WordKey");
                OnWordKeyChanged();
            }
        }
        private string _WordKey;
        partial void OnWordKeyChanging(string value);
        partial void OnWordKeyChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SentMeaning
        {
            get
            {
                return _SentMeaning;
            }
            set
            {
                OnSentMeaningChanging(value);
                ReportPropertyChanging("SentMeaning");
                _SentMeaning = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SentMeaning");
                OnSentMeaningChanged();
            }
        }
        private string _SentMeaning;
        partial void OnSentMeaningChanging(string value);
        partial void OnSentMeaningChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SentRightContent
        {
            get
            {
                return _SentRightContent;
            }
            set
            {
                OnSentRightContentChanging(value);
                ReportPropertyChanging("SentRightContent");
                _SentRightContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SentRightContent");
                OnSentRightContentChanged();
            }
        }
        private string _SentRightContent;
        partial void OnSentRightContentChanging(string value);
        partial void OnSentRightContentChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SentErrorContent
        {
            get
            {
                return _SentErrorContent;
            }
            set
            {
                OnSentErrorContentChanging(value);
                ReportPropertyChanging("SentErrorContent");
                _SentErrorContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SentErrorContent");
                OnSentErrorContentChanged();
            }
        }
        private string _SentErrorContent;
        partial void OnSentErrorContentChanging(string value);
        partial void OnSentErrorContentChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SentErrorAnalysis
        {
            get
            {
                return _SentErrorAnalysis;
            }
            set
            {
                OnSentErrorAnalysisChanging(value);
                ReportPropertyChanging("SentErrorAnalysis");
                _SentErrorAnalysis = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SentErrorAnalysis");
                OnSentErrorAnalysisChanged();
            }
        }
        private string _SentErrorAnalysis;
        partial void OnSentErrorAnalysisChanging(string value);
        partial void OnSentErrorAnalysisChanged();
    }
}
