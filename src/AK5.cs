/*
 * Carries two string fields for a segment coded "AK5" and hands the building of its text to a
 * private General helper, passing this instance and a caller-supplied Type.
 */
using System; 

namespace GARLADOR.Brivotor 
{
    class AK5
    {
        #region Component Properties
        public string TranscationSetAcknowledgmentCode { get; set; }
        public string TranscationSetSyntaxErrorCode { get; set; }
        private General _General { get; set; }
        public string GetSegment(Type MyType)
        {
            return _General.GetSegment(MyType, this);
        }
        public string _SegmentCode { get; set; }
        public string _Component_Sequence { get; set; }
        public AK5()
        { 
            _General = new General(); 
            _SegmentCode = "AK5";
            _SegmentSeperator = "\\";
            _DataSeperator = "*";
            // Repeats both property names verbatim, including their spelling, in declaration
            // order.
            _Component_Sequence = "TranscationSetAcknowledgmentCode,TranscationSetSyntaxErrorCode";
        }

        /// <summary>
        /// Public setters let a caller swap either separator after construction and before calling
        /// GetSegment.
        /// </summary>
        public  string _DataSeperator { get; set; }
        public  string _SegmentSeperator { get; set; }
        #endregion
    }
}
