/*
 * Represents a BlogMsg row as an Entity Framework EntityObject. It holds the BlogMsgContent and
 * ReplyContent strings, their two nullable dates, and nullable RoleId and SysUserId values, plus
 * one link to Role through FK_BlogMsg_Role. Setters route every write through
 * ReportPropertyChanging and ReportPropertyChanged, so change tracking and change events follow
 * each assignment. CreateBlogMsg sets only the Int64 key, so every other value starts null.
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
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="BlogMsg")]
    public class BlogMsg : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new BlogMsg object.
        /// </summary>
        /// <param name="blogMsgId">Initial value of the BlogMsgId property.</param>
        public static BlogMsg CreateBlogMsg(global::System.Int64 blogMsgId)
        {
            // Starting from the default key 0, blogMsgId 0 makes the key setter's guard skip both
            // notifications, while any other id is reported as a change on the still-untracked
            // object.
            BlogMsg blogMsg = new BlogMsg();
            blogMsg.BlogMsgId = blogMsgId;
            return blogMsg;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int64 BlogMsgId
        {
            get
            {
                return _BlogMsgId;
            }
            set
            {
                // Reports only real key changes. Without this guard, re-assigning the same id on a
                // tracked entity would go through ReportPropertyChanging for a key member, which
                // Entity Framework rejects.
                if (_BlogMsgId != value)
                {
                    ReportPropertyChanging("BlogMsgId");
                    _BlogMsgId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BlogMsgId");
                }
            }
        }
        private global::System.Int64 _BlogMsgId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String BlogMsgContent
        {
            get
            {
                return _BlogMsgContent;
            }
            set
            {
                ReportPropertyChanging("BlogMsgContent");
                // The second argument tells SetValidValue that the column accepts null, so a null
                // string is stored rather than rejected; with false, a null would raise a
                // constraint error.
                _BlogMsgContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BlogMsgContent");
            }
        }
        private global::System.String _BlogMsgContent;
    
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
        public global::System.String ReplyContent
        {
            get
            {
                return _ReplyContent;
            }
            set
            {
                ReportPropertyChanging("ReplyContent");
                // Same nullable-string rule as BlogMsgContent; the text is stored as given, with
                // no trimming or length check in this class.
                _ReplyContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ReplyContent");
            }
        }
        private global::System.String _ReplyContent;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> ReplyDate
        {
            get
            {
                return _ReplyDate;
            }
            set
            {
                ReportPropertyChanging("ReplyDate");
                // No link between ReplyDate and ReplyContent is enforced here; either can be set
                // or left null on its own.
                _ReplyDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReplyDate");
            }
        }
        private Nullable<global::System.DateTime> _ReplyDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> RoleId
        {
            get
            {
                return _RoleId;
            }
            set
            {
                ReportPropertyChanging("RoleId");
                // The setter writes only this scalar field and does not touch the Role navigation
                // reference below.
                _RoleId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RoleId");
            }
        }
        private Nullable<global::System.Int32> _RoleId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_BlogMsg_Role", "Role")]
        public Role Role
        {
            get
            {
                // Value of the FK_BlogMsg_Role reference: assigning another Role changes the
                // relationship, and assigning null clears it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_BlogMsg_Role", "Role").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_BlogMsg_Role", "Role").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_BlogMsg_Role", "Role");
            }
            set
            {
                // Only a non-null EntityReference is attached through InitializeRelatedReference,
                // so assigning null leaves the current reference as it is; this path lets
                // DataContract deserialization restore the reference marked with
                // DataMemberAttribute.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Role>("WriteSysUnDBModel.FK_BlogMsg_Role", "Role", value);
                }
            }
        }

        #endregion
    }
}
