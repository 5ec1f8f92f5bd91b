/*
 * Maps one BlogAttention row of the WriteSysUnDBModel model onto an Entity Framework EntityObject,
 * holding an Int64 key and nullable date and id columns. Each scalar setter wraps its field write
 * between ReportPropertyChanging and ReportPropertyChanged, so the change tracker and any
 * PropertyChanging or PropertyChanged listeners see the assignment. The key setter reports only
 * when the value actually differs. Role and Role1 both reach the Role type, but through two
 * different associations. Each is paired with an EntityReference property, which DataContract
 * serialization carries while XML and SOAP serialization skip the entity-valued property.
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
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="BlogAttention")]
    public class BlogAttention : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new BlogAttention object.
        /// </summary>
        /// <param name="blogAttentionId">Initial value of the BlogAttentionId property.</param>
        public static BlogAttention CreateBlogAttention(global::System.Int64 blogAttentionId)
        {
            // The parameterless constructor leaves every nullable column null and the key at 0, so
            // the factory only sets the key; any other value has to be assigned afterwards through
            // its setter.
            BlogAttention blogAttention = new BlogAttention();
            blogAttention.BlogAttentionId = blogAttentionId;
            return blogAttention;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int64 BlogAttentionId
        {
            get
            {
                return _BlogAttentionId;
            }
            set
            {
                // Guard that keeps a same-value write from being reported. Entity Framework
                // rejects a reported change to a key member of a tracked entity, so writing the
                // current id back stays a no-op. Example: CreateBlogAttention(0) meets the field's
                // default 0 here and raises no notifications, while CreateBlogAttention(7) passes
                // the guard and raises both.
                if (_BlogAttentionId != value)
                {
                    ReportPropertyChanging("BlogAttentionId");
                    // For a value type SetValidValue returns the value as given; it sits between
                    // the two reports, so Changing listeners still see the old value and Changed
                    // listeners see the new one.
                    _BlogAttentionId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BlogAttentionId");
                }
            }
        }
        private global::System.Int64 _BlogAttentionId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                // Unlike the key, this setter reports a change on every assignment, so the change
                // tracker is told of a change even when the same date is written again.
                ReportPropertyChanging("CreateDate");
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
            }
        }
        private Nullable<global::System.DateTime> _CreateDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> SrcRoleId
        {
            get
            {
                return _SrcRoleId;
            }
            set
            {
                ReportPropertyChanging("SrcRoleId");
                // Null is a valid value, matching IsNullable=true on the attribute, and passes
                // through SetValidValue as is.
                _SrcRoleId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SrcRoleId");
            }
        }
        private Nullable<global::System.Int32> _SrcRoleId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> AttentionRoleId
        {
            get
            {
                return _AttentionRoleId;
            }
            set
            {
                ReportPropertyChanging("AttentionRoleId");
                _AttentionRoleId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AttentionRoleId");
            }
        }
        private Nullable<global::System.Int32> _AttentionRoleId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> AttentionSysUserID
        {
            get
            {
                return _AttentionSysUserID;
            }
            set
            {
                ReportPropertyChanging("AttentionSysUserID");
                _AttentionSysUserID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AttentionSysUserID");
            }
        }
        private Nullable<global::System.Int32> _AttentionSysUserID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> SrcSysUserID
        {
            get
            {
                return _SrcSysUserID;
            }
            set
            {
                ReportPropertyChanging("SrcSysUserID");
                _SrcSysUserID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SrcSysUserID");
            }
        }
        private Nullable<global::System.Int32> _SrcSysUserID;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_BlogAttention_Role", "Role")]
        public Role Role
        {
            get
            {
                // Reads the Role target of the FK_BlogAttention_Role reference; Value gives null
                // when the reference holds no Role, and assigning null in the setter clears the
                // link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_BlogAttention_Role", "Role").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_BlogAttention_Role", "Role").Value = value;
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
                // Returns the EntityReference itself rather than its target, exposing EntityKey,
                // Load and IsLoaded for the same association that Role reads; DataContract
                // serialization carries this property, not Role, because only this one has
                // DataMemberAttribute.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_BlogAttention_Role", "Role");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place; a
                // non-null reference, such as one a deserializer supplies, is attached to this
                // entity's relationship manager for FK_BlogAttention_Role.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Role>("WriteSysUnDBModel.FK_BlogAttention_Role", "Role", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("WriteSysUnDBModel", "FK_BlogAttention_Role1", "Role")]
        public Role Role1
        {
            get
            {
                // Same target type as Role but a separate association, FK_BlogAttention_Role1, so
                // one BlogAttention can point at two different Role entities; swapping the two
                // association names would read or write the other link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_BlogAttention_Role1", "Role").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_BlogAttention_Role1", "Role").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Role> Role1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_BlogAttention_Role1", "Role");
            }
            set
            {
                // Same null rule as RoleReference: only a non-null value initializes the
                // FK_BlogAttention_Role1 reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Role>("WriteSysUnDBModel.FK_BlogAttention_Role1", "Role", value);
                }
            }
        }

        #endregion
    }
}
