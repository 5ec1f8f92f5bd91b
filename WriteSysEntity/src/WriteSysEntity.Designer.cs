namespace WriteSysEntity.DB
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="dtproperties")]
    [global::System.Serializable()]
    public partial class dtproperties : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new dtproperties object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        /// <param name="property">Initial value of the property property.</param>
        /// <param name="version">Initial value of the version property.</param>
        public static dtproperties Createdtproperties(int id, global::System.String property, int version)
        {
            dtproperties dtproperties = new dtproperties();
            dtproperties.id = id;
            dtproperties.property = property;
            dtproperties.version = version;
            return dtproperties;
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id != value)
                {
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        private int _id;
        partial void OnidChanging(int value);
        partial void OnidChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> objectid
        {
            get
            {
                return _objectid;
            }
            set
            {
                OnobjectidChanging(value);
                ReportPropertyChanging("objectid");
                _objectid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("objectid");
                OnobjectidChanged();
            }
        }
        private global::System.Nullable<int> _objectid;
        partial void OnobjectidChanging(global::System.Nullable<int> value);
        partial void OnobjectidChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String property
        {
            get
            {
                return _property;
            }
            set
            {
                if (_property != value)
                {
                    OnpropertyChanging(value);
                    ReportPropertyChanging("property");
                    _property = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("property");
                    OnpropertyChanged();
                }
            }
        }
        private global::System.String _property;
        partial void OnpropertyChanging(global::System.String value);
        partial void OnpropertyChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String value
        {
            get
            {
                return _value;
            }
            set
            {
                OnvalueChanging(value);
                ReportPropertyChanging("value");
                _value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("value");
                OnvalueChanged();
            }
        }
        private global::System.String _value;
        partial void OnvalueChanging(global::System.String value);
        partial void OnvalueChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String uvalue
        {
            get
            {
                return _uvalue;
            }
            set
            {
                OnuvalueChanging(value);
                ReportPropertyChanging("uvalue");
                _uvalue = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("uvalue");
                OnuvalueChanged();
            }
        }
        private global::System.String _uvalue;
        partial void OnuvalueChanging(global::System.String value);
        partial void OnuvalueChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte[] lvalue
        {
            get
            {
                return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(_lvalue);
            }
            set
            {
                OnlvalueChanging(value);
                ReportPropertyChanging("lvalue");
                _lvalue = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("lvalue");
                OnlvalueChanged();
            }
        }
        private global::System.Byte[] _lvalue;
        partial void OnlvalueChanging(global::System.Byte[] value);
        partial void OnlvalueChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int version
        {
            get
            {
                return _version;
            }
            set
            {
                OnversionChanging(value);
                ReportPropertyChanging("version");
                _version = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("version");
                OnversionChanged();
            }
        }
        private int _version;
        partial void OnversionChanging(int value);
        partial void OnversionChanged();
    }
}

namespace WriteSysEntity.DB
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Endowed")]
    [global::System.Serializable()]
    public partial class Endowed : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new Endowed object.
        /// </summary>
        /// <param name="endowedId">Initial value of the EndowedId property.</param>
        public static Endowed CreateEndowed(int endowedId)
        {
            Endowed endowed = new Endowed();
            endowed.EndowedId = endowedId;
            return endowed;
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int EndowedId
        {
            get
            {
                return _EndowedId;
            }
            set
            {
                if (_EndowedId != value)
                {
                    OnEndowedIdChanging(value);
                    ReportPropertyChanging("EndowedId");
                    _EndowedId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EndowedId");
                    OnEndowedIdChanged();
                }
            }
        }
        private int _EndowedId;
        partial void OnEndowedIdChanging(int value);
        partial void OnEndowedIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String EndowedContent
        {
            get
            {
                return _EndowedContent;
            }
            set
            {
                OnEndowedContentChanging(value);
                ReportPropertyChanging("EndowedContent");
                _EndowedContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EndowedContent");
                OnEndowedContentChanged();
            }
        }
        private global::System.String _EndowedContent;
        partial void OnEndowedContentChanging(global::System.String value);
        partial void OnEndowedContentChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String EndowedContentMeaning
        {
            get
            {
                return _EndowedContentMeaning;
            }
            set
            {
                OnEndowedContentMeaningChanging(value);
                ReportPropertyChanging("EndowedContentMeaning");
                _EndowedContentMeaning = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EndowedContentMeaning");
                OnEndowedContentMeaningChanged();
            }
        }
        private global::System.String _EndowedContentMeaning;
        partial void OnEndowedContentMeaningChanging(global::System.String value);
        partial void OnEndowedContentMeaningChanged();
    }
}

namespace WriteSysEntity.DB
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="EntireMarkModel")]
    [global::System.Serializable()]
    public partial class EntireMarkModel : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new EntireMarkModel object.
        /// </summary>
        /// <param name="entireMarkModelId">Initial value of the EntireMarkModelId property.</param>
        public static EntireMarkModel CreateEntireMarkModel(int entireMarkModelId)
        {
            EntireMarkModel entireMarkModel = new EntireMarkModel();
            entireMarkModel.EntireMarkModelId = entireMarkModelId;
            return entireMarkModel;
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int EntireMarkModelId
        {
            get
            {
                return _EntireMarkModelId;
            }
            set
            {
                if (_EntireMarkModelId != value)
                {
                    OnEntireMarkModelIdChanging(value);
                    ReportPropertyChanging("EntireMarkModelId");
                    _EntireMarkModelId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EntireMarkModelId");
                    OnEntireMarkModelIdChanged();
                }
            }
        }
        private int _EntireMarkModelId;
        partial void OnEntireMarkModelIdChanging(int value);
        partial void OnEntireMarkModelIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String EntireMarkModelContent
        {
            get
            {
                return _EntireMarkModelContent;
            }
            set
            {
                OnEntireMarkModelContentChanging(value);
                ReportPropertyChanging("EntireMarkModelContent");
                _EntireMarkModelContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EntireMarkModelContent");
                OnEntireMarkModelContentChanged();
            }
        }
        private global::System.String _EntireMarkModelContent;
        partial void OnEntireMarkModelContentChanging(global::System.String value);
        partial void OnEntireMarkModelContentChanged();
    }
}
