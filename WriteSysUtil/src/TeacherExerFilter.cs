/*
 * Bundles the criteria for filtering teacher exercises: exercise, class, teacher and department
 * IDs, start and end dates plus a further First date, an exercise type and a publish state. All
 * members are plain accessors, so the class does nothing to keep the dates in order or the IDs
 * valid.
 */
using System;
using System.Xml.Serialization;  //加当前命名空间

namespace WriteSysUtil
{
    public class TeacherExerFilter
{
        private int _teachExerId;
        
        public int teachExerId
        {
            get {return _teachExerId; }
            set { _teachExerId = value; }
        }

        private int _classSetId;

        
        public int classSetId
        {
            get { return _classSetId; }
            set { _classSetId = value; }
        }

        /// <summary>
        /// DateTime is a value type, so an unset DStart, DEnd or First reads as DateTime.MinValue
        /// and cannot be told apart from that date.
        /// </summary>
        private DateTime _dStart;

        public DateTime DStart
        {
            get { return _dStart; }
            set { _dStart = value; }
        }

        private DateTime _dEnd;

        public DateTime DEnd
        {
            get { return _dEnd; }
            set { _dEnd = value; }
        }
        private string _exerType;

        public string exerType
        {
            get { return _exerType; }
            set { _exerType = value; }
        }

        /// <summary>
        /// Like the other int IDs here, it reads 0 when not set.
        /// </summary>
        private int _teaId;

        public int teaId
        {
            get { return _teaId; }
            set { _teaId = value; }
        }

        private DateTime _first;

        public DateTime First
        {
            get { return _first; }
            set { _first = value; }
        }
        private int _DepartmentId;

        public int DepartmentId
        {
            get { return _DepartmentId; }
            set { _DepartmentId = value; }
        }
        


        //发布状态
        private string _publishState;

        /// <summary>
        /// A string, so any state text is accepted without checking.
        /// </summary>
        public string publishState
        {
            get { return _publishState; }
            set { _publishState = value; }
        }
    }
}
