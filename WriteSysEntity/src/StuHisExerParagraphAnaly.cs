/*
 * Represents one StuHisExerParagraphAnaly row of the WriteSysUnDBModel as an Entity Framework
 * EntityObject. It has an integer key, a nullable StuHisExerId and a nullable
 * ParagraphAnalyContent string. Each scalar write runs through a partial Changing hook,
 * ReportPropertyChanging, SetValidValue, ReportPropertyChanged and a partial Changed hook, in that
 * order, which is how the context learns of edits. The related StuHistoryExer lives in the
 * RelationshipManager, and both navigation members use the association
 * FK_StuHisExerParagraphAnaly_StuHistoryExer to reach it.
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
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuHisExerParagraphAnaly")]
    public partial class StuHisExerParagraphAnaly : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 StuHisExerParagraphAnaly 对象。
        /// </summary>
        /// <param name="stuHisExerParagraphAnalyId">StuHisExerParagraphAnalyId 属性的初始值。</param>
        public static StuHisExerParagraphAnaly CreateStuHisExerParagraphAnaly(global::System.Int32 stuHisExerParagraphAnalyId)
        {
            // Just the key is assigned. StuHisExerId and ParagraphAnalyContent remain null and no
            // StuHistoryExer is linked, which the nullable columns permit.
            StuHisExerParagraphAnaly stuHisExerParagraphAnaly = new StuHisExerParagraphAnaly();
            stuHisExerParagraphAnaly.StuHisExerParagraphAnalyId = stuHisExerParagraphAnalyId;
            return stuHisExerParagraphAnaly;
        }

        #endregion

        #region 基元属性
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 StuHisExerParagraphAnalyId
        {
            get
            {
                return _StuHisExerParagraphAnalyId;
            }
            set
            {
                // Assigning the current key is a no-op. Setting 9 over 9 raises no events and
                // marks nothing changed.
                if (_StuHisExerParagraphAnalyId != value)
                {
                    // The hook sees the proposed key before it is reported or stored.
                    OnStuHisExerParagraphAnalyIdChanging(value);
                    // The string must equal the property name for the tracker to locate the
                    // member. The ReportPropertyChanged call after the store closes the pair.
                    ReportPropertyChanging("StuHisExerParagraphAnalyId");
                    // SetValidValue accepts any Int32, so the key is stored as passed.
                    _StuHisExerParagraphAnalyId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StuHisExerParagraphAnalyId");
                    OnStuHisExerParagraphAnalyIdChanged();
                }
            }
        }
        /// <summary>
        /// Stays 0 until the factory or a caller sets it.
        /// </summary>
        private global::System.Int32 _StuHisExerParagraphAnalyId;
        /// <summary>
        /// If nothing else in the partial class implements these hooks, their calls are compiled
        /// away.
        /// </summary>
        partial void OnStuHisExerParagraphAnalyIdChanging(global::System.Int32 value);
        partial void OnStuHisExerParagraphAnalyIdChanged();
    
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
                // Without an equality guard, this setter raises both reports even for an unchanged
                // value.
                OnStuHisExerIdChanging(value);
                ReportPropertyChanging("StuHisExerId");
                // Null is a valid value here, per IsNullable=true.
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
        public global::System.String ParagraphAnalyContent
        {
            get
            {
                return _ParagraphAnalyContent;
            }
            set
            {
                OnParagraphAnalyContentChanging(value);
                ReportPropertyChanging("ParagraphAnalyContent");
                // Passing true allows null. This must stay in step with IsNullable=true, since
                // false would make SetValidValue throw on null.
                _ParagraphAnalyContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ParagraphAnalyContent");
                OnParagraphAnalyContentChanged();
            }
        }
        /// <summary>
        /// An empty string and null are stored as distinct values.
        /// </summary>
        private global::System.String _ParagraphAnalyContent;
        partial void OnParagraphAnalyContentChanging(global::System.String value);
        partial void OnParagraphAnalyContentChanged();

        #endregion

        #region 导航属性
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHisExerParagraphAnaly_StuHistoryExer", "StuHistoryExer")]
        public StuHistoryExer StuHistoryExer
        {
            get
            {
                // Each read resolves the reference through the relationship manager and returns
                // its Value, which is null when no StuHistoryExer is related. The association and
                // role strings must match the model, because they are checked only at run time.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerParagraphAnaly_StuHistoryExer", "StuHistoryExer").Value;
            }
            // The reference end carries at most one entity: assigning replaces it and null removes
            // it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerParagraphAnaly_StuHistoryExer", "StuHistoryExer").Value = value;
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
                // Hands back the EntityReference wrapper with the related key and loading state.
                // It is the serialized form of the link, since the StuHistoryExer property carries
                // XmlIgnore and SoapIgnore.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerParagraphAnaly_StuHistoryExer", "StuHistoryExer");
            }
            set
            {
                // A null value is ignored, so the existing reference stays. Otherwise
                // InitializeRelatedReference attaches the given reference object, such as one
                // produced by deserialization, to this entity.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerParagraphAnaly_StuHistoryExer", "StuHistoryExer", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
