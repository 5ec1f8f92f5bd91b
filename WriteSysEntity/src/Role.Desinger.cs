/*
 * Maps a Role row of the WriteSysUnDBModel entity model to a change-tracked Entity Framework
 * object with an integer key, an optional name and one navigation collection per foreign key that
 * points at Role. The scalar setters wrap each write in ReportPropertyChanging and
 * ReportPropertyChanged, so the object context tracking the entity records the change. Every
 * navigation property delegates to the RelationshipManager reached through
 * IEntityWithRelationships, looking the collection up by a namespace-qualified relationship name
 * and a target role name, so no collection is held in a field of this class. The strings in each
 * getter and setter have to match the EDM attribute on the same property for the lookup to
 * resolve.
 */
#pragma warning disable 1591

namespace WriteSysEntity.DB {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// The EDM attribute binds the class to the Role entity type in WriteSysUnDBModel;
    /// IsReference=true makes data-contract serialization keep object identity, so a Role reached
    /// twice through related entities is written once and referenced afterwards.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="Role")]
    public class Role : EntityObject {
        /// <summary>
        /// Create a new Role object.
        /// </summary>
        /// <param name="roleId">Initial value of the RoleId property.</param>
        public static Role CreateRole(global::System.Int32 roleId) {
            // Fills in only the key; RoleName stays null, which its mapping allows, and no related
            // rows are attached. For example, CreateRole(3) yields a new Role with RoleId 3 whose
            // navigation collections are all empty.
            Role role = new Role();
            role.RoleId = roleId;
            return role;
        }
        /// <summary>
        /// Backing store for the entity key; it holds the int default 0 until the setter or
        /// CreateRole assigns a value.
        /// </summary>
        private int _RoleId;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int RoleId {
            get {
                return _RoleId;
            }
            set {
                // The equality test skips both notifications when the same key is assigned again,
                // so rewriting an unchanged RoleId leaves the tracked state as it was.
                if (_RoleId != value) {
                    this.ReportPropertyChanging("RoleId");
                    _RoleId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("RoleId");
                }
            }
        }
        /// <summary>
        /// Optional text; IsNullable=true in the attribute below matches the true passed to
        /// SetValidValue in the setter.
        /// </summary>
        private string _RoleName;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string RoleName {
            get {
                return _RoleName;
            }
            set {
                // Unlike RoleId there is no equality check, so every assignment, even of the
                // current string, raises both notifications.
                this.ReportPropertyChanging("RoleName");
                // Passing true lets a null name through; with false, SetValidValue would reject
                // null.
                _RoleName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("RoleName");
            }
        }
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this navigation collection, and each one after it, out of
        /// XML and SOAP serialization; data-contract serialization is governed by the attributes on
        /// the class instead.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_block_Role", "block")]
        public EntityCollection<block> block {
            get {
                // The first argument is the relationship name qualified by the model namespace,
                // the second the role at the far end; both must agree with the attribute above,
                // here FK_block_Role and block.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<block>("WriteSysUnDBModel.FK_block_Role", "block");
            }
            set {
                // A null assignment is ignored and the existing collection stays; a non-null
                // collection is handed to InitializeRelatedCollection, which attaches it to this
                // Role under the same relationship and role names the getter uses.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<block>("WriteSysUnDBModel.FK_block_Role", "block", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_Blog_Role", "Blog")]
        public EntityCollection<Blog> Blog {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Blog>("WriteSysUnDBModel.FK_Blog_Role", "Blog");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Blog>("WriteSysUnDBModel.FK_Blog_Role", "Blog", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_BlogAttention_Role", "BlogAttention")]
        public EntityCollection<BlogAttention> BlogAttention {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BlogAttention>("WriteSysUnDBModel.FK_BlogAttention_Role", "BlogAttention");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BlogAttention>("WriteSysUnDBModel.FK_BlogAttention_Role", "BlogAttention", value);
                }
            }
        }
    
        /// <summary>
        /// BlogAttention has two foreign keys to Role, so it appears twice: this property follows
        /// FK_BlogAttention_Role1 while the previous one follows FK_BlogAttention_Role. Both name
        /// the target role BlogAttention, so only the relationship name tells them apart.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_BlogAttention_Role1", "BlogAttention")]
        public EntityCollection<BlogAttention> BlogAttention1 {
            get {
                // When editing this block, the relationship string here and in the setter must
                // keep the Role1 name; with the plain FK_BlogAttention_Role name this property
                // would return the same collection as BlogAttention.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BlogAttention>("WriteSysUnDBModel.FK_BlogAttention_Role1", "BlogAttention");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BlogAttention>("WriteSysUnDBModel.FK_BlogAttention_Role1", "BlogAttention", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_BlogCategory_Role", "BlogCategory")]
        public EntityCollection<BlogCategory> BlogCategory {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BlogCategory>("WriteSysUnDBModel.FK_BlogCategory_Role", "BlogCategory");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BlogCategory>("WriteSysUnDBModel.FK_BlogCategory_Role", "BlogCategory", value);
                }
            }
        }
    
        /// <summary>
        /// The getter returns the collection the RelationshipManager holds for this Role, so adding
        /// or removing BlogMsg items through it changes which rows this Role is linked to.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_BlogMsg_Role", "BlogMsg")]
        public EntityCollection<BlogMsg> BlogMsg {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BlogMsg>("WriteSysUnDBModel.FK_BlogMsg_Role", "BlogMsg");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BlogMsg>("WriteSysUnDBModel.FK_BlogMsg_Role", "BlogMsg", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_BlogReadInfo_Role", "BlogReadInfo")]
        public EntityCollection<BlogReadInfo> BlogReadInfo {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BlogReadInfo>("WriteSysUnDBModel.FK_BlogReadInfo_Role", "BlogReadInfo");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BlogReadInfo>("WriteSysUnDBModel.FK_BlogReadInfo_Role", "BlogReadInfo", value);
                }
            }
        }
    
        /// <summary>
        /// BlogReply rows are linked through their own FK_BlogReply_Role relationship; the pattern
        /// of getter and null-guarded setter is the same as for every other collection here.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_BlogReply_Role", "BlogReply")]
        public EntityCollection<BlogReply> BlogReply {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BlogReply>("WriteSysUnDBModel.FK_BlogReply_Role", "BlogReply");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BlogReply>("WriteSysUnDBModel.FK_BlogReply_Role", "BlogReply", value);
                }
            }
        }
    
