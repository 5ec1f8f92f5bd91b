/*
 * Models a BlogReadInfo row as an Entity Framework EntityObject keyed by an Int64, with nullable
 * BlogId, BlogReadTime, RoleId and SysUserId values. It links to two entity types: Blog through
 * FK_BLOGREADINFO_BLOG and Role through FK_BlogReadInfo_Role. Each link is exposed both as an
 * entity property that XML and SOAP serialization skip and as an EntityReference that DataContract
 * serialization carries. All setters notify the change tracker around each write, and the key
 * setter does so only when the id actually changes.
 */
namespace WriteSysEntity.DB
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="BlogReadInfo")]
    public class BlogReadInfo : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new BlogReadInfo object.
        /// </summary>
        /// <param name="blogReadInfoId">Initial value of the BlogReadInfoId property.</param>
        public static BlogReadInfo CreateBlogReadInfo(global::System.Int64 blogReadInfoId)
        {
            // Builds a detached entity with only the key set; the caller assigns any other column
            // and adds the object to a context before it can be saved.
            BlogReadInfo blogReadInfo = new BlogReadInfo();
            blogReadInfo.BlogReadInfoId = blogReadInfoId;
            return blogReadInfo;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 BlogReadInfoId
        {
            get
            {
                return _BlogReadInfoId;
            }
            set
            {
                // Equal-value writes to the key skip notification, so assigning the current id on
                // a tracked entity does not trip Entity Framework's rule against changing key
                // members.
                if (_BlogReadInfoId != value)
                {
                    ReportPropertyChanging("BlogReadInfoId");
                    _BlogReadInfoId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BlogReadInfoId");
                }
            }
        }
        private global::System.Int64 _BlogReadInfoId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> BlogId
        {
            get
            {
                return _BlogId;
            }
            set
            {
                // BlogId is stored apart from the Blog navigation property below; this setter
                // changes only the scalar field and reports that change.
                ReportPropertyChanging("BlogId");
                _BlogId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BlogId");
            }
        }
        private Nullable<global::System.Int64> _BlogId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> BlogReadTime
        {
            get
            {
                return _BlogReadTime;
            }
            set
            {
                ReportPropertyChanging("BlogReadTime");
                // The nullable DateTime passes through SetValidValue unchanged; no time-zone
                // conversion or range check happens here.
                _BlogReadTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BlogReadTime");
            }
        }
        private Nullable<global::System.DateTime> _BlogReadTime;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> RoleId
        {
            get
            {
                return _RoleId;
            }
            set
            {
                ReportPropertyChanging("RoleId");
                _RoleId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RoleId");
            }
        }
        private Nullable<global::System.Int32> _RoleId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SysUserId
        {
            get
            {
                return _SysUserId;
            }
            set
            {
                ReportPropertyChanging("SysUserId");
                _SysUserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SysUserId");
            }
        }
        private Nullable<global::System.Int32> _SysUserId;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_BLOGREADINFO_BLOG", "Blog")]
        public Blog Blog
        {
            get
            {
                // Returns the Blog held by the FK_BLOGREADINFO_BLOG reference, or null when it
                // holds none; assigning replaces that relationship, and assigning null clears it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Blog>("WriteSysUnDBModel.FK_BLOGREADINFO_BLOG", "Blog").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Blog>("WriteSysUnDBModel.FK_BLOGREADINFO_BLOG", "Blog").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Blog> BlogReference
        {
            get
            {
                // Exposes the Blog reference object itself, giving callers Load, IsLoaded and
                // EntityKey; BrowsableAttribute(false) hides it from property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Blog>("WriteSysUnDBModel.FK_BLOGREADINFO_BLOG", "Blog");
            }
            set
            {
                // Null assignments are dropped; a non-null reference is attached to this entity
                // for FK_BLOGREADINFO_BLOG.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Blog>("WriteSysUnDBModel.FK_BLOGREADINFO_BLOG", "Blog", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_BlogReadInfo_Role", "Role")]
        [SoapIgnore]
        public Role Role
        {
            get
            {
                // This association is named FK_BlogReadInfo_Role, in different casing from the
                // Blog one; the string has to match the model's relationship name exactly, or the
                // lookup fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_BlogReadInfo_Role", "Role").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_BlogReadInfo_Role", "Role").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Role> RoleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_BlogReadInfo_Role", "Role");
            }
            set
            {
                // As with BlogReference, only a non-null value initializes the Role reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Role>("WriteSysUnDBModel.FK_BlogReadInfo_Role", "Role", value);
                }
            }
        }

        #endregion
    }
}
