/*
 * Maps one StuHisExerNegativeWord row of the WriteSysUnDBModel to an Entity Framework
 * EntityObject. It carries an integer key, a nullable StuHisExerId and a nullable
 * NegativeWordContent string. Scalar setters share one sequence: partial Changing hook,
 * ReportPropertyChanging, SetValidValue, ReportPropertyChanged, partial Changed hook, so
 * modifications reach the change tracker. No field holds the owning StuHistoryExer. Both
 * navigation members obtain it from the RelationshipManager under
 * FK_StuHisExerNegativeWord_StuHistoryExer.
 */
using System;

namespace WriteSysEntity.DB
{
    #region 实体

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuHisExerNegativeWord")]
    public partial class StuHisExerNegativeWord : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 StuHisExerNegativeWord 对象。
        /// </summary>
        /// <param name="stuHisExerNegativeWordId">StuHisExerNegativeWordId 属性的初始值。</param>
        public static StuHisExerNegativeWord CreateStuHisExerNegativeWord(global::System.Int32 stuHisExerNegativeWordId)
        {
            // Sets the key alone. StuHisExerId and NegativeWordContent begin as null and no
            // StuHistoryExer is attached, as the nullable model allows.
            StuHisExerNegativeWord stuHisExerNegativeWord = new StuHisExerNegativeWord();
            stuHisExerNegativeWord.StuHisExerNegativeWordId = stuHisExerNegativeWordId;
            return stuHisExerNegativeWord;
        }

        #endregion

        #region 基元属性
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 StuHisExerNegativeWordId
        {
            get
            {
                return _StuHisExerNegativeWordId;
            }
            set
            {
                // A repeated key is ignored. For example, assigning 4 when the key is 4 triggers
                // no hook and no report.
                if (_StuHisExerNegativeWordId != value)
                {
                    // The hook gets the incoming value while the field still holds the previous
                    // key.
                    OnStuHisExerNegativeWordIdChanging(value);
                    // Must be called before the field changes, and its string must name the
                    // property exactly for the tracker to find it.
                    ReportPropertyChanging("StuHisExerNegativeWordId");
                    // There is no constraint on an Int32 for SetValidValue to apply, so the value
                    // is stored unchanged.
                    _StuHisExerNegativeWordId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StuHisExerNegativeWordId");
                    OnStuHisExerNegativeWordIdChanged();
                }
            }
        }
        /// <summary>
        /// Defaults to 0 until a value is assigned.
        /// </summary>
        private global::System.Int32 _StuHisExerNegativeWordId;
        /// <summary>
        /// The compiler removes these calls unless another part of the class supplies bodies for
        /// the hooks.
        /// </summary>
        partial void OnStuHisExerNegativeWordIdChanging(global::System.Int32 value);
        partial void OnStuHisExerNegativeWordIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> StuHisExerId
        {
            get
            {
                return _StuHisExerId;
            }
            set
            {
                // Lacking an equality check, this setter reports a change even when the value is
                // unchanged.
                OnStuHisExerIdChanging(value);
                ReportPropertyChanging("StuHisExerId");
                // Null passes, in line with IsNullable=true.
                _StuHisExerId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StuHisExerId");
                OnStuHisExerIdChanged();
            }
        }
        private Nullable<global::System.Int32> _StuHisExerId;
        partial void OnStuHisExerIdChanging(Nullable<global::System.Int32> value);
        partial void OnStuHisExerIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String NegativeWordContent
        {
            get
            {
                return _NegativeWordContent;
            }
            set
            {
                OnNegativeWordContentChanging(value);
                ReportPropertyChanging("NegativeWordContent");
                // The true argument lets null be stored. It must stay consistent with
                // IsNullable=true, since false would make SetValidValue throw on null.
                _NegativeWordContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NegativeWordContent");
                OnNegativeWordContentChanged();
            }
        }
        /// <summary>
        /// Null and an empty string remain distinct values.
        /// </summary>
        private global::System.String _NegativeWordContent;
        partial void OnNegativeWordContentChanging(global::System.String value);
        partial void OnNegativeWordContentChanged();

        #endregion

        #region 导航属性
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHisExerNegativeWord_StuHistoryExer", "StuHistoryExer")]
        public StuHistoryExer StuHistoryExer
        {
            get
            {
                // On each read the relationship manager is asked for the reference, and its Value
                // is returned, or null when nothing is related. The association and role strings
                // are verified only at run time.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerNegativeWord_StuHistoryExer", "StuHistoryExer").Value;
            }
            // Assigning an entity replaces the single related StuHistoryExer, and assigning null
            // removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerNegativeWord_StuHistoryExer", "StuHistoryExer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<StuHistoryExer> StuHistoryExerReference
        {
            get
            {
                // Returns the EntityReference itself, which carries the related key and loading
                // state. This member is the one serialized as DataMember.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerNegativeWord_StuHistoryExer", "StuHistoryExer");
            }
            set
            {
                // Null is ignored and the current reference stays. A non-null value is connected
                // through InitializeRelatedReference, which attaches a reference built elsewhere,
                // for example by a deserializer.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerNegativeWord_StuHistoryExer", "StuHistoryExer", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
