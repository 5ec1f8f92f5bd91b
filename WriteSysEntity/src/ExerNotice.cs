/*
 * Maps the ExerNotice entity of WriteSysUnDBModel onto an EntityObject with an integer key, a
 * required UserID, required NoticeTitle and ObjClassID strings, an optional NoticeContent and a
 * required Time. Every setter reports the change to the tracker around its field write. The string
 * setters pass a flag to SetValidValue that decides whether null is accepted.
 */
#pragma warning disable 1591

namespace WriteSysEntity.DB
{
    #region 实体
    
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="WriteSysUnDBModel", Name="ExerNotice")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ExerNotice : global::System.Data.Objects.DataClasses.EntityObject
    {
        
        #region Factory Method
    
        /// <summary>
        /// Sets every non-nullable member, so a new notice lacks only NoticeContent. Passing null
        /// for noticeTitle or objClassID throws a ConstraintException from the setter before the
        /// method returns, because SetValidValue rejects null when its flag is false.
        /// </summary>
        public static ExerNotice CreateExerNotice(int exerNoticeID, int userID, string noticeTitle, global::System.DateTime time, string objClassID)
        {
            ExerNotice exerNotice = new ExerNotice();
            exerNotice.ExerNoticeID = exerNoticeID;
            exerNotice.UserID = userID;
            exerNotice.NoticeTitle = noticeTitle;
            exerNotice.Time = time;
            exerNotice.ObjClassID = objClassID;
            return exerNotice;
        }

        #endregion

        #region 简单属性
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int ExerNoticeID
        {
            get
            {
                return _ExerNoticeID;
            }
            set
            {
                // Writing the same key value again raises no notifications; only a different value
                // is reported.
                if (_ExerNoticeID != value)
                {
                    this.ReportPropertyChanging("ExerNoticeID");
                    _ExerNoticeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ExerNoticeID");
                }
            }
        }
        private int _ExerNoticeID;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                this.ReportPropertyChanging("UserID");
                _UserID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UserID");
            }
        }
        private int _UserID;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string NoticeTitle
        {
            get
            {
                return _NoticeTitle;
            }
            set
            {
                this.ReportPropertyChanging("NoticeTitle");
                // The false flag makes NoticeTitle required: a null title throws here, before
                // anything reaches the database, while an empty string is accepted because only
                // null is checked.
                _NoticeTitle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("NoticeTitle");
            }
        }
        private string _NoticeTitle;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string NoticeContent
        {
            get
            {
                return _NoticeContent;
            }
            set
            {
                this.ReportPropertyChanging("NoticeContent");
                // The true flag lets NoticeContent be set to null and stored as an empty column.
                _NoticeContent = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NoticeContent");
            }
        }
        private string _NoticeContent;
    
        /// <summary>
        /// DateTime is a value type, so Time can never be null. It holds DateTime.MinValue until
        /// assigned, which is why the factory takes it as a required argument.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Time
        {
            get
            {
                return _Time;
            }
            set
            {
                this.ReportPropertyChanging("Time");
                _Time = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Time");
            }
        }
        private global::System.DateTime _Time;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string ObjClassID
        {
            get
            {
                return _ObjClassID;
            }
            set
            {
                this.ReportPropertyChanging("ObjClassID");
                // Held as a required string. As with NoticeTitle, a null value throws here, and an
                // empty string passes.
                _ObjClassID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ObjClassID");
            }
        }
        private string _ObjClassID;

        #endregion

    }
    
    #endregion
    
    
}
