/*
 * Defines an Entity Framework entity for the "kind" type of the WriteSysUnDBModel model, with a
 * long key, a required block_id and kind_name, and several optional text, count and date columns.
 * Every scalar setter runs the same change-tracking sequence: a partial hook,
 * ReportPropertyChanging, SetValidValue, ReportPropertyChanged, and a closing hook. Relationships
 * are reached through the inherited RelationshipManager. FK_kind_block links each kind to one
 * block, and FK_Title_kind links it to many Titlelist entities. The block link is exposed both as
 * the related object and as its EntityReference, and only the reference carries a DataMember
 * attribute.
 */
using System;
using System.Data.Objects.DataClasses;
using System.ComponentModel;
using System.Data.Objects;
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace WriteSysEntity.DB
{
    #region 实体

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="kind")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class kind : EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 kind 对象。
        /// </summary>
        /// <param name="kind_id">kind_id 属性的初始值。</param>
        /// <param name="block_id">block_id 属性的初始值。</param>
        /// <param name="kind_name">kind_name 属性的初始值。</param>
        public static kind Createkind(global::System.Int64 kind_id, global::System.Int32 block_id, global::System.String kind_name)
        {
            // The factory fills exactly the three properties declared IsNullable=false and leaves
            // the rest null. For example, Createkind(5, 2, "x") yields kind_id 5, block_id 2 and
            // kind_name "x", with every nullable column still null. Passing a null kind_name fails
            // in its setter, because that property rejects null.
            kind kind = new kind();
            kind.kind_id = kind_id;
            kind.block_id = block_id;
            kind.kind_name = kind_name;
            return kind;
        }

        #endregion
        #region 标量属性

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 kind_id
        {
            get
            {
                return _kind_id;
            }
            set
            {
                // Only the key setter skips reassignment of an equal value. Every other setter in
                // this class reports a change even when the value does not differ.
                if (_kind_id != value)
                {
                    // The hooks for this key are named OnkindChanging and OnkindChanged rather
                    // than following the property name. Any partial implementation must match
                    // these names exactly, or it will not be called.
                    OnkindChanging(value);
                    ReportPropertyChanging("kind_id");
                    _kind_id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("kind_id");
                    OnkindChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the key. It is written only through the setter above, so every change
        /// passes through the notification sequence.
        /// </summary>
        private global::System.Int64 _kind_id;
        partial void OnkindChanging(global::System.Int64 value);
        partial void OnkindChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 block_id
        {
            get
            {
                return _block_id;
            }
            set
            {
                // block_id is a plain integer column. This setter does not touch the block
                // navigation property below, which is resolved separately through the
                // FK_kind_block relationship.
                Onblock_idChanging(value);
                ReportPropertyChanging("block_id");
                _block_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("block_id");
                Onblock_idChanged();
            }
        }
        private global::System.Int32 _block_id;
        partial void Onblock_idChanging(global::System.Int32 value);
        partial void Onblock_idChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String kind_name
        {
            get
            {
                return _kind_name;
            }
            set
            {
                Onkind_nameChanging(value);
                ReportPropertyChanging("kind_name");
                // Passing false makes SetValidValue reject null, so assigning null to kind_name
                // throws instead of storing it. Empty strings are not rejected by this check.
                _kind_name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("kind_name");
                Onkind_nameChanged();
            }
        }
        private global::System.String _kind_name;
        partial void Onkind_nameChanging(global::System.String value);
        partial void Onkind_nameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String kind_image
        {
            get
            {
                return _kind_image;
            }
            set
            {
                Onkind_imageChanging(value);
                ReportPropertyChanging("kind_image");
                // The nullable string columns (kind_image, kind_describe, kind_Visible) pass true,
                // so null is stored as-is.
                _kind_image = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("kind_image");
                Onkind_imageChanged();
            }
        }
        private global::System.String _kind_image;
        partial void Onkind_imageChanging(global::System.String value);
        partial void Onkind_imageChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String kind_describe
        {
            get
            {
                return _kind_describe;
            }
            set
            {
                Onkind_describeChanging(value);
                ReportPropertyChanging("kind_describe");
                _kind_describe = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("kind_describe");
                Onkind_describeChanged();
            }
        }
        private global::System.String _kind_describe;
        partial void Onkind_describeChanging(global::System.String value);
        partial void Onkind_describeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> TitleCount
        {
            get
            {
                return _TitleCount;
            }
            set
            {
                OnTitleCountChanging(value);
                ReportPropertyChanging("TitleCount");
                // For Nullable<long>, SetValidValue accepts null. Whether a value is absent is
                // therefore expressed by HasValue, not by zero.
                _TitleCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TitleCount");
                OnTitleCountChanged();
            }
        }
        private Nullable<global::System.Int64> _TitleCount;
        partial void OnTitleCountChanging(Nullable<global::System.Int64> value);
        partial void OnTitleCountChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> mannage_id
        {
            get
            {
                return _mannage_id;
            }
            set
            {
                Onmannage_idChanging(value);
                ReportPropertyChanging("mannage_id");
                _mannage_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("mannage_id");
                Onmannage_idChanged();
            }
        }
        private Nullable<global::System.Int64> _mannage_id;
        partial void Onmannage_idChanging(Nullable<global::System.Int64> value);
        partial void Onmannage_idChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String kind_Visible
        {
            get
            {
                return _kind_Visible;
            }
            set
            {
                Onkind_VisibleChanging(value);
                ReportPropertyChanging("kind_Visible");
                _kind_Visible = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("kind_Visible");
                Onkind_VisibleChanged();
            }
        }
        private global::System.String _kind_Visible;
        partial void Onkind_VisibleChanging(global::System.String value);
        partial void Onkind_VisibleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DayTitleCount
        {
            get
            {
                return _DayTitleCount;
            }
            set
            {
                OnDayTitleCountChanging(value);
                ReportPropertyChanging("DayTitleCount");
                _DayTitleCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DayTitleCount");
                OnDayTitleCountChanged();
            }
        }
        private Nullable<global::System.Int32> _DayTitleCount;
        partial void OnDayTitleCountChanging(Nullable<global::System.Int32> value);
        partial void OnDayTitleCountChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> End_TitleTime
        {
            get
            {
                return _End_TitleTime;
            }
            set
            {
                OnEnd_TitleTimeChanging(value);
                ReportPropertyChanging("End_TitleTime");
                // End_TitleTime follows the same nullable pattern. A null value stays null, and
                // any stored DateTime is passed through SetValidValue before being kept.
                _End_TitleTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("End_TitleTime");
                OnEnd_TitleTimeChanged();
            }
        }
        private Nullable<global::System.DateTime> _End_TitleTime;
        partial void OnEnd_TitleTimeChanging(Nullable<global::System.DateTime> value);
        partial void OnEnd_TitleTimeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> MaxDayTitleCount
        {
            get
            {
                return _MaxDayTitleCount;
            }
            set
            {
                OnMaxDayTitleCountChanging(value);
                ReportPropertyChanging("MaxDayTitleCount");
                _MaxDayTitleCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaxDayTitleCount");
                OnMaxDayTitleCountChanged();
            }
        }
        private Nullable<global::System.Int32> _MaxDayTitleCount;
        partial void OnMaxDayTitleCountChanging(Nullable<global::System.Int32> value);
        partial void OnMaxDayTitleCountChanged();

        #endregion
    
        #region 导航属性
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_kind_block", "block")]
        public block block
        {
            get
            {
                // Reads the related block through the FK_kind_block relationship's reference.
                // Value is null when no related block is attached or loaded in the reference.
                // Setting this property assigns the reference's Value, which changes the
                // relationship rather than block_id directly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<block>("WriteSysUnDBModel.FK_kind_block", "block").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<block>("WriteSysUnDBModel.FK_kind_block", "block").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<block> blockReference
        {
            get
            {
                // Returns the EntityReference itself, so callers can check IsLoaded or call Load
                // explicitly. Because this property carries DataMember while block does not,
                // data-contract serialization transfers the relationship through this reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<block>("WriteSysUnDBModel.FK_kind_block", "block");
            }
            set
            {
                // A null assignment is ignored, so deserializing without a reference leaves the
                // existing one in place. A non-null value is handed to InitializeRelatedReference
                // to attach it to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<block>("WriteSysUnDBModel.FK_kind_block", "block", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_Title_kind", "Titlelist")]
        public EntityCollection<Titlelist> Titlelist
        {
            get
            {
                // Returns the live collection of Titlelist entities tied to this kind through
                // FK_Title_kind. This property has no DataMember attribute, so data-contract
                // serialization of a kind omits its titles.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Titlelist>("WriteSysUnDBModel.FK_Title_kind", "Titlelist");
            }
            set
            {
                // As with blockReference, a null assignment is ignored, and a non-null collection
                // is attached through InitializeRelatedCollection instead of replacing the
                // getter's result.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Titlelist>("WriteSysUnDBModel.FK_Title_kind", "Titlelist", value);
                }
            }
        }

        #endregion
    }

    #endregion
}