        /// <summary>
        /// Chat has a single relationship to Role, so unlike BlogAttention there is no second Chat
        /// property.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_Chat_Role", "Chat")]
        public EntityCollection<Chat> Chat {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Chat>("WriteSysUnDBModel.FK_Chat_Role", "Chat");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Chat>("WriteSysUnDBModel.FK_Chat_Role", "Chat", value);
                }
            }
        }
    
        /// <summary>
        /// FavoriteDetail and FavoriteFold, below, each have their own relationship to Role, so a
        /// favorite detail is linked to a Role directly rather than only through its fold.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_FavoriteDetail_Role", "FavoriteDetail")]
        public EntityCollection<FavoriteDetail> FavoriteDetail {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FavoriteDetail>("WriteSysUnDBModel.FK_FavoriteDetail_Role", "FavoriteDetail");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FavoriteDetail>("WriteSysUnDBModel.FK_FavoriteDetail_Role", "FavoriteDetail", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_FavoriteFold_Role", "FavoriteFold")]
        public EntityCollection<FavoriteFold> FavoriteFold {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FavoriteFold>("WriteSysUnDBModel.FK_FavoriteFold_Role", "FavoriteFold");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FavoriteFold>("WriteSysUnDBModel.FK_FavoriteFold_Role", "FavoriteFold", value);
                }
            }
        }
    
        /// <summary>
        /// The relationship and role strings use the names exactly as written in the model,
        /// including their casing, and must stay that way for the lookup to match.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_replylist_Role", "replylist")]
        public EntityCollection<replylist> replylist {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<replylist>("WriteSysUnDBModel.FK_replylist_Role", "replylist");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<replylist>("WriteSysUnDBModel.FK_replylist_Role", "replylist", value);
                }
            }
        }
    
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_Titlelist_Role", "Titlelist")]
        public EntityCollection<Titlelist> Titlelist {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Titlelist>("WriteSysUnDBModel.FK_Titlelist_Role", "Titlelist");
            }
            set {
                // As with the other collections, assigning null leaves the current Titlelist
                // collection in place.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Titlelist>("WriteSysUnDBModel.FK_Titlelist_Role", "Titlelist", value);
                }
            }
        }
    }
}

#pragma warning restore 1591
