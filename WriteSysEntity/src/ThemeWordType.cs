/*
 * Defines an Entity Framework entity mapped to the ThemeWordType type of the WriteSysUnDBModel
 * model. It holds an integer key, two nullable integers, a nullable string and a single link to a
 * ThemeWord. Each scalar setter notifies the owning EntityObject before and after writing, so an
 * attached ObjectContext can track the change. Each value also passes through
 * StructuralObject.SetValidValue. The ThemeWord link is read and written through the relationship
 * manager under the FK_ThemeWordType_ThemeWord association, either directly or through its
 * EntityReference wrapper.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WriteSysEntity.DB
{
    ///<summary>
    /// 没有元数据文档可用。
    ///</summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="ThemeWordType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ThemeWordType : EntityObject
    {
        #region 工厂方法
    
        ///<summary>
        /// 创建新 ThemeWordType 对象。
        ///</summary>
        ///<param name="themeWordTypeId">ThemeWordTypeId 属性的初始值。</param>
        public static ThemeWordType CreateThemeWordType(global::System.Int32 themeWordTypeId)
        {
            // Only the key is set, so the nullable columns start as null and no ThemeWord is
            // linked until the caller assigns them.
            ThemeWordType themeWordType = new ThemeWordType();
            themeWordType.ThemeWordTypeId = themeWordTypeId;
            return themeWordType;
        }

        #endregion
        #region 基元属性
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ThemeWordTypeId
        {
            get
            {
                return _ThemeWordTypeId;
            }
            set
            {
                // The key is written only when it differs, so assigning the current id raises no
                // notifications. Changing the key of an entity already tracked by a context is
                // refused by the change tracker.
                if (_ThemeWordTypeId != value)
                {
                    ReportPropertyChanging("ThemeWordTypeId");
                    _ThemeWordTypeId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ThemeWordTypeId");
                }
            }
        }
        private global::System.Int32 _ThemeWordTypeId;
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ThemeWordId
        {
            get
            {
                return _ThemeWordId;
            }
            set
            {
                // Unlike the key, this setter reports a change on every assignment, including one
                // that repeats the current value.
                ReportPropertyChanging("ThemeWordId");
                _ThemeWordId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ThemeWordId");
            }
        }
        private global::System.Nullable<global::System.Int32> _ThemeWordId;
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ThemeWordTypeText
        {
            get
            {
                return _ThemeWordTypeText;
            }
            set
            {
                ReportPropertyChanging("ThemeWordTypeText");
                // The true flag lets null through. With false, SetValidValue would throw a
                // ConstraintException on null.
                _ThemeWordTypeText = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ThemeWordTypeText");
            }
        }
        private global::System.String _ThemeWordTypeText;
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ThemeWordTypeName
        {
            get
            {
                return _ThemeWordTypeName;
            }
            set
            {
                ReportPropertyChanging("ThemeWordTypeName");
                // This column is typed as a nullable integer; the string value is kept in
                // ThemeWordTypeText.
                _ThemeWordTypeName = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ThemeWordTypeName");
            }
        }
        private global::System.Nullable<global::System.Int32> _ThemeWordTypeName;

        #endregion

        #region 导航属性
    
        ///<summary>
        /// 没有元数据文档可用。
        ///</summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_ThemeWordType_ThemeWord", "ThemeWord")]
        public WriteSysEntity.DB.ThemeWord ThemeWord
        {
            get
            {
                // Value is the ThemeWord currently at this end of the association, or null when
                // none is linked or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.ThemeWord>("WriteSysUnDBModel.FK_ThemeWordType_ThemeWord", "ThemeWord").Value;
            }
            // Assigning a ThemeWord relinks this entity to it, and assigning null removes the
            // link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.ThemeWord>("WriteSysUnDBModel.FK_ThemeWordType_ThemeWord", "ThemeWord").Value = value;
            }
        }
        /// <summary>
        /// 没有元数据文档可用。
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<WriteSysEntity.DB.ThemeWord> ThemeWordReference
        {
            get
            {
                // Returns the wrapper for the same association end that ThemeWord reads, giving
                // access to Load, IsLoaded and EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WriteSysEntity.DB.ThemeWord>("WriteSysUnDBModel.FK_ThemeWordType_ThemeWord", "ThemeWord");
            }
            set
            {
                // A null wrapper is ignored; a non-null one is attached through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WriteSysEntity.DB.ThemeWord>("WriteSysUnDBModel.FK_ThemeWordType_ThemeWord", "ThemeWord", value);
                }
            }
        }

        #endregion
    }
}
