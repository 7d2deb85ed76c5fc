/*
 * Holds the two GE elements as strings and obtains the segment string from a General object made
 * in the constructor, which also sets the code, the asterisk and backslash separators and the
 * element order.
 */
using System;

namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The GE functional group trailer.
    /// </summary>
    class GE
    {
        #region Properties

        public string NumberOfTranscationSetsIncluded { get; set; }
        public string GroupControlNumber { get; set; }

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

        public GE()
        {
            _General = new General();
            _SegmentCode = "GE";
            _SegmentSeperator = @"\";
            _DataSeperator = "*";
            // Count first, then the control number, as declared.
            _Component_Sequence = "NumberOfTranscationSetsIncluded,GroupControlNumber";
        }
        #endregion
    }
}
