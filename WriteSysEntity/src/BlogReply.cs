/*
 * Defines two Entity Framework entity classes, BlogReply and Chat, which an object context creates
 * and tracks. Each scalar property wraps a private field and surrounds every write with
 * ReportPropertyChanging and ReportPropertyChanged, so the change tracker records the edit. The
 * key properties skip both calls when the new value equals the old one. Navigation properties keep
 * no state of their own: each reads or writes through the entity's RelationshipManager, looked up
 * by relationship name and target role, so it shares whatever links the context tracks. The static
 * factory methods set only the key and leave every other property at its default.
 */
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WriteSysEntity.DB
{
    #region 实体
    
    /// <summary>
    /// 没有元数据文档可用。
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="BlogReply")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class BlogReply : EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的“BlogReply”对象。
        /// </summary>
        /// <param name="blogReplyId">BlogReplyId 属性的初始值。</param>
        public static BlogReply CreateBlogReply(global::System.Int64 blogReplyId)
        {
            // Only the key is assigned here, so every nullable property stays null. For example,
            // CreateBlogReply(7) yields BlogReplyId 7, with BlogId, ReplyTime and the rest all
            // null.
            BlogReply blogReply = new BlogReply();
            blogReply.BlogReplyId = blogReplyId;
            return blogReply;
        }

        #endregion
        #region 基元属性
        
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 BlogReplyId
        {
            get
            {
                return _BlogReplyId;
            }
            set
            {
                // The key setter reports only when the value actually differs. Assigning an equal
                // key, such as setting 7 again, raises no change events at all and leaves the
                // field untouched.
                if (_BlogReplyId != value)
                {
                    // Changing must come before the field write and Changed after it. The tracker
                    // sees the old value first and the new one second, so the two calls must stay
                    // paired in this order around the assignment.
                    ReportPropertyChanging("BlogReplyId");
                    // For a non-nullable Int64, SetValidValue returns the value unchanged. It is
                    // still called so that every setter follows the same path.
                    _BlogReplyId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BlogReplyId");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key. It holds 0 until the factory, the setter or the
        /// context assigns it.
        /// </summary>
        private global::System.Int64 _BlogReplyId;
        
        /// <summary>
        /// 没有元数据文档可用。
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
                // Unlike the key setter, this nullable setter reports on every assignment, even of
                // an equal value. Writing the same BlogId twice still goes through the
                // change-reporting pair both times.
                ReportPropertyChanging("BlogId");
                _BlogId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BlogId");
            }
        }
        private Nullable<global::System.Int64> _BlogId;
        
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> ReplyToReplytId
        {
            get
            {
                return _ReplyToReplytId;
            }
            set
            {
                ReportPropertyChanging("ReplyToReplytId");
                // The setter only stores this id. It does not read or update the BlogReply2
                // navigation reference below.
                _ReplyToReplytId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReplyToReplytId");
            }
        }
        private Nullable<global::System.Int64> _ReplyToReplytId;
        
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BlogReplyContent
        {
            get
            {
                return _BlogReplyContent;
            }
            set
            {
                ReportPropertyChanging("BlogReplyContent");
                // The second argument, true, marks the string as nullable, so null is accepted and
                // stored. Any non-null string is passed through as given, and the empty string is
                // not turned into null.
                _BlogReplyContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BlogReplyContent");
            }
        }
        private global::System.String _BlogReplyContent;
        
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ReplyTime
        {
            get
            {
                return _ReplyTime;
            }
            set
            {
                ReportPropertyChanging("ReplyTime");
                // Null is accepted and means no time is recorded. No default time is filled in
                // here.
                _ReplyTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReplyTime");
            }
        }
        private Nullable<global::System.DateTime> _ReplyTime;
        
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> Attitude
        {
            get
            {
                return _Attitude;
            }
            set
            {
                ReportPropertyChanging("Attitude");
                // The integer is stored as given. The setter enforces no range on it.
                _Attitude = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Attitude");
            }
        }
        private Nullable<global::System.Int32> _Attitude;
        
        /// <summary>
        /// 没有元数据文档可用。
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
                // RoleId is a plain scalar. This setter does not read or update the Role
                // navigation property declared further down.
                _RoleId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RoleId");
            }
        }
        private Nullable<global::System.Int32> _RoleId;
        
        /// <summary>
        /// 没有元数据文档可用。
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
                // Stored as given. Nothing in this class ties SysUserId to any navigation
                // property.
                _SysUserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SysUserId");
            }
        }
        private Nullable<global::System.Int32> _SysUserId;

        #endregion
        #region 导航属性
        
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_BLOGREPLY_BLOG", "Blog")]
        public Blog Blog
        {
            get
            {
                // Reads through the RelationshipManager rather than a field. The result is
                // whatever Blog the context links to this reply under FK_BLOGREPLY_BLOG, and it is
                // null when no related Blog is loaded or attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Blog>("WriteSysUnDBModel.FK_BLOGREPLY_BLOG", "Blog").Value;
            }
            // Assigning Value relinks this reply to the given Blog. Assigning null removes the
            // link in the context's relationship tracking rather than in any field of this class.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Blog>("WriteSysUnDBModel.FK_BLOGREPLY_BLOG", "Blog").Value = value;
            }
        }
        /// <summary>
        /// 没有可用于设置导航属性的文档成员。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Blog> BlogReference
        {
            get
            {
                // Returns the EntityReference itself, which lets callers check IsLoaded or call
                // Load. It carries DataMember, while the Blog property is excluded from XML and
                // SOAP serialization, so this is the member that data-contract serialization
                // writes.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Blog>("WriteSysUnDBModel.FK_BLOGREPLY_BLOG", "Blog");
            }
            set
            {
                // A null assignment is ignored and leaves the existing reference in place. A
                // non-null reference is installed through InitializeRelatedReference, which is how
                // a deserialized reference is attached to the entity.
                if((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Blog>("WriteSysUnDBModel.FK_BLOGREPLY_BLOG", "Blog", value);
                }
            }
        }
        
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_BLOGREPLY_BLOGREPLY", "BlogReply1")]
        public EntityCollection<BlogReply> BlogReply1
        {
            get
            {
                // BlogReply1 and BlogReply2 are the two ends of the same FK_BLOGREPLY_BLOGREPLY
                // relationship. This collection uses the role BlogReply1 and BlogReply2 uses the
                // role BlogReply, so one reply can point at a single other reply and be pointed at
                // by many.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BlogReply>("WriteSysUnDBModel.FK_BLOGREPLY_BLOGREPLY", "BlogReply1");
            }
            set
            {
                // As with the reference setters, null is ignored. A non-null collection is
                // installed through InitializeRelatedCollection instead of being assigned to a
                // field.
                if((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BlogReply>("WriteSysUnDBModel.FK_BLOGREPLY_BLOGREPLY", "BlogReply1", value);
                }
            }
        }
        
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_BLOGREPLY_BLOGREPLY", "BlogReply")]
        public BlogReply BlogReply2
        {
            get
            {
                // The role string here is BlogReply, not the property name BlogReply2. The role
                // name must match the model exactly, so renaming the property must not change this
                // string.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BlogReply>("WriteSysUnDBModel.FK_BLOGREPLY_BLOGREPLY", "BlogReply").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BlogReply>("WriteSysUnDBModel.FK_BLOGREPLY_BLOGREPLY", "BlogReply").Value = value;
            }
        }
        /// <summary>
        /// 没有可用于设置导航属性的文档成员。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BlogReply> BlogReply2Reference
        {
            get
            {
                // Gives access to the reference object for the parent reply, for IsLoaded checks,
                // explicit loading or data-contract serialization of the self link.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BlogReply>("WriteSysUnDBModel.FK_BLOGREPLY_BLOGREPLY", "BlogReply");
            }
            set
            {
                // Null is ignored here too, so assigning null cannot clear the parent reply.
                // Clearing is done by setting BlogReply2 to null instead.
                if((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BlogReply>("WriteSysUnDBModel.FK_BLOGREPLY_BLOGREPLY", "BlogReply", value);
                }
            }
        }
        
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_BlogReply_Role", "Role")]
        public Role Role
        {
            get
            {
                // Follows the same pattern as Blog, over FK_BlogReply_Role. It returns null when
                // no Role is linked or loaded for this reply.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_BlogReply_Role", "Role").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_BlogReply_Role", "Role").Value = value;
            }
        }
        /// <summary>
        /// 没有可用于设置导航属性的文档成员。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Role> RoleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_BlogReply_Role", "Role");
            }
            set
            {
                // A non-null reference is installed with InitializeRelatedReference. A null one
                // leaves the current Role link unchanged.
                if((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Role>("WriteSysUnDBModel.FK_BlogReply_Role", "Role", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// 没有元数据文档可用。
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Chat")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class Chat : EntityObject
    {
        #region 工厂方法
        
        /// <summary>
        /// 创建新的“Chat”对象。
        /// </summary>
        /// <param name="chatId">ChatId 属性的初始值。</param>
        public static Chat CreateChat(global::System.Int32 chatId)
        {
            // Sets only the Int32 key. UserId, RoleId, ClassSetId, IsChatInRoom and InRoomTime all
            // start null, so CreateChat(3) yields a chat with ChatId 3 and nothing else set.
            Chat chat = new Chat();
            chat.ChatId = chatId;
            return chat;
        }

        #endregion
        #region 基元属性
        
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ChatId
        {
            get
            {
                return _ChatId;
            }
            set
            {
                // Same guard as the BlogReply key. Setting an equal ChatId skips both report
                // calls, while any different value goes through the full change-reporting pair.
                if (_ChatId != value)
                {
                    ReportPropertyChanging("ChatId");
                    _ChatId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ChatId");
                }
            }
        }
        private global::System.Int32 _ChatId;
        
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                // Non-key setters here report on every assignment, even when the value is
                // unchanged.
                ReportPropertyChanging("UserId");
                _UserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
            }
        }
        private Nullable<global::System.Int32> _UserId;
        
        /// <summary>
        /// 没有元数据文档可用。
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
                // This scalar is not linked to the Role navigation property by any code in this
                // class. The setter only stores the id.
                _RoleId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RoleId");
            }
        }
        private Nullable<global::System.Int32> _RoleId;
        
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ClassSetId
        {
            get
            {
                return _ClassSetId;
            }
            set
            {
                ReportPropertyChanging("ClassSetId");
                _ClassSetId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClassSetId");
            }
        }
        private Nullable<global::System.Int32> _ClassSetId;
        
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IsChatInRoom
        {
            get
            {
                return _IsChatInRoom;
            }
            set
            {
                // IsChatInRoom is a nullable Int32, not a bool. The setter stores whatever integer
                // is given, or null, without checking it.
                ReportPropertyChanging("IsChatInRoom");
                _IsChatInRoom = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsChatInRoom");
            }
        }
        private Nullable<global::System.Int32> _IsChatInRoom;
        
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> InRoomTime
        {
            get
            {
                return _InRoomTime;
            }
            set
            {
                ReportPropertyChanging("InRoomTime");
                // Stored independently of IsChatInRoom. No rule here keeps the two consistent, so
                // setting one leaves the other as it was.
                _InRoomTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InRoomTime");
            }
        }
        private Nullable<global::System.DateTime> _InRoomTime;

        #endregion
        #region 导航属性
        
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_Chat_Role", "Role")]
        public Role Role
        {
            get
            {
                // Uses FK_Chat_Role, a different relationship from BlogReply's FK_BlogReply_Role.
                // The two Role properties are therefore separate links, even though both target
                // Role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_Chat_Role", "Role").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_Chat_Role", "Role").Value = value;
            }
        }
        /// <summary>
        /// 没有可用于设置导航属性的文档成员。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Role> RoleReference
        {
            get
            {
                // Returns the underlying EntityReference, so callers can load the Role explicitly,
                // and data-contract serialization can carry the link that the Role property itself
                // skips.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Role>("WriteSysUnDBModel.FK_Chat_Role", "Role");
            }
            set
            {
                if((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Role>("WriteSysUnDBModel.FK_Chat_Role", "Role", value);
                }
            }
        }
        
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_CHATMSG_CHAT", "ChatMsg")]
        public EntityCollection<ChatMsg> ChatMsg
        {
            get
            {
                // ChatMsg and ChatMsg1 both target ChatMsg with the same role name but over
                // different relationships, FK_CHATMSG_CHAT and FK_CHATMSG_CHAT1. A message can be
                // linked to a chat in two distinct ways, and each collection lists only the
                // messages joined by its own relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ChatMsg>("WriteSysUnDBModel.FK_CHATMSG_CHAT", "ChatMsg");
            }
            set
            {
                // A null value is ignored. A non-null collection is installed through
                // InitializeRelatedCollection under FK_CHATMSG_CHAT.
                if((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ChatMsg>("WriteSysUnDBModel.FK_CHATMSG_CHAT", "ChatMsg", value);
                }
            }
        }
        
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_CHATMSG_CHAT1", "ChatMsg")]
        public EntityCollection<ChatMsg> ChatMsg1
        {
            get
            {
                // Differs from ChatMsg only in its relationship name, FK_CHATMSG_CHAT1. Mixing up
                // the two names would silently read the other set of messages.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ChatMsg>("WriteSysUnDBModel.FK_CHATMSG_CHAT1", "ChatMsg");
            }
            set
            {
                // Installs a non-null collection under FK_CHATMSG_CHAT1. A null assignment leaves
                // the current collection in place.
                if((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ChatMsg>("WriteSysUnDBModel.FK_CHATMSG_CHAT1", "ChatMsg", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
