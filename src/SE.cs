/*
 * Holds the two SE elements as strings and returns the segment string General.GetSegment gives for
 * it; the constructor sets the code, the separators and the element order.
 */
using System;

namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The SE transaction set trailer.
    /// </summary>
    class SE
    {
        #region Properties

        /// <summary>
        /// The segment count is text supplied by the caller; nothing here counts segments.
        /// </summary>
        public string NumberOfIncludedSegments { get; set; }
        public string TransactionSetControlNumber { get; set; }

        private General _General { get; set; }

        public string GetSegment(Type MyType)
        {
            return _General.GetSegment(MyType, this);
        }
        #endregion
        #region Fields

        public string _SegmentCode { get; set; }
        public string _DataSeperator { get; set; }
        public string _Component_Sequence { get; set; }
        public string _SegmentSeperator { get; set; }

        #endregion

        #region Constructor

        public SE()
        {
            _General = new General();
            _SegmentCode = "SE";
            _SegmentSeperator = @"\";
            _DataSeperator = "*";
            // Count, then control number.
            _Component_Sequence = "NumberOfIncludedSegments,TransactionSetControlNumber";
        }
        #endregion
    }
}
