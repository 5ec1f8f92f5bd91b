/*
 * Entity Framework object for a blog post row keyed by a long BlogId, carrying optional title,
 * content, creation date, link, tag and several nullable integer columns. Each scalar setter
 * brackets its store with ReportPropertyChanging and ReportPropertyChanged so an attached context
 * can mark the column modified. Two many-to-one links, to BlogCategory and to Role, are each
 * exposed twice: once as the related entity and once as the EntityReference that supports explicit
 * loading and serialization. Two one-to-many links reach BlogReadInfo and BlogReply collections.
 * All four links are resolved through the RelationshipManager by association and role name.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WriteSysEntity.DB
{
    [EdmEntityType(NamespaceName="WriteSysUnDBModel", Name="Blog")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Blog : EntityObject
    {
        /// <summary>
        /// Only the key is required, so every other column, including CreateDate, starts null.
        /// </summary>
        public static Blog CreateBlog(long blogId)
        {
            Blog blog = new Blog();
            blog.BlogId = blogId;
            return blog;
        }
        private long _BlogId;
        /// <summary>
        /// EntityKeyProperty=true makes BlogId the sole key member, so a Blog is identified within
        /// its context by this long value alone.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public long BlogId
        {
            get
            {
                return this._BlogId;
            }
            set
            {
                // Comparing before reporting makes writing the same BlogId a no-op, while a
                // different value is reported to the tracker, which may reject key edits on
                // entities it already tracks.
                if (this._BlogId != value)
                {
                    this.ReportPropertyChanging("BlogId");
                    this._BlogId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("BlogId");
                }
            }
        }
        private Nullable<int> _BlogCategoryId;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> BlogCategoryId
        {
            get
            {
                return this._BlogCategoryId;
            }
            set
            {
                this.ReportPropertyChanging("BlogCategoryId");
                // SetValidValue on a Nullable<int> passes the value through unchanged, so null is
                // stored and later saved as a database null.
                this._BlogCategoryId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BlogCategoryId");
            }
        }
        private string _BlogTitle;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string BlogTitle
        {
            get
            {
                return this._BlogTitle;
            }
            set
            {
                this.ReportPropertyChanging("BlogTitle");
                // SetValidValue with true lets a null title through; the content, link and tag
                // setters make the same call.
                this._BlogTitle = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("BlogTitle");
            }
        }
        private string _BlogContent;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string BlogContent
        {
            get
            {
                return this._BlogContent;
            }
            set
            {
                this.ReportPropertyChanging("BlogContent");
                this._BlogContent = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("BlogContent");
            }
        }
        private Nullable<global::System.DateTime> _CreateDate;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> CreateDate
        {
            get
            {
                return this._CreateDate;
            }
            set
            {
                this.ReportPropertyChanging("CreateDate");
                // The date is stored as given, and null means no creation date was set.
                this._CreateDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }
        private Nullable<int> _IfShare;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> IfShare
        {
            get
            {
                return this._IfShare;
            }
            set
            {
                this.ReportPropertyChanging("IfShare");
                // IfShare, like the other nullable integer columns below, is stored exactly as
                // assigned; the class imposes no range, so any int or null is accepted.
                this._IfShare = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IfShare");
            }
        }
        private string _LinkAddr;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string LinkAddr
        {
            get
            {
                return this._LinkAddr;
            }
            set
            {
                this.ReportPropertyChanging("LinkAddr");
                this._LinkAddr = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("LinkAddr");
            }
        }
        private Nullable<int> _IfReprint;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> IfReprint
        {
            get
            {
                return this._IfReprint;
            }
            set
            {
                this.ReportPropertyChanging("IfReprint");
                this._IfReprint = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IfReprint");
            }
        }
        private Nullable<int> _CanComment;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> CanComment
        {
            get
            {
                return this._CanComment;
            }
            set
            {
                this.ReportPropertyChanging("CanComment");
                this._CanComment = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CanComment");
            }
        }
        private string _Tag;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Tag
        {
            get
            {
                return this._Tag;
            }
            set
            {
                this.ReportPropertyChanging("Tag");
                this._Tag = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Tag");
            }
        }
        private Nullable<int> _IsRecommend;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> IsRecommend
        {
            get
            {
                return this._IsRecommend;
            }
            set
            {
                this.ReportPropertyChanging("IsRecommend");
                this._IsRecommend = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsRecommend");
            }
        }
        private Nullable<int> _IsTop;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> IsTop
        {
            get
            {
                return this._IsTop;
            }
            set
            {
                this.ReportPropertyChanging("IsTop");
                this._IsTop = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsTop");
            }
        }
        private Nullable<int> _RoleId;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> RoleId
        {
            get
            {
                return this._RoleId;
            }
            set
            {
                this.ReportPropertyChanging("RoleId");
                this._RoleId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RoleId");
            }
        }
        private Nullable<int> _SysUserId;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> SysUserId
        {
            get
            {
                return this._SysUserId;
            }
            set
            {
                this.ReportPropertyChanging("SysUserId");
                // SysUserId has no navigation property in this class, so it is only read or
                // written as a number.
                this._SysUserId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SysUserId");
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_BLOG_BLOGCATEGORY", "BlogCategory")]
        public BlogCategory BlogCategory
        {
            get
            {
                // Value is null when no BlogCategory is related or none has been loaded yet, so
                // callers must handle a null category.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BlogCategory>("WriteSysUnDBModel.FK_BLOG_BLOGCATEGORY", "BlogCategory").Value;
            }
            // Assigning through Value relates the blog to the given category, and assigning null
            // removes the current link, unlike the BlogCategoryReference setter, which ignores
            // null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BlogCategory>("WriteSysUnDBModel.FK_BLOG_BLOGCATEGORY", "BlogCategory").Value = value;
            }
        }
        /// <summary>
        /// BrowsableAttribute(false) hides this member from designer property grids, and
        /// DataMemberAttribute puts the reference, with its EntityKey, into the data contract so a
        /// deserialized Blog can still identify its category.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BlogCategory> BlogCategoryReference
        {
            get
            {
                // Returns the EntityReference itself, which exposes Load, IsLoaded and EntityKey
                // for working with the category without reading Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BlogCategory>("WriteSysUnDBModel.FK_BLOG_BLOGCATEGORY", "BlogCategory");
            }
            set
            {
                // Null is ignored; a non-null reference, such as one rebuilt by
                // DataContractSerializer, is bound to this blog through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BlogCategory>("WriteSysUnDBModel.FK_BLOG_BLOGCATEGORY", "BlogCategory", value);
                }
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_Blog_Role", "Role")]
        public Role Role
        {
            get
            {
                // Same lookup as BlogCategory, but through FK_Blog_Role; the result is null when
                // no Role is related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_Blog_Role", "Role").Value;
            }
            // Setting Role to null removes the blog's link to its role in the relationship graph.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_Blog_Role", "Role").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Role> RoleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_Blog_Role", "Role");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Role>("WriteSysUnDBModel.FK_Blog_Role", "Role", value);
                }
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_BLOGREADINFO_BLOG", "BlogReadInfo")]
        public EntityCollection<BlogReadInfo> BlogReadInfo
        {
            get
            {
                // Returns the BlogReadInfo entities on the many side of FK_BLOGREADINFO_BLOG; only
                // the ones the context has loaded or attached appear in it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BlogReadInfo>("WriteSysUnDBModel.FK_BLOGREADINFO_BLOG", "BlogReadInfo");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BlogReadInfo>("WriteSysUnDBModel.FK_BLOGREADINFO_BLOG", "BlogReadInfo", value);
                }
            }
        }
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_BLOGREPLY_BLOG", "BlogReply")]
        public EntityCollection<BlogReply> BlogReply
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BlogReply>("WriteSysUnDBModel.FK_BLOGREPLY_BLOG", "BlogReply");
            }
            set
            {
                // A null assignment is ignored, so this property cannot clear the replies;
                // removing items from the returned collection is the way to unlink them.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BlogReply>("WriteSysUnDBModel.FK_BLOGREPLY_BLOG", "BlogReply", value);
                }
            }
        }
    }
}
