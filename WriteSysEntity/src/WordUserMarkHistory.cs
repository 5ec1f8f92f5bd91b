/*
 * Defines the entity-model class for one stored word mark, keyed by WordUserMarkHistoryId and tied
 * to a history exercise by StuHistoryExerId. Its setters route every change through
 * ReportPropertyChanging and ReportPropertyChanged, which is how the owning object context notices
 * the edit and includes it on save.
 */
namespace WriteSysEntity.DB
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// A word-level mark a user made on a history exercise (StuHistoryExerId); it goes when the history
    /// exercise is deleted.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="WordUserMarkHistory")]
    public partial class WordUserMarkHistory : EntityObject
    {
        /// <summary>
        /// Creates a new WordUserMarkHistory with its key and required values.
        /// </summary>
        public static WordUserMarkHistory CreateWordUserMarkHistory(int wordUserMarkHistoryId, int stuHistoryExerId)
        {
            // Only the key and the exercise id are set here; both are non-nullable ints, so a mark
            // built with the bare constructor starts with 0 in each.
            WordUserMarkHistory wordUserMarkHistory = new WordUserMarkHistory();
            wordUserMarkHistory.WordUserMarkHistoryId = wordUserMarkHistoryId;
            wordUserMarkHistory.StuHistoryExerId = stuHistoryExerId;
            return wordUserMarkHistory;
        }

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int WordUserMarkHistoryId
        {
            get { return _WordUserMarkHistoryId; }
            // The equality check lets a reassignment of the same key pass without change
            // notifications, so it is not reported as a key edit; the StuHistoryExerId setter
            // below reports even an unchanged value.
            set { if (_WordUserMarkHistoryId != value) { ReportPropertyChanging("WordUserMarkHistoryId"); _WordUserMarkHistoryId = StructuralObject.SetValidValue(value); ReportPropertyChanged("WordUserMarkHistoryId"); } }
        }
        private int _WordUserMarkHistoryId;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int StuHistoryExerId
        {
            get { return _StuHistoryExerId; }
            set { ReportPropertyChanging("StuHistoryExerId"); _StuHistoryExerId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StuHistoryExerId"); }
        }
        private int _StuHistoryExerId;
    }
}
