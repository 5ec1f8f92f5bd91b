/*
 * Maps one ThemeWord row as an Entity Framework EntityObject: an integer key, an optional
 * ThemeTypeId, five nullable strings, a reference to one ThemeType and a collection of
 * ThemeWordType rows. Every scalar setter brackets its assignment with ReportPropertyChanging and
 * ReportPropertyChanged so the object context's change tracking records the edit. The navigation
 * properties hold no fields of their own; each call asks the RelationshipManager by association
 * and role name, so those strings must match the WriteSysUnDBModel model exactly.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;



namespace WriteSysEntity.DB
{
    /// <summary>
    /// IsReference=true makes the data contract serializer keep object identity, so a graph that
    /// loops back through the navigation properties serializes each entity once instead of
    /// recursing.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="ThemeWord")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ThemeWord : EntityObject
    {
        /// <summary>
        /// Sets only the non-nullable key; ThemeTypeId and all strings stay null, which their
        /// IsNullable=true mappings permit.
        /// </summary>
        public static ThemeWord CreateThemeWord(global::System.Int32 themeWordId)
        {
            ThemeWord themeWord = new ThemeWord();
            themeWord.ThemeWordId = themeWordId;
            return themeWord;
        }

        private global::System.Int32 _ThemeWordId;



        private global::System.Nullable<global::System.Int32> _ThemeTypeId;



        private global::System.String _ThemeWordText;



        private global::System.String _Meaning;



        private global::System.String _Mem;



        private global::System.String _PartOfSpeech;



        private global::System.String _Remark;



        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ThemeWordId
        {
            get
            {
                return _ThemeWordId;
            }
            set
            {
                // The equality check means assigning the same key, such as 5 over 5, raises no
                // change notifications; the other setters report even when the value is unchanged.
                if (_ThemeWordId != value)
                {
                    ReportPropertyChanging("ThemeWordId");
                    _ThemeWordId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ThemeWordId");
                }
            }
        }




        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> ThemeTypeId
        {
            get
            {
                return _ThemeTypeId;
            }
            set
            {
                // Reports unconditionally, so assigning the current value still raises both
                // notifications.
                ReportPropertyChanging("ThemeTypeId");
                _ThemeTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ThemeTypeId");
            }
        }




        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ThemeWordText
        {
            get
            {
                return _ThemeWordText;
            }
            set
            {
                ReportPropertyChanging("ThemeWordText");
                // The true argument marks the value nullable, so null is stored instead of
                // rejected; the other string setters follow the same rule.
                _ThemeWordText = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ThemeWordText");
            }
        }




        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Meaning
        {
            get
            {
                return _Meaning;
            }
            set
            {
                ReportPropertyChanging("Meaning");
                _Meaning = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Meaning");
            }
        }




        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Mem
        {
            get
            {
                return _Mem;
            }
            set
            {
                ReportPropertyChanging("Mem");
                _Mem = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Mem");
            }
        }




        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PartOfSpeech
        {
            get
            {
                return _PartOfSpeech;
            }
            set
            {
                ReportPropertyChanging("PartOfSpeech");
                _PartOfSpeech = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PartOfSpeech");
            }
        }




        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Remark
        {
            get
            {
                return _Remark;
            }
            set
            {
                ReportPropertyChanging("Remark");
                _Remark = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Remark");
            }
        }







        /// <summary>
        /// Exposes the ThemeType end of FK_ThemeWord_ThemeType as an EntityReference; this, not the
        /// ThemeType property, is the member the data contract serializes.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ThemeType> ThemeTypeReference
        {
            get
            {
                // Looks the reference up through the RelationshipManager on every call, using the
                // association name and the target role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ThemeType>("WriteSysUnDBModel.FK_ThemeWord_ThemeType", "ThemeType");
            }
            set
            {
                // A null assignment is ignored, so the existing reference is kept; a non-null one
                // is attached through InitializeRelatedReference, as happens when a deserialized
                // reference is restored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ThemeType>("WriteSysUnDBModel.FK_ThemeWord_ThemeType", "ThemeType", value);
                }
            }
        }





        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_ThemeWord_ThemeType", "ThemeType")]
        public ThemeType ThemeType
        {
            get
            {
                // Value is null when no related ThemeType is set or loaded; assigning Value
                // through the same reference adds or replaces the relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ThemeType>("WriteSysUnDBModel.FK_ThemeWord_ThemeType", "ThemeType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ThemeType>("WriteSysUnDBModel.FK_ThemeWord_ThemeType", "ThemeType").Value = value;
            }
        }



        /// <summary>
        /// The many side of FK_ThemeWordType_ThemeWord, holding the ThemeWordType rows tied to this
        /// word; unlike ThemeType, it carries DataMember and is serialized directly.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_ThemeWordType_ThemeWord", "ThemeWordType")]
        public EntityCollection<ThemeWordType> ThemeWordType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ThemeWordType>("WriteSysUnDBModel.FK_ThemeWordType_ThemeWord", "ThemeWordType");
            }
            set
            {
                // Null is ignored here as well, so the current collection is kept; only a non-null
                // collection is attached through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ThemeWordType>("WriteSysUnDBModel.FK_ThemeWordType_ThemeWord", "ThemeWordType", value);
                }
            }
        }


    }
}
