#pragma warning disable 1591

using System;

namespace WriteSysEntity.DB
{
    /// <summary>
    /// 无元数据文档可用。
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="SentLibIndex")]
    [global::System.Serializable()]
    public partial class SentLibIndex : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// 创建新的 SentLibIndex 对象。
        /// </summary>
        /// <param name="sentLibIndexId">SentLibIndexId 属性初始值。</param>
        public static SentLibIndex CreateSentLibIndex(int sentLibIndexId)
        {
            SentLibIndex sentLibIndex = new SentLibIndex();
            sentLibIndex.SentLibIndexId = sentLibIndexId;
            return sentLibIndex;
        }
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SentLibIndexId
        {
            get
            {
                return _SentLibIndexId;
            }
            set
            {
                if (_SentLibIndexId != value)
                {
                    OnSentLibIndexIdChanging(value);
                    ReportPropertyChanging("SentLibIndexId");
                    _SentLibIndexId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SentLibIndexId");
                    OnSentLibIndexIdChanged();
                }
            }
        }
        private int _SentLibIndexId;
        partial void OnSentLibIndexIdChanging(int value);
        partial void OnSentLibIndexIdChanged();
    
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> SentLibId
        {
            get
            {
                return _SentLibId;
            }
            set
            {
                OnSentLibIdChanging(value);
                ReportPropertyChanging("SentLibId");
                _SentLibId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SentLibId");
                OnSentLibIdChanged();
            }
        }
        private Nullable<int> _SentLibId;
        partial void OnSentLibIdChanging(Nullable<int> value);
        partial void OnSentLibIdChanged();
    
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WordName
        {
            get
            {
                return _WordName;
            }
            set
            {
                OnWordNameChanging(value);
                ReportPropertyChanging("WordName");
                _WordName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WordName");
                OnWordNameChanged();
            }
        }
        private string _WordName;
        partial void OnWordNameChanging(string value);
        partial void OnWordNameChanged();
    
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> OrderNumber
        {
            get
            {
                return _OrderNumber;
            }
            set
            {
                OnOrderNumberChanging(value);
                ReportPropertyChanging("OrderNumber");
                _OrderNumber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OrderNumber");
                OnOrderNumberChanged();
            }
        }
        private Nullable<int> _OrderNumber;
        partial void OnOrderNumberChanging(Nullable<int> value);
        partial void OnOrderNumberChanged();
    
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> SentLength
        {
            get
            {
                return _SentLength;
            }
            set
            {
                OnSentLengthChanging(value);
                ReportPropertyChanging("SentLength");
                _SentLength = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SentLength");
                OnSentLengthChanged();
            }
        }
        private Nullable<int> _SentLength;
        partial void OnSentLengthChanging(Nullable<int> value);
        partial void OnSentLengthChanged();
    
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> byInt
        {
            get
            {
                return _byInt;
            }
            set
            {
                OnbyIntChanging(value);
                ReportPropertyChanging("byInt");
                _byInt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("byInt");
                OnbyIntChanged();
            }
        }
        private Nullable<int> _byInt;
        partial void OnbyIntChanging(Nullable<int> value);
        partial void OnbyIntChanged();
    
        /// <summary>
        /// 无元数据文档可用。
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<System.DateTime> NowDate
        {
            get
            {
                return _NowDate;
            }
            set
            {
                OnNowDateChanging(value);
                ReportPropertyChanging("NowDate");
                _NowDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NowDate");
                OnNowDateChanged();
            }
        }
        private Nullable<System.DateTime> _NowDate;
        partial void OnNowDateChanging(Nullable<System.DateTime> value);
        partial void OnNowDateChanged();
    }
}
