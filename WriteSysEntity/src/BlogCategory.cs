/*
 * Entity Framework object for one blog category row. Each scalar property keeps its value in a
 * private field and wraps every write in ReportPropertyChanging/ReportPropertyChanged calls, so
 * the change tracker of the owning context sees the edit. The navigation properties hold no state
 * of their own: they read and write through the entity's RelationshipManager by relationship name.
 * Role and RoleReference resolve the same reference, so setting one is seen through the other.
 */
namespace WriteSysEntity.DB
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// IsReference=true makes the data contract serializer keep object identity, so the
    /// category-to-blog cycle can serialize.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="BlogCategory")]
    public class BlogCategory : EntityObject
    {
        private int _BlogCategoryId;
        private string _CategoryName;
        private Nullable<System.DateTime> _CreateDate;
        private Nullable<int> _RoleId;
        private Nullable<int> _SysUserId;

        /// <summary>
        /// Sets only the two non-nullable columns. CreateDate, RoleId and SysUserId stay null until
        /// they are assigned.
        /// </summary>
        public static BlogCategory CreateBlogCategory(int blogCategoryId, string categoryName)
        {
            BlogCategory i = new BlogCategory();
            i.BlogCategoryId = blogCategoryId;
            i.CategoryName = categoryName;
            return i;
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int BlogCategoryId
        {
            get
            {
                return this._BlogCategoryId;
            }
            set
            {
                // Assigning the key its current value raises no notifications. The other setters
                // report on every assignment, even when the value is unchanged.
                if (this._BlogCategoryId != value)
                {
                    // The changing call must come before the field write and the changed call
                    // after it, so the tracker can record the old value and then the new one.
                    this.ReportPropertyChanging("BlogCategoryId");
                    this._BlogCategoryId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("BlogCategoryId");
                }
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string CategoryName
        {
            get
            {
                return this._CategoryName;
            }
            set
            {
                this.ReportPropertyChanging("CategoryName");
                // The false argument marks the string as non-nullable, so assigning null throws
                // instead of storing it.
                this._CategoryName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CategoryName");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> CreateDate
        {
            get
            {
                return this._CreateDate;
            }
            set
            {
                this.ReportPropertyChanging("CreateDate");
                this._CreateDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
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

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> SysUserId
        {
            get
            {
                return this._SysUserId;
            }
            set
            {
                this.ReportPropertyChanging("SysUserId");
                this._SysUserId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SysUserId");
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_BLOG_BLOGCATEGORY", "Blog")]
        public EntityCollection<Blog> Blog
        {
            get
            {
                // The relationship name and the end name "Blog" must match the model's
                // association, or the lookup fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Blog>("WriteSysUnDBModel.FK_BLOG_BLOGCATEGORY", "Blog");
            }
            set
            {
                // A null assignment is ignored, so this setter cannot detach or clear the
                // collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Blog>("WriteSysUnDBModel.FK_BLOG_BLOGCATEGORY", "Blog", value);
                }
            }
        }

        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_BlogCategory_Role", "Role")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        public Role Role
        {
            get
            {
                // Value is null when no related Role is attached or loaded in the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_BlogCategory_Role", "Role").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_BlogCategory_Role", "Role").Value = value;
            }
        }

        /// <summary>
        /// Role itself is excluded from XML and SOAP and has no DataMember. The role link is
        /// serialized only through this reference.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Role> RoleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_BlogCategory_Role", "Role");
            }
            set
            {
                // As with Blog, null is ignored, and a non-null reference replaces the
                // relationship manager's reference for this end.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Role>("WriteSysUnDBModel.FK_BlogCategory_Role", "Role", value);
                }
            }
        }
    }
}
