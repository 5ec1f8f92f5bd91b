/*
 * Defines an Entity Framework entity mapped to the IrRegularityWord type of the WriteSysUnDBModel
 * model: an integer key plus three optional string columns. Each property setter runs the same
 * sequence: an optional partial "Changing" hook, ReportPropertyChanging, value validation through
 * StructuralObject.SetValidValue, ReportPropertyChanged, and an optional partial "Changed" hook.
 * The ReportProperty calls are how the inherited EntityObject tracks the change. The class is
 * marked both Serializable and DataContract, so its DataMember properties travel through binary or
 * data-contract serialization.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
namespace WriteSysEntity.DB
{
    #region 实体

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="IrRegularityWord")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class IrRegularityWord : EntityObject

    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 IrRegularityWord 对象。
        /// </summary>
        /// <param name="irRegularityWordId">IrRegularityWordId 属性的初始值。</param>
        public static IrRegularityWord CreateIrRegularityWord(global::System.Int32 irRegularityWordId)
        {
            // Only the key is set here, because it is the sole non-nullable property; the three
            // strings stay null, which their setters accept.
            IrRegularityWord irRegularityWord = new IrRegularityWord();
            irRegularityWord.IrRegularityWordId = irRegularityWordId;
            return irRegularityWord;
        }

        #endregion
        #region 标量属性

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IrRegularityWordId
        {
            get
            {
                return _IrRegularityWordId;
            }
            set
            {
                // Assigning the key its current value returns early, so no change notifications
                // are raised and the entity is not reported as modified.
                if (_IrRegularityWordId != value)
                {
                    // The partial hook runs before ReportPropertyChanging, so an implementation
                    // can inspect or reject the incoming key while the old value is still stored.
                    OnIrRegularityWordIdChanging(value);
                    ReportPropertyChanging("IrRegularityWordId");
                    _IrRegularityWordId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IrRegularityWordId");
                    OnIrRegularityWordIdChanged();
                }
            }
        }
        private global::System.Int32 _IrRegularityWordId;
        /// <summary>
        /// These partial hooks have no body here; unless another part of the partial class
        /// implements them, the calls in the setter do nothing.
        /// </summary>
        partial void OnIrRegularityWordIdChanging(global::System.Int32 value);
        partial void OnIrRegularityWordIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PrimaryWord
        {
            get
            {
                return _PrimaryWord;
            }
            set
            {
                // Unlike the key, this setter has no equality check, so assigning the same string
                // again still raises both notifications.
                OnPrimaryWordChanging(value);
                ReportPropertyChanging("PrimaryWord");
                // Passing true tells SetValidValue that null is allowed, matching IsNullable=true
                // on the attribute above.
                _PrimaryWord = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PrimaryWord");
                OnPrimaryWordChanged();
            }
        }
        private global::System.String _PrimaryWord;
        partial void OnPrimaryWordChanging(global::System.String value);
        partial void OnPrimaryWordChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PastTense
        {
            get
            {
                return _PastTense;
            }
            set
            {
                OnPastTenseChanging(value);
                ReportPropertyChanging("PastTense");
                _PastTense = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PastTense");
                OnPastTenseChanged();
            }
        }
        private global::System.String _PastTense;
        partial void OnPastTenseChanging(global::System.String value);
        partial void OnPastTenseChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Ed
        {
            get
            {
                return _Ed;
            }
            set
            {
                OnEdChanging(value);
                ReportPropertyChanging("Ed");
                _Ed = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Ed");
                OnEdChanged();
            }
        }
        private global::System.String _Ed;
        partial void OnEdChanging(global::System.String value);
        partial void OnEdChanged();

        #endregion
    
    }

    #endregion
    
}
