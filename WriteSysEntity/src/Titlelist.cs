/*
 * Defines an Entity Framework entity mapped to the Titlelist type of the WriteSysUnDBModel model.
 * Its key is the long title_id, and kind_id, title and title_content are required; the remaining
 * columns hold optional counts, images, files, times, state, type and owner ids. Each scalar
 * setter brackets its write with ReportPropertyChanging and ReportPropertyChanged so an attached
 * ObjectContext can track it, and passes the value through StructuralObject.SetValidValue, which
 * enforces the nullability flag on strings. Related rows are reached through the relationship
 * manager. One kind and one Role are held as single references with EntityReference wrappers, and
 * FavoriteDetail, replylist and UpFile are held as entity collections.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WriteSysEntity.DB
{
    ///<summary>
    /// 没有元数据文档可用。
    ///</summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Titlelist")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Titlelist : EntityObject
    {
        #region 工厂方法
    
        ///<summary>
        /// 创建新 Titlelist 对象。
        ///</summary>
        ///<param name="title_id">title_id 属性的初始值。</param>
        ///<param name="kind_id">kind_id 属性的初始值。</param>
        ///<param name="title">title 属性的初始值。</param>
        ///<param name="title_content">title_content 属性的初始值。</param>
        public static Titlelist CreateTitlelist(global::System.Int64 title_id, global::System.Int64 kind_id, global::System.String title, global::System.String title_content)
        {
            // The four required values are assigned through their setters, so passing a null title
            // or title_content throws a ConstraintException here. The nullable columns start as
            // null and no related entities are attached.
            Titlelist titlelist = new Titlelist();
            // A new object already holds 0, so CreateTitlelist(0, ...) skips the key setter's
            // notifications but ends with the same key.
            titlelist.title_id = title_id;
            titlelist.kind_id = kind_id;
            titlelist.title = title;
            titlelist.title_content = title_content;
            return titlelist;
        }

        #endregion
        #region 基元属性
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 title_id
        {
            get
            {
                return _title_id;
            }
            set
            {
                // Assigning the current key is filtered out; for example, setting 42 on an entity
                // whose key is already 42 does nothing. A different value on an entity tracked by
                // a context is refused, because the key is part of its EntityKey.
                if (_title_id != value)
                {
                    ReportPropertyChanging("title_id");
                    _title_id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("title_id");
                }
            }
        }
        private global::System.Int64 _title_id;
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 kind_id
        {
            get
            {
                return _kind_id;
            }
            set
            {
                // This required column has no equality check, so every assignment is reported as a
                // change even when the value is the same.
                ReportPropertyChanging("kind_id");
                _kind_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("kind_id");
            }
        }
        private global::System.Int64 _kind_id;
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String title
        {
            get
            {
                return _title;
            }
            set
            {
                ReportPropertyChanging("title");
                // The false flag makes null invalid. SetValidValue then throws a
                // ConstraintException, so the field keeps its old value and no Changed notice is
                // raised, although the Changing notice has already been sent.
                _title = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("title");
            }
        }
        private global::System.String _title;
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String title_content
        {
            get
            {
                return _title_content;
            }
            set
            {
                ReportPropertyChanging("title_content");
                // The same non-null rule as title applies: an empty string passes and only null is
                // rejected.
                _title_content = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("title_content");
            }
        }
        private global::System.String _title_content;
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> click_count
        {
            get
            {
                return _click_count;
            }
            set
            {
                ReportPropertyChanging("click_count");
                // Null and any long value are accepted. No range or sign check is made, so a
                // negative count is stored as given.
                _click_count = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("click_count");
            }
        }
        private global::System.Nullable<global::System.Int64> _click_count;
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String title_image
        {
            get
            {
                return _title_image;
            }
            set
            {
                ReportPropertyChanging("title_image");
                // The true flag lets null through, and non-null text is stored as given with no
                // length or format check.
                _title_image = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("title_image");
            }
        }
        private global::System.String _title_image;
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> title_uptime
        {
            get
            {
                return _title_uptime;
            }
            set
            {
                ReportPropertyChanging("title_uptime");
                // A null value clears the time, and a non-null DateTime is stored as given.
                _title_uptime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("title_uptime");
            }
        }
        private global::System.Nullable<global::System.DateTime> _title_uptime;
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String title_upfile
        {
            get
            {
                return _title_upfile;
            }
            set
            {
                ReportPropertyChanging("title_upfile");
                _title_upfile = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("title_upfile");
            }
        }
        private global::System.String _title_upfile;
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String reply_endtime
        {
            get
            {
                return _reply_endtime;
            }
            set
            {
                ReportPropertyChanging("reply_endtime");
                // This column is a string, not a date, so any text is stored without being parsed.
                _reply_endtime = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("reply_endtime");
            }
        }
        private global::System.String _reply_endtime;
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> reply_count
        {
            get
            {
                return _reply_count;
            }
            set
            {
                ReportPropertyChanging("reply_count");
                // This count is a nullable long, and nothing in the setter keeps it in step with
                // the number of items in replylist.
                _reply_count = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("reply_count");
            }
        }
        private global::System.Nullable<global::System.Int64> _reply_count;
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String title_state
        {
            get
            {
                return _title_state;
            }
            set
            {
                ReportPropertyChanging("title_state");
                // This is nullable free text, and the setter places no restriction on which values
                // are allowed.
                _title_state = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("title_state");
            }
        }
        private global::System.String _title_state;
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String title_type
        {
            get
            {
                return _title_type;
            }
            set
            {
                ReportPropertyChanging("title_type");
                // Like title_state, this is nullable text that is not checked against any fixed
                // set of values.
                _title_type = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("title_type");
            }
        }
        private global::System.String _title_type;
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String titile_Picture
        {
            get
            {
                return _titile_Picture;
            }
            set
            {
                ReportPropertyChanging("titile_Picture");
                // The member name passed to both Report calls must match this property's name
                // exactly as it is spelled, or the change tracker rejects the call.
                _titile_Picture = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("titile_Picture");
            }
        }
        private global::System.String _titile_Picture;
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String accessories
        {
            get
            {
                return _accessories;
            }
            set
            {
                ReportPropertyChanging("accessories");
                // This is nullable text stored as given, with no format check.
                _accessories = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("accessories");
            }
        }
        private global::System.String _accessories;
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> RoleId
        {
            get
            {
                return _RoleId;
            }
            set
            {
                ReportPropertyChanging("RoleId");
                // Null is allowed. The setter does not look up or check a matching Role, so this
                // id and the Role reference are not compared here.
                _RoleId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RoleId");
            }
        }
        private global::System.Nullable<global::System.Int32> _RoleId;
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> SysUserId
        {
            get
            {
                return _SysUserId;
            }
            set
            {
                ReportPropertyChanging("SysUserId");
                // Null is allowed. No navigation property in this class points at a user, so only
                // this id is held.
                _SysUserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SysUserId");
            }
        }
        private global::System.Nullable<global::System.Int32> _SysUserId;

        #endregion

        #region 导航属性
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_FAVORITEDETA_TITLELIST", "FavoriteDetail")]
        public EntityCollection<WriteSysEntity.DB.FavoriteDetail> FavoriteDetail
        {
            get
            {
                // Returns the collection of FavoriteDetail entities on the many side of
                // FK_FAVORITEDETA_TITLELIST. Adding or removing items changes the relationship
                // rather than replacing the collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WriteSysEntity.DB.FavoriteDetail>("WriteSysUnDBModel.FK_FAVORITEDETA_TITLELIST", "FavoriteDetail");
            }
            set
            {
                // Assigning null does nothing. A non-null collection is attached through
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WriteSysEntity.DB.FavoriteDetail>("WriteSysUnDBModel.FK_FAVORITEDETA_TITLELIST", "FavoriteDetail", value);
                }
            }
        }
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_Title_kind", "kind")]
        public WriteSysEntity.DB.kind kind
        {
            get
            {
                // Returns the kind at the other end of FK_Title_kind, or null when none is linked
                // or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.kind>("WriteSysUnDBModel.FK_Title_kind", "kind").Value;
            }
            // Assigning a kind relinks this title to it, and assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.kind>("WriteSysUnDBModel.FK_Title_kind", "kind").Value = value;
            }
        }
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<WriteSysEntity.DB.kind> kindReference
        {
            get
            {
                // Returns the wrapper for the same FK_Title_kind end that kind reads. It carries
                // DataMember, while kind is excluded from XML and SOAP serialization and has no
                // DataMember.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.kind>("WriteSysUnDBModel.FK_Title_kind", "kind");
            }
            set
            {
                // A null wrapper is ignored; a non-null one is attached through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WriteSysEntity.DB.kind>("WriteSysUnDBModel.FK_Title_kind", "kind", value);
                }
            }
        }
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_replylist_Titlelist", "replylist")]
        public EntityCollection<WriteSysEntity.DB.replylist> replylist
        {
            get
            {
                // Returns the replylist entities linked through FK_replylist_Titlelist; changes to
                // this collection change the relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WriteSysEntity.DB.replylist>("WriteSysUnDBModel.FK_replylist_Titlelist", "replylist");
            }
            set
            {
                // Assigning null does nothing; only a non-null collection is attached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WriteSysEntity.DB.replylist>("WriteSysUnDBModel.FK_replylist_Titlelist", "replylist", value);
                }
            }
        }
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_Titlelist_Role", "Role")]
        public WriteSysEntity.DB.Role Role
        {
            get
            {
                // Returns the Role at the other end of FK_Titlelist_Role, or null when none is
                // linked or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.Role>("WriteSysUnDBModel.FK_Titlelist_Role", "Role").Value;
            }
            // Assigning a Role relinks this title to it, and assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.Role>("WriteSysUnDBModel.FK_Titlelist_Role", "Role").Value = value;
            }
        }
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<WriteSysEntity.DB.Role> RoleReference
        {
            get
            {
                // Returns the wrapper for the same FK_Titlelist_Role end that Role reads, giving
                // access to Load, IsLoaded and EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.Role>("WriteSysUnDBModel.FK_Titlelist_Role", "Role");
            }
            set
            {
                // A null wrapper is ignored; a non-null one is attached through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WriteSysEntity.DB.Role>("WriteSysUnDBModel.FK_Titlelist_Role", "Role", value);
                }
            }
        }
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_UPFILE_TITLELIST", "UpFile")]
        public EntityCollection<WriteSysEntity.DB.UpFile> UpFile
        {
            get
            {
                // Returns the UpFile entities linked through FK_UPFILE_TITLELIST. This collection
                // is kept apart from the title_upfile string column.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WriteSysEntity.DB.UpFile>("WriteSysUnDBModel.FK_UPFILE_TITLELIST", "UpFile");
            }
            set
            {
                // Assigning null does nothing, and only a non-null collection is attached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WriteSysEntity.DB.UpFile>("WriteSysUnDBModel.FK_UPFILE_TITLELIST", "UpFile", value);
                }
            }
        }

        #endregion
    }
}
