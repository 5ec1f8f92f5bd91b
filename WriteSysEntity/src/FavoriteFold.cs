/*
 * Maps the FavoriteFold entity of WriteSysUnDBModel onto an EntityObject with a long key, a
 * required fold string and CreatTime, optional RoleId and SysUserId, and one Role end through
 * FK_FavoriteFold_Role. Setters report each change to the tracker around the field write. Role and
 * RoleReference read and write the same RelationshipManager reference.
 */
#pragma warning disable 1591

namespace WriteSysEntity.DB
{
    #region 实体
    
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="FavoriteFold")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class FavoriteFold : global::System.Data.Objects.DataClasses.EntityObject
    {
        
        #region Factory Method
    
        /// <summary>
        /// Fills the key, fold and CreatTime. Because fold's setter rejects null,
        /// CreateFavoriteFold(1, null, DateTime.Now) throws a ConstraintException before returning.
        /// </summary>
        public static FavoriteFold CreateFavoriteFold(long id, string fold, global::System.DateTime creatTime)
        {
            FavoriteFold favoriteFold = new FavoriteFold();
            favoriteFold.id = id;
            favoriteFold.fold = fold;
            favoriteFold.CreatTime = creatTime;
            return favoriteFold;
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
                // The key setter skips writes of an unchanged value, so no change events fire for
                // them.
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
        public string fold
        {
            get
            {
                return _fold;
            }
            set
            {
                this.ReportPropertyChanging("fold");
                // The false flag makes fold required here, unlike the fold member of
                // FavoriteDetail, which accepts null. An empty string still passes, since only
                // null is checked.
                _fold = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("fold");
            }
        }
        private string _fold;
    
        /// <summary>
        /// A value type that holds DateTime.MinValue until assigned; the factory requires creatTime
        /// so a new fold gets a real value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime CreatTime
        {
            get
            {
                return _CreatTime;
            }
            set
            {
                this.ReportPropertyChanging("CreatTime");
                _CreatTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatTime");
            }
        }
        private global::System.DateTime _CreatTime;
    
        /// <summary>
        /// Optional int; null means no role id is recorded. Its setter raises both notifications on
        /// every assignment.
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
    
        /// <summary>
        /// Optional int with the same pass-through handling, so any int or null is stored as given.
        /// </summary>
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
        /// Excluded from XML and SOAP serialization. The relationship travels in DataContract form
        /// only through RoleReference.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_FavoriteFold_Role", "Role")]
        public global::WriteSysEntity.DB.Role Role
        {
            get
            {
                // Returns the Role attached at this end, or null when none is attached or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::WriteSysEntity.DB.Role>("WriteSysUnDBModel.FK_FavoriteFold_Role", "Role").Value;
            }
            // Assigning writes Value on the shared reference; null clears the Role end.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::WriteSysEntity.DB.Role>("WriteSysUnDBModel.FK_FavoriteFold_Role", "Role").Value = value;
            }
        }
        
        /// <summary>
        /// Exposes the live EntityReference, with Load and EntityKey, for callers that need more
        /// than the Role entity; it is hidden from property grids.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::WriteSysEntity.DB.Role> RoleReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::WriteSysEntity.DB.Role>("WriteSysUnDBModel.FK_FavoriteFold_Role", "Role");
            }
            set
            {
                // A null assignment is dropped, leaving the current reference as it was. A
                // non-null one is attached through InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::WriteSysEntity.DB.Role>("WriteSysUnDBModel.FK_FavoriteFold_Role", "Role", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
    
    
}
