namespace WriteSysEntity.DB {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="OnlineUser")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class OnlineUser : EntityObject {
        /// <summary>
        /// Create a new OnlineUser object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        public static OnlineUser CreateOnlineUser(global::System.Int32 id) {
            OnlineUser onlineUser = new OnlineUser();
            onlineUser.Id = id;
            return onlineUser;
        }
        private Int32 _Id;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 Id {
            get {
                return _Id;
            }
            set {
                if (_Id != value) {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
        private Nullable<Int32> _UserId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> UserId {
            get {
                return _UserId;
            }
            set {
                OnUserIdChanging(value);
                ReportPropertyChanging("UserId");
                _UserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
                OnUserIdChanged();
            }
        }
        partial void OnUserIdChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnUserIdChanged();
        private Nullable<global::System.DateTime> _LoginTime;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> LoginTime {
            get {
                return _LoginTime;
            }
            set {
                OnLoginTimeChanging(value);
                ReportPropertyChanging("LoginTime");
                _LoginTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LoginTime");
                OnLoginTimeChanged();
            }
        }
        partial void OnLoginTimeChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnLoginTimeChanged();
        private Nullable<global::System.DateTime> _OnlineTime;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> OnlineTime {
            get {
                return _OnlineTime;
            }
            set {
                OnOnlineTimeChanging(value);
                ReportPropertyChanging("OnlineTime");
                _OnlineTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OnlineTime");
                OnOnlineTimeChanged();
            }
        }
        partial void OnOnlineTimeChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnOnlineTimeChanged();
    }
}
