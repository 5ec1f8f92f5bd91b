/*
 * Represents the FunTheme entity of the WriteSysUnDBModel model: an integer key, an optional text
 * and a collection of related ThemeType entities. Scalar writes report to the change tracker
 * around the field assignment, and the collection is read and written only through the entity's
 * RelationshipManager.
 */
#pragma warning disable 1591

namespace WriteSysEntity.DB
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable, global::System.Runtime.Serialization.DataContractAttribute(IsReference=true), global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="FunTheme")]
    public partial class FunTheme : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new FunTheme object.
        /// </summary>
        /// <param name="themeId">Initial value of the ThemeId property.</param>
        public static FunTheme CreateFunTheme(global::System.Int32 themeId)
        {
            // Creates a detached theme with only the key set; ThemeText stays null because the
            // model allows it.
            FunTheme funTheme = new FunTheme();
            // With themeId 0 the key setter's guard sees 0 == 0 and raises nothing; any other id
            // reports a change from 0.
            funTheme.ThemeId = themeId;
            return funTheme;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ThemeId
        {
            get
            {
                return _ThemeId;
            }
            set
            {
                // The guard skips every step when the same key is assigned again, so repeated
                // writes of an unchanged id produce no tracker activity.
                if (_ThemeId != value)
                {
                    OnThemeIdChanging(value);
                    ReportPropertyChanging("ThemeId");
                    _ThemeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ThemeId");
                    OnThemeIdChanged();
                }
            }
        }
        private global::System.Int32 _ThemeId;
        partial void OnThemeIdChanging(global::System.Int32 value);
        partial void OnThemeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ThemeText
        {
            get
            {
                return _ThemeText;
            }
            set
            {
                // The hook sees the new text before the field changes; a throwing implementation
                // elsewhere would abort the write before the changing report is sent.
                OnThemeTextChanging(value);
                ReportPropertyChanging("ThemeText");
                // The true argument permits null, so clearing the text is accepted and stored as
                // null.
                _ThemeText = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ThemeText");
                OnThemeTextChanged();
            }
        }
        private global::System.String _ThemeText;
        partial void OnThemeTextChanging(global::System.String value);
        partial void OnThemeTextChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_ThemeType_Theme", "ThemeType")]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::WriteSysEntity.DB.ThemeType> ThemeType
        {
            get
            {
                // Looks up the ThemeType collection by the fully qualified FK_ThemeType_Theme name
                // and role; a mismatch with the attribute's names breaks the lookup.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::WriteSysEntity.DB.ThemeType>("WriteSysUnDBModel.FK_ThemeType_Theme", "ThemeType");
            }
            set
            {
                // Assigning null does nothing; the getter keeps returning the collection the
                // relationship manager already holds.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::WriteSysEntity.DB.ThemeType>("WriteSysUnDBModel.FK_ThemeType_Theme", "ThemeType", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
