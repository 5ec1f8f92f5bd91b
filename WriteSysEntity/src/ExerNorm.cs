/*
 * Maps one row of the ExerNorm entity set of the WriteSysUnDBModel conceptual model onto an Entity
 * Framework EntityObject. The row holds an integer key, a required CategoryID, an optional
 * SysUserId and a run of nullable double figures whose names start with Standard_ or Standaed_.
 * Each scalar setter wraps its field write in ReportPropertyChanging and ReportPropertyChanged, so
 * the object context's change tracker and any PropertyChanging/PropertyChanged subscribers see the
 * write. The Category property and CategoryReference go through one RelationshipManager reference,
 * named by the association FK_ExerNorm_Category and the role Category, so both read and write the
 * same relationship end. Warning 1591 about missing XML comments is switched off for the rest of
 * the file.
 */
#pragma warning disable 1591

namespace WriteSysEntity.DB
{
    #region 实体
    
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="ExerNorm")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExerNorm : global::System.Data.Objects.DataClasses.EntityObject
    {
        
        #region Factory Method
    
        /// <summary>
        /// Builds a detached instance with only the two non-nullable integers set, so every
        /// Standard_ and Standaed_ figure and SysUserId stay null until a caller assigns them.
        /// Example: CreateExerNorm(0, 3) leaves ExerNormId at 0 and raises no key notification,
        /// because the field already holds 0 and the key setter skips equal values. Setting
        /// CategoryID to 3 raises both notifications.
        /// </summary>
        public static ExerNorm CreateExerNorm(int exerNormId, int categoryID)
        {
            ExerNorm exerNorm = new ExerNorm();
            exerNorm.ExerNormId = exerNormId;
            exerNorm.CategoryID = categoryID;
            return exerNorm;
        }

        #endregion

        #region 双向导航属性

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related Category out of XML and SOAP serialization.
        /// The property also carries no DataMember, so a DataContract copy carries this
        /// relationship only through CategoryReference.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("WriteSysUnDBModel", "FK_ExerNorm_Category", "Category")]
        public global::WriteSysEntity.DB.Category Category
        {
            get
            {
                // Reads Value on the shared EntityReference, so this returns the Category now
                // attached at that end, or null when none is attached or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::WriteSysEntity.DB.Category>("WriteSysUnDBModel.FK_ExerNorm_Category", "Category").Value;
            }
            // Assigning writes Value on the same EntityReference, so a new Category replaces the
            // old one at this end, and assigning null removes the related entity rather than
            // throwing.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::WriteSysEntity.DB.Category>("WriteSysUnDBModel.FK_ExerNorm_Category", "Category").Value = value;
            }
        }
        
        /// <summary>
        /// Exposes the EntityReference object itself rather than the entity. Through it a caller
        /// can read the related EntityKey or call Load. DataMember lets DataContract serialization
        /// write it, and Browsable(false) hides it from property grids.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::WriteSysEntity.DB.Category> CategoryReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::WriteSysEntity.DB.Category>("WriteSysUnDBModel.FK_ExerNorm_Category", "Category");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null one goes to InitializeRelatedReference, which attaches the given
                // reference to this object's relationship manager; DataContract deserialization
                // relies on this to restore the reference onto a fresh object.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::WriteSysEntity.DB.Category>("WriteSysUnDBModel.FK_ExerNorm_Category", "Category", value);
                }
            }
        }

        #endregion
        #region 简单属性
    
        /// <summary>
        /// EntityKeyProperty=true makes ExerNormId the identity the object context uses to match
        /// this object to its row, and IsNullable=false matches its non-nullable int type.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int ExerNormId
        {
            get
            {
                return _ExerNormId;
            }
            set
            {
                // Only the key setter has this equality check, so writing back the value the key
                // already holds raises no change events and is not reported to the tracker as an
                // edit of the key.
                if (_ExerNormId != value)
                {
                    // The order matters: the tracker is told before the field changes and again
                    // after it. This lets it see the old value first and the new one second.
                    this.ReportPropertyChanging("ExerNormId");
                    // For an int, SetValidValue returns its argument unchanged, so 0 and negative
                    // numbers are accepted as keys here without any check.
                    _ExerNormId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ExerNormId");
                }
            }
        }
        private int _ExerNormId;
    
        /// <summary>
        /// Required integer. Unlike the key, its setter has no equality check, so assigning the
        /// value it already holds, such as 3 over 3, still raises both notifications.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                this.ReportPropertyChanging("CategoryID");
                _CategoryID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CategoryID");
            }
        }
        private int _CategoryID;
    
        /// <summary>
        /// Optional integer. Null leaves the column empty, and IsNullable=true in the mapping
        /// attribute is what allows that.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> SysUserId
        {
            get
            {
                return _SysUserId;
            }
            set
            {
                this.ReportPropertyChanging("SysUserId");
                _SysUserId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SysUserId");
            }
        }
        private global::System.Nullable<int> _SysUserId;
    
        /// <summary>
        /// SetValidValue passes both null and any double through, so this class enforces no range
        /// on this figure. It also enforces no order against Standard_EndWordCount: a start of 500
        /// and an end of 300 are both stored as given.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<double> Standard_StartWordCount
        {
            get
            {
                return _Standard_StartWordCount;
            }
            set
            {
                this.ReportPropertyChanging("Standard_StartWordCount");
                // Assigning null clears the figure and still goes through the same pair of
                // notifications as any other value.
                _Standard_StartWordCount = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Standard_StartWordCount");
            }
        }
        private global::System.Nullable<double> _Standard_StartWordCount;
    
        /// <summary>
        /// Paired with Standard_StartWordCount only by name. Each setter writes its own field, and
        /// neither reads or adjusts the other.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<double> Standard_EndWordCount
        {
            get
            {
                return _Standard_EndWordCount;
            }
            set
            {
                // The string given to ReportPropertyChanging and ReportPropertyChanged must equal
                // the property's name. If the property is renamed but these strings are not, the
                // notifications name a member the tracker cannot find.
                this.ReportPropertyChanging("Standard_EndWordCount");
                _Standard_EndWordCount = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Standard_EndWordCount");
            }
        }
        private global::System.Nullable<double> _Standard_EndWordCount;
    
        /// <summary>
        /// Nullable double rather than int, so fractional values such as 12.5 are stored as given.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<double> Standard_SentCount
        {
            get
            {
                return _Standard_SentCount;
            }
            set
            {
                this.ReportPropertyChanging("Standard_SentCount");
                _Standard_SentCount = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Standard_SentCount");
            }
        }
        private global::System.Nullable<double> _Standard_SentCount;
    
        /// <summary>
        /// A plain stored figure. Nothing in this class computes it from other properties, so it
        /// changes only when a caller assigns it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<double> Standard_SentAvgLength
        {
            get
            {
                return _Standard_SentAvgLength;
            }
            set
            {
                this.ReportPropertyChanging("Standard_SentAvgLength");
                _Standard_SentAvgLength = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Standard_SentAvgLength");
            }
        }
        private global::System.Nullable<double> _Standard_SentAvgLength;
    
        /// <summary>
        /// Null and 0 are distinct here: null is stored as an empty column, while 0 is stored as
        /// the number zero.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<double> Standard_WordAvgLength
        {
            get
            {
                return _Standard_WordAvgLength;
            }
            set
            {
                this.ReportPropertyChanging("Standard_WordAvgLength");
                _Standard_WordAvgLength = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Standard_WordAvgLength");
            }
        }
        private global::System.Nullable<double> _Standard_WordAvgLength;
    
        /// <summary>
        /// No bound is enforced on this or the other Percentage-named figures, so values such as
        /// 150 or -5 are stored as given.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<double> Standard_VaguePercentage
        {
            get
            {
                return _Standard_VaguePercentage;
            }
            set
            {
                this.ReportPropertyChanging("Standard_VaguePercentage");
                _Standard_VaguePercentage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Standard_VaguePercentage");
            }
        }
        private global::System.Nullable<double> _Standard_VaguePercentage;
    
        /// <summary>
        /// DataMember includes this figure in DataContract serialization. A null is written out as
        /// a null element rather than omitted, because the attribute leaves EmitDefaultValue at its
        /// default.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<double> Standard_NegPercentage
        {
            get
            {
                return _Standard_NegPercentage;
            }
            set
            {
                this.ReportPropertyChanging("Standard_NegPercentage");
                _Standard_NegPercentage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Standard_NegPercentage");
            }
        }
        private global::System.Nullable<double> _Standard_NegPercentage;
    
        /// <summary>
        /// Setter follows the shared pattern: notify the tracker, write the field through
        /// SetValidValue, notify again.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<double> Standard_AbstPercentage
        {
            get
            {
                return _Standard_AbstPercentage;
            }
            set
            {
                this.ReportPropertyChanging("Standard_AbstPercentage");
                _Standard_AbstPercentage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Standard_AbstPercentage");
            }
        }
        private global::System.Nullable<double> _Standard_AbstPercentage;
    
        /// <summary>
        /// Writing NaN or an infinity is not rejected by SetValidValue; the value is kept exactly
        /// as assigned.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<double> Standard_ToBePercentage
        {
            get
            {
                return _Standard_ToBePercentage;
            }
            set
            {
                this.ReportPropertyChanging("Standard_ToBePercentage");
                _Standard_ToBePercentage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Standard_ToBePercentage");
            }
        }
        private global::System.Nullable<double> _Standard_ToBePercentage;
    
        /// <summary>
        /// Like its neighbours, this member has no default other than null, so a freshly created
        /// ExerNorm reports null here until set.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<double> Standard_ThemePercentage
        {
            get
            {
                return _Standard_ThemePercentage;
            }
            set
            {
                this.ReportPropertyChanging("Standard_ThemePercentage");
                _Standard_ThemePercentage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Standard_ThemePercentage");
            }
        }
        private global::System.Nullable<double> _Standard_ThemePercentage;
    
        /// <summary>
        /// Each of these figures is independent, and no setter here checks that any group of them
        /// sums to a total.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<double> Standard_ThirdPercentage
        {
            get
            {
                return _Standard_ThirdPercentage;
            }
            set
            {
                this.ReportPropertyChanging("Standard_ThirdPercentage");
                _Standard_ThirdPercentage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Standard_ThirdPercentage");
            }
        }
        private global::System.Nullable<double> _Standard_ThirdPercentage;

        /// <summary>
        /// The property name, backing field and notification strings use this exact spelling, and
        /// all must stay identical for change tracking to name the right member.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<double> Standard_fleshEase
        {
            get
            {
                return _Standard_fleshEase;
            }
            set
            {
                this.ReportPropertyChanging("Standard_fleshEase");
                _Standard_fleshEase = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Standard_fleshEase");
            }
        }
        private global::System.Nullable<double> _Standard_fleshEase;

        /// <summary>
        /// The Standaed_ spelling appears in the property, the field and both notification strings.
        /// All of them must stay identical to the conceptual model's member name, since the tracker
        /// finds the member by that string.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<double> Standaed_fleshkincaid
        {
            get
            {
                return _Standaed_fleshkincaid;
            }
            set
            {
                this.ReportPropertyChanging("Standaed_fleshkincaid");
                _Standaed_fleshkincaid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Standaed_fleshkincaid");
            }
        }
        private global::System.Nullable<double> _Standaed_fleshkincaid;

        /// <summary>
        /// Nullable double, so a character position or count held here may be fractional or null,
        /// with no check applied.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<double> Standaed_Startcharacter
        {
            get
            {
                return _Standaed_Startcharacter;
            }
            set
            {
                this.ReportPropertyChanging("Standaed_Startcharacter");
                _Standaed_Startcharacter = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Standaed_Startcharacter");
            }
        }
        private global::System.Nullable<double> _Standaed_Startcharacter;

        /// <summary>
        /// Not checked against Standaed_Startcharacter, so an end smaller than the start is
        /// accepted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<double> Standaed_Endcharacter
        {
            get
            {
                return _Standaed_Endcharacter;
            }
            set
            {
                // As in every setter here, Changing is raised before the write and Changed after
                // it, even when the value is the same as before.
                this.ReportPropertyChanging("Standaed_Endcharacter");
                _Standaed_Endcharacter = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Standaed_Endcharacter");
            }
        }
        private global::System.Nullable<double> _Standaed_Endcharacter;

        #endregion

    }
    
    #endregion
    
    
}
