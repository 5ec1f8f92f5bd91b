/*
 * Stores, for one student identified by stuId and stuName, double values named tobe, aux, conj,
 * prep, vb, vbg, vbn, vbd, nn, jjr, jjs, rbr and rbs. Each is a private field behind a plain
 * get/set property, so the class computes nothing and keeps every value exactly as assigned.
 */
namespace WriteSysUtil
{
    public class StuExerSentIndexInfo
    {

        /// <summary>
        /// Neither stuId nor stuName is checked, and a new instance starts with 0 and null.
        /// </summary>
        private int _stuId;
        private string _stuName;
        /// <summary>
        /// These four values and the nine below are all doubles that default to 0.0, so an
        /// unassigned value cannot be told apart from an assigned zero.
        /// </summary>
        private double _tobe;
        private double _aux;
        private double _conj;
        private double _prep;

        /// <summary>
        /// This second group is declared apart from tobe through prep, but all thirteen values are
        /// treated alike. No total, range or relation among them is enforced, so negative values
        /// are stored unchanged.
        /// </summary>
        private double _vb;
        private double _vbg;
        private double _vbn;
        private double _vbd;
        private double _nn;
        private double _jjr;
        private double _jjs;
        private double _rbr;
        private double _rbs;


        /// <summary>
        /// Each property reads and writes only the field with the same name and a leading
        /// underscore; for example, vbg uses _vbg.
        /// </summary>
        public int stuId
        {
            get
            {
                return _stuId;
            }
            set
            {
                _stuId = value;
            }
        }
        public string stuName
        {
            get
            {
                return _stuName;
            }
            set
            {
                _stuName = value;
            }
        }
        public double tobe
        {
            get
            {
                return _tobe;
            }
            set
            {
                _tobe = value;
            }
        }
        public double aux
        {
            get
            {
                return _aux;
            }
            set
            {
                _aux = value;
            }
        }
        public double conj
        {
            get
            {
                return _conj;
            }
            set
            {
                _conj = value;
            }
        }
        public double prep
        {
            get
            {
                return _prep;
            }
            set
            {
                _prep = value;
            }
        }

        public double vb
        {
            get
            {
                return _vb;
            }
            set
            {
                _vb = value;
            }
        }
        public double vbg
        {
            get
            {
                return _vbg;
            }
            set
            {
                _vbg = value;
            }
        }
        public double vbn
        {
            get
            {
                return _vbn;
            }
            set
            {
                _vbn = value;
            }
        }
        public double vbd
        {
            get
            {
                return _vbd;
            }
            set
            {
                _vbd = value;
            }
        }
        public double nn
        {
            get
            {
                return _nn;
            }
            set
            {
                _nn = value;
            }
        }
        public double jjr
        {
            get
            {
                return _jjr;
            }
            set
            {
                _jjr = value;
            }
        }
        public double jjs
        {
            get
            {
                return _jjs;
            }
            set
            {
                _jjs = value;
            }
        }
        public double rbr
        {
            get
            {
                return _rbr;
            }
            set
            {
                _rbr = value;
            }
        }
        public double rbs
        {
            get
            {
                return _rbs;
            }
            set
            {
                _rbs = value;
            }
        }


    }
}
