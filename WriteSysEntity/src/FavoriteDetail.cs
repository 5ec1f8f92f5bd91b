/*
 * Maps the FavoriteDetail entity of WriteSysUnDBModel onto an EntityObject with a long key, a
 * required long title_id and TimeDate, and optional fold, RoleId and SysUserId. It has two
 * relationship ends: Titlelist through FK_FAVORITEDETA_TITLELIST and Role through
 * FK_FavoriteDetail_Role. Each end is reached both as the related entity and as its
 * EntityReference, and both forms share the RelationshipManager entry named by the same
 * association and role strings. Scalar setters report each change to the tracker around the field
 * write.
 */
#pragma warning disable 1591

namespace WriteSysEntity.DB
{
    #region 实体
    
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="FavoriteDetail")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class FavoriteDetail : global::System.Data.Objects.DataClasses.EntityObject
    {
        
        #region Factory Method
    
        /// <summary>
        /// Sets id, title_id and TimeDate only. The fold, RoleId and SysUserId members start null,
        /// and the Titlelist and Role ends start empty, so a caller assigns them separately.
        /// </summary>
        public static FavoriteDetail CreateFavoriteDetail(long id, long title_id, global::System.DateTime timeDate)
        {
            FavoriteDetail favoriteDetail = new FavoriteDetail();
            favoriteDetail.id = id;
            favoriteDetail.title_id = title_id;
            favoriteDetail.TimeDate = timeDate;
            return favoriteDetail;
        }

        #endregion

        #region 简单属性
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public long id
        {
            get
            {
                return _id;
            }
            set
            {
                // A long key with an equality check. CreateFavoriteDetail(0, …) therefore raises
                // no key notification, since the field already holds 0.
                if (_id != value)
                {
                    this.ReportPropertyChanging("id");
                    _id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("id");
                }
            }
        }
        private long _id;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public long title_id
        {
            get
            {
                return _title_id;
            }
            set
            {
                this.ReportPropertyChanging("title_id");
                // No equality check here, so assigning the number title_id already holds still
                // raises both notifications. Any long, including 0 or a negative one, is accepted.
                _title_id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("title_id");
            }
        }
        private long _title_id;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime TimeDate
        {
            get
            {
                return _TimeDate;
            }
            // DateTime cannot be null and holds DateTime.MinValue until set; the factory supplies
            // it so a new detail does not keep that default.
            set
            {
                this.ReportPropertyChanging("TimeDate");
                _TimeDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TimeDate");
            }
        }
        private global::System.DateTime _TimeDate;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string fold
        {
            get
            {
                return _fold;
            }
            set
            {
                this.ReportPropertyChanging("fold");
                // Passing true lets fold be null on this entity, so a detail may be saved with no
                // fold value. A null is stored rather than rejected.
                _fold = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("fold");
            }
        }
        private string _fold;
    
        /// <summary>
        /// Optional int where null means no role id is recorded. Its setter runs independently of
        /// the Role navigation property below.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> RoleId
        {
            get
            {
                return _RoleId;
            }
            set
            {
                this.ReportPropertyChanging("RoleId");
                _RoleId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RoleId");
            }
        }
        private global::System.Nullable<int> _RoleId;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> SysUserId
        {
            get
            {
                return _SysUserId;
            }
            set
            {
                this.ReportPropertyChanging("SysUserId");
                _SysUserId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SysUserId");
            }
        }
        private global::System.Nullable<int> _SysUserId;

        #endregion
    
        #region 双向导航属性

        /// <summary>
        /// Kept out of XML and SOAP serialization by the two Ignore attributes. DataContract copies
        /// carry this end only through TitlelistReference, which has the DataMember attribute.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_FAVORITEDETA_TITLELIST", "Titlelist")]
        public global::WriteSysEntity.DB.Titlelist Titlelist
        {
            get
            {
                // Returns the Titlelist at this end, or null when none is attached or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::WriteSysEntity.DB.Titlelist>("WriteSysUnDBModel.FK_FAVORITEDETA_TITLELIST", "Titlelist").Value;
            }
            // Writing Value replaces the related Titlelist; writing null clears this end.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::WriteSysEntity.DB.Titlelist>("WriteSysUnDBModel.FK_FAVORITEDETA_TITLELIST", "Titlelist").Value = value;
            }
        }
        
        /// <summary>
        /// Hands back the EntityReference itself. A caller can call its Load method to fetch the
        /// related row or read its EntityKey to see which row it names.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::WriteSysEntity.DB.Titlelist> TitlelistReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::WriteSysEntity.DB.Titlelist>("WriteSysUnDBModel.FK_FAVORITEDETA_TITLELIST", "Titlelist");
            }
            set
            {
                // A null is ignored, so an empty incoming reference leaves the existing one
                // untouched. Otherwise the reference is initialized into this object's
                // relationship manager.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::WriteSysEntity.DB.Titlelist>("WriteSysUnDBModel.FK_FAVORITEDETA_TITLELIST", "Titlelist", value);
                }
            }
        }
    
        /// <summary>
        /// The Role end follows the same pattern under association FK_FavoriteDetail_Role. Role and
        /// RoleReference must keep the same association and role strings, or they would address
        /// different relationship ends.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_FavoriteDetail_Role", "Role")]
        public global::WriteSysEntity.DB.Role Role
        {
            get
            {
                // Null when no Role is attached or loaded at this end.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::WriteSysEntity.DB.Role>("WriteSysUnDBModel.FK_FavoriteDetail_Role", "Role").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::WriteSysEntity.DB.Role>("WriteSysUnDBModel.FK_FavoriteDetail_Role", "Role").Value = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::WriteSysEntity.DB.Role> RoleReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::WriteSysEntity.DB.Role>("WriteSysUnDBModel.FK_FavoriteDetail_Role", "Role");
            }
            set
            {
                // Same null rule as TitlelistReference: only a non-null reference is passed to
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::WriteSysEntity.DB.Role>("WriteSysUnDBModel.FK_FavoriteDetail_Role", "Role", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
    
    
}
