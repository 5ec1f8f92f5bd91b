/*
 * Holds one StuHisExerGraAnaly row of the WriteSysUnDBModel as an Entity Framework EntityObject.
 * Its fields are an integer key, a nullable StuHisExerId and a nullable GraAnalyContent string.
 * Every scalar setter follows one fixed order: partial Changing hook, ReportPropertyChanging,
 * SetValidValue, ReportPropertyChanged, partial Changed hook, which lets the owning context record
 * each edit. The related StuHistoryExer is not cached here, and both navigation members resolve it
 * through the RelationshipManager under FK_StuHisExerGraAnaly_StuHistoryExer.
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
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="StuHisExerGraAnaly")]
    public partial class StuHisExerGraAnaly : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region 工厂方法
    
        /// <summary>
        /// 创建新的 StuHisExerGraAnaly 对象。
        /// </summary>
        /// <param name="stuHisExerGraAnalyId">StuHisExerGraAnalyId 属性的初始值。</param>
        public static StuHisExerGraAnaly CreateStuHisExerGraAnaly(global::System.Int32 stuHisExerGraAnalyId)
        {
            // Only the key is filled in. The nullable StuHisExerId and GraAnalyContent stay null,
            // and no StuHistoryExer is linked.
            StuHisExerGraAnaly stuHisExerGraAnaly = new StuHisExerGraAnaly();
            stuHisExerGraAnaly.StuHisExerGraAnalyId = stuHisExerGraAnalyId;
            return stuHisExerGraAnaly;
        }

        #endregion

        #region 基元属性
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 StuHisExerGraAnalyId
        {
            get
            {
                return _StuHisExerGraAnalyId;
            }
            set
            {
                // Same-value assignments are dropped. Writing 20 over 20 runs no hooks and marks
                // nothing modified.
                if (_StuHisExerGraAnalyId != value)
                {
                    // Called with the new value before any report or store, so the field still
                    // holds the old key.
                    OnStuHisExerGraAnalyIdChanging(value);
                    // The name string has to equal the property name, because the tracker looks
                    // the member up by it. ReportPropertyChanged after the store completes the
                    // pair.
                    ReportPropertyChanging("StuHisExerGraAnalyId");
                    // SetValidValue has nothing to check on an Int32, and the value is kept as
                    // given.
                    _StuHisExerGraAnalyId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StuHisExerGraAnalyId");
                    OnStuHisExerGraAnalyIdChanged();
                }
            }
        }
        /// <summary>
        /// Remains 0 until the factory or a caller assigns the key.
        /// </summary>
        private global::System.Int32 _StuHisExerGraAnalyId;
        /// <summary>
        /// Without an implementing part elsewhere in the partial class, calls to these hooks are
        /// compiled out.
        /// </summary>
        partial void OnStuHisExerGraAnalyIdChanging(global::System.Int32 value);
        partial void OnStuHisExerGraAnalyIdChanged();
    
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
                // No equality guard: an unchanged value still goes through both hooks and both
                // reports.
                OnStuHisExerIdChanging(value);
                ReportPropertyChanging("StuHisExerId");
                // Null is allowed, in line with IsNullable=true.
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
        public global::System.String GraAnalyContent
        {
            get
            {
                return _GraAnalyContent;
            }
            set
            {
                OnGraAnalyContentChanging(value);
                ReportPropertyChanging("GraAnalyContent");
                // The true flag permits null. It must match IsNullable=true, because false would
                // make SetValidValue throw on null.
                _GraAnalyContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("GraAnalyContent");
                OnGraAnalyContentChanged();
            }
        }
        /// <summary>
        /// An empty string and null are kept as separate values.
        /// </summary>
        private global::System.String _GraAnalyContent;
        partial void OnGraAnalyContentChanging(global::System.String value);
        partial void OnGraAnalyContentChanged();

        #endregion

        #region 导航属性
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_StuHisExerGraAnaly_StuHistoryExer", "StuHistoryExer")]
        public StuHistoryExer StuHistoryExer
        {
            get
            {
                // Reads go through the relationship manager every time, returning the reference's
                // Value or null when nothing is related. The association and role strings are
                // matched against the model only at run time.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerGraAnaly_StuHistoryExer", "StuHistoryExer").Value;
            }
            // The reference end holds one entity, so assignment replaces it and null clears it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerGraAnaly_StuHistoryExer", "StuHistoryExer").Value = value;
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
                // Exposes the EntityReference object with the related key and loading state. This
                // member is marked DataMember, while the StuHistoryExer property is kept out of
                // XML and SOAP serialization.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerGraAnaly_StuHistoryExer", "StuHistoryExer");
            }
            set
            {
                // A null value leaves the existing reference unchanged. Anything else is wired in
                // through InitializeRelatedReference, which attaches a reference object created
                // elsewhere, such as by a deserializer.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StuHistoryExer>("WriteSysUnDBModel.FK_StuHisExerGraAnaly_StuHistoryExer", "StuHistoryExer", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
