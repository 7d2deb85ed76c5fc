/*
 * Holds the two ST elements as strings and returns the segment string that General.GetSegment
 * gives for this object, after the constructor has set the code, the separators and the element
 * order.
 */
using System;

namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The ST transaction set header.
    /// </summary>
    class ST
    {
        #region Properties

        /// <summary>
        /// Text set by the caller, such as 850 for a purchase order.
        /// </summary>
        public string TranscationSetIdentifiercode { get; set; }
        public string TranscationSetControlNumber { get; set; }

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

        public ST()
        {
            _General = new General();
            _SegmentCode = "ST";
            _SegmentSeperator = @"\";
            _DataSeperator = "*";
            _Component_Sequence = "TranscationSetIdentifiercode,TranscationSetControlNumber";
        }
        #endregion
    }
}
