/*
 * ChatMsg is an Entity Framework entity for the ChatMsg type of the WriteSysUnDBModel conceptual
 * model. It is keyed by ChatMsgId, carries nullable scalar columns, and has two separate
 * many-to-one links to Chat. Each scalar setter wraps its field write between
 * ReportPropertyChanging and ReportPropertyChanged, so the ObjectContext change tracker and any
 * PropertyChanging or PropertyChanged listeners see the edit. The navigation properties hold no
 * state of their own and delegate to the RelationshipManager inherited from EntityObject.
 * Instances come from CreateChatMsg or the default constructor and are saved once added to or
 * attached to a context.
 */
namespace WriteSysEntity.DB {
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="ChatMsg")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ChatMsg : EntityObject {
        /// <summary>
        /// Create a new ChatMsg object.
        /// </summary>
        /// <param name="chatMsgId">Initial value of the ChatMsgId property.</param>
        public static ChatMsg CreateChatMsg(global::System.Int32 chatMsgId) {
            // The factory needs only the key. Every other scalar here is nullable, so a message
            // built this way has SenterId, ReperId, ChatMsgContent, SentMsgTime and IsPublic all
            // null until they are assigned.
            ChatMsg chatMsg = new ChatMsg();
            chatMsg.ChatMsgId = chatMsgId;
            return chatMsg;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ChatMsgId {
            get {
                return _ChatMsgId;
            }
            set {
                // The change is reported only when the key really differs. Reporting a key change
                // for an entity the context already tracks as unchanged or modified makes Entity
                // Framework throw, so assigning the current id again stays harmless. Example:
                // setting ChatMsgId from 5 to 5 skips both reports.
                if (_ChatMsgId != value) {
                    ReportPropertyChanging("ChatMsgId");
                    // For an int, SetValidValue returns the value as given. The call matches the
                    // shape of the other setters.
                    _ChatMsgId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ChatMsgId");
                }
            }
        }
        /// <summary>
        /// Backing store for the entity key. It stays 0 until the factory or the setter assigns it.
        /// </summary>
        private global::System.Int32 _ChatMsgId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> SenterId {
            get {
                return _SenterId;
            }
            set {
                // Unlike the key setter, this one reports even when the new value equals the old
                // one. Listeners therefore get a change notification for every assignment.
                ReportPropertyChanging("SenterId");
                _SenterId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SenterId");
            }
        }
        private Nullable<global::System.Int32> _SenterId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ReperId {
            get {
                return _ReperId;
            }
            set {
                ReportPropertyChanging("ReperId");
                _ReperId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReperId");
            }
        }
        private Nullable<global::System.Int32> _ReperId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ChatMsgContent {
            get {
                return _ChatMsgContent;
            }
            set {
                ReportPropertyChanging("ChatMsgContent");
                // The true argument marks the string nullable, so null content passes through.
                // With false, SetValidValue would throw a ConstraintException on null.
                _ChatMsgContent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ChatMsgContent");
            }
        }
        private global::System.String _ChatMsgContent;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> SentMsgTime {
            get {
                return _SentMsgTime;
            }
            set {
                ReportPropertyChanging("SentMsgTime");
                _SentMsgTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SentMsgTime");
            }
        }
        private Nullable<global::System.DateTime> _SentMsgTime;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> IsPublic {
            get {
                return _IsPublic;
            }
            set {
                ReportPropertyChanging("IsPublic");
                _IsPublic = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsPublic");
            }
        }
        private Nullable<global::System.Int32> _IsPublic;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_CHATMSG_CHAT", "Chat")]
        public Chat Chat {
            get {
                // Reads the EntityReference for association FK_CHATMSG_CHAT, role Chat, from the
                // inherited RelationshipManager. Value is null while no related Chat is loaded or
                // attached for that end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Chat>("WriteSysUnDBModel.FK_CHATMSG_CHAT", "Chat").Value;
            }
            // Assigning a Chat, or null, writes through the same EntityReference. The link is
            // therefore tracked as a relationship change rather than kept in a field of this
            // class.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Chat>("WriteSysUnDBModel.FK_CHATMSG_CHAT", "Chat").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Chat> ChatReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Chat>("WriteSysUnDBModel.FK_CHATMSG_CHAT", "Chat");
            }
            set {
                // Assigning null does nothing. A non-null reference is installed with
                // InitializeRelatedReference, which lets a serializer restore the reference that
                // the DataMember attribute carries.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Chat>("WriteSysUnDBModel.FK_CHATMSG_CHAT", "Chat", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_CHATMSG_CHAT1", "Chat")]
        public Chat Chat1 {
            get {
                // Chat1 uses association FK_CHATMSG_CHAT1, separate from FK_CHATMSG_CHAT although
                // both name the role Chat. The two links are tracked and loaded independently and
                // may point at different Chat rows.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Chat>("WriteSysUnDBModel.FK_CHATMSG_CHAT1", "Chat").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Chat>("WriteSysUnDBModel.FK_CHATMSG_CHAT1", "Chat").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Chat> Chat1Reference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Chat>("WriteSysUnDBModel.FK_CHATMSG_CHAT1", "Chat");
            }
            set {
                // Applies the same null guard as ChatReference, but to the FK_CHATMSG_CHAT1
                // reference.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Chat>("WriteSysUnDBModel.FK_CHATMSG_CHAT1", "Chat", value);
                }
            }
        }
    }
}
