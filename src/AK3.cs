/*
 * Holds the four element values of one AK3 segment and turns them into text through
 * General.GetSegment, which reads _SegmentCode by reflection and writes the non-blank,
 * underscore-free public properties after it.
 */
using System;

namespace GARLADOR.Brivotor
{    
    class AK3
    {
        #region Properties

        public string SegmentIDCode { get; set; }
        public string SegmentPositionInTranscationSet { get; set; }
        public string LoopIdentifierCode { get; set; }
        public string SegementSyntaxErrorCode { get; set; }

        /// <summary>
        /// Private, so the public-only GetProperties call in General.GetSegment never sees it.
        /// </summary>
        private General _General { get; set; }
        
        public string GetSegment(Type MyType)
        {
            return _General.GetSegment(MyType, this);            
        }
        #endregion
        #region Fields

        /// <summary>
        /// The leading underscore keeps this and the fields below out of the element list;
        /// General.GetSegment reads _SegmentCode by name as the segment prefix.
        /// </summary>
        public string _SegmentCode { get; set; }
        public string _DataSeperator { get; set; }
        public string _Component_Sequence { get; set; }
        public string _SegmentSeperator { get; set; }

        #endregion

        #region Constructor

        public AK3()
        {
            // Initializing Feilds  
            _General = new General();
            _SegmentCode = "AK3";
            _SegmentSeperator = @"\";
            _DataSeperator = "*";
            // The names here are the element order of the segment, the loop identifier third.
            _Component_Sequence = "SegmentIDCode,SegmentPositionInTranscationSet,LoopIdentifierCode,SegementSyntaxErrorCode";
        }
        #endregion


    }
}
