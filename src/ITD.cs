/*
 * Holds the six terms-of-sale elements of an ITD segment as strings and returns the segment string
 * General.GetSegment gives for this instance; the constructor sets the code, the separators and
 * the element order beforehand.
 */
using System;

namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The terms of sale: discount and net days.
    /// </summary>
    class ITD
    {
        #region Properties

        public string TermsTypeCode { get; set; }
        public string TermsBasisDateCode { get; set; }
        /// <summary>
        /// Percent and days are kept as text, so no number check or rounding happens here.
        /// </summary>
        public string TermsDiscountPercent { get; set; }
        public string TermsDiscountDaysDue { get; set; }
        public string TermsNetDays { get; set; }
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

        public ITD()
        {
            _General = new General();
            _SegmentCode = "ITD";
            _SegmentSeperator = @"\";
            _DataSeperator = "*";
            // Six names, in declaration order.
            _Component_Sequence =
            "TermsTypeCode,TermsBasisDateCode,TermsDiscountPercent,TermsDiscountDaysDue,"+
            "TermsNetDays,Description";
        }
        #endregion
    }
}
