/*
 * Holds five string fields for a segment coded "RDR" and forwards this instance with a
 * caller-supplied Type to a General helper to build the segment text.
 */
using System; 

namespace GARLADOR.Brivotor 
{
    class RDR
    {
        #region Component Properties
        public string ReturnsDispositionCode { get; set; }
        public string ReturnRequestReasonCode { get; set; }
        /// <summary>
        /// The field-order string in the constructor uses this same spelling.
        /// </summary>
        public string RetrunResponseReasonCode { get; set; }
        public string Description { get; set; }
        public string YesNoConditionOrReasonCode { get; set; }
        private General _General { get; set; }
        public string GetSegment(Type MyType)
        {
            return _General.GetSegment(MyType, this);
        }
        public string _SegmentCode { get; set; }
        public string _Component_Sequence { get; set; }
        public RDR()
        { 
            _General = new General(); 
            _SegmentCode = "RDR";
            _SegmentSeperator = "\\";
            _DataSeperator = "*";
            // Five names in declaration order, matching the data properties one for one.
            _Component_Sequence = "ReturnsDispositionCode,ReturnRequestReasonCode,RetrunResponseReasonCode,Description,YesNoConditionOrReasonCode";
        }

        public  string _DataSeperator { get; set; }
        public  string _SegmentSeperator { get; set; }
        #endregion
    }
}
