/*
 * Holds the two IEA elements as strings and returns the segment string that a General object, made
 * in the constructor together with the code, separators and element order, gives for this
 * instance.
 */
using System;

namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The IEA interchange control trailer.
    /// </summary>
    class IEA
    {
        #region Properties

        public string NumberOfIncludedFunctionalGroup { get; set; }
        public string InterchangeControlNumber { get; set; }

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

        public IEA()
        {
            _General = new General();
            _SegmentCode = "IEA";
            _SegmentSeperator = @"\";
            _DataSeperator = "*";
            // The number of groups comes first, then the control number.
            _Component_Sequence = "NumberOfIncludedFunctionalGroup,InterchangeControlNumber";
        }
        #endregion
    }
}
