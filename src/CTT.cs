/*
 * Carries the six elements of a CTT segment as strings and returns the segment string
 * General.GetSegment gives for it; the constructor presets the code, the separators and the
 * element order.
 */
using System;

namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The transaction totals: the line item count and hash total.
    /// </summary>
    class CTT
    {
        #region Properties

        /// <summary>
        /// Both counts are text set by the caller; nothing in this class counts lines or sums
        /// quantities.
        /// </summary>
        public string NumberOfLineItems { get; set; }
        public string HashTotal { get; set; }
        public string Weight { get; set; }
        public string UnitOrBasisForMeasurmentCode { get; set; }
        public string Volume { get; set; }
        public string Description { get; set; }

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

        public CTT()
        {
            _General = new General();
            _SegmentCode = "CTT";
            _SegmentSeperator = @"\";
            _DataSeperator = "*";
            // Six names, in the order of the properties.
            _Component_Sequence =
            "NumberOfLineItems,HashTotal,Weight,UnitOrBasisForMeasurmentCode,Volume,Description";
        }
        #endregion
    }
}
