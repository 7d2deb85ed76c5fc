/*
 * Holds six string fields for a segment coded "AK4", plus its separators and an ordered list of
 * the field names. It builds its segment text by handing itself and a caller-supplied Type to a
 * General helper that each instance creates in its constructor.
 */
using System; 

namespace GARLADOR.Brivotor 
{
    class AK4
    {
        #region Component Properties
        public string PositionInSegment { get; set; }
        public string ElementPositionInSegment { get; set; }
        public string ComponentDataElementPositionInComposite { get; set; }
        public string DataElementReferenceNumber { get; set; }
        public string DataElementSyntaxErrorCode { get; set; }
        public string CopyOfBadDataElement { get; set; }
        private General _General { get; set; }
        public string GetSegment(Type MyType)
        {
            // Nothing is formatted here; this instance goes to General unchanged.
            return _General.GetSegment(MyType, this);
        }
        public string _SegmentCode { get; set; }
        public string _Component_Sequence { get; set; }
        public AK4()
        { 
            _General = new General(); 
            _SegmentCode = "AK4";
            _SegmentSeperator = "\\";
            _DataSeperator = "*";
            // Lists all six data properties by their exact names, in declaration order.
            _Component_Sequence = "PositionInSegment,ElementPositionInSegment,ComponentDataElementPositionInComposite,DataElementReferenceNumber,DataElementSyntaxErrorCode,CopyOfBadDataElement";
        }

        public  string _DataSeperator { get; set; }
        public  string _SegmentSeperator { get; set; }
        #endregion
    }
}
