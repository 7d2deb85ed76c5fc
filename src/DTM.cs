/*
 * Keeps six string fields for a segment coded "DTM" along with its separators and field order. It
 * produces its segment text only through a General helper, passing itself and a caller-supplied
 * Type.
 */
using System; 

namespace GARLADOR.Brivotor 
{
    class DTM
    {
        #region Component Properties
        public string DateTimeQualifier { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        public string TimeCode { get; set; }
        public string DateTimePeriodFormatQualifier { get; set; }
        public string DateTimePeriod { get; set; }
        private General _General { get; set; }
        public string GetSegment(Type MyType)
        {
            return _General.GetSegment(MyType, this);
        }
        public string _SegmentCode { get; set; }
        public string _Component_Sequence { get; set; }
        /// <summary>
        /// Only the helper, code, separators and field order are set here; the six data properties
        /// remain null until assigned.
        /// </summary>
        public DTM()
        { 
            _General = new General(); 
            _SegmentCode = "DTM";
            _SegmentSeperator = "\\";
            _DataSeperator = "*";
            _Component_Sequence = "DateTimeQualifier,Date,Time,TimeCode,DateTimePeriodFormatQualifier,DateTimePeriod";
        }

        public  string _DataSeperator { get; set; }
        public  string _SegmentSeperator { get; set; }
        #endregion
    }
}
