/*
 * Holds the city, state or province and postal code of an N4 segment as strings and returns the
 * string General.GetSegment gives for it, using the code, separators and order set in the
 * constructor.
 */
using System;

namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The city, state and postal code of a party.
    /// </summary>
    class N4
    {
        #region Properties

        public string CityName { get; set; }
        public string StateOrProvinceCode { get; set; }
        public string PostalCode { get; set; }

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

        public N4()
        {
            _General = new General();
            _SegmentCode = "N4";
            _SegmentSeperator = @"\";
            _DataSeperator = "*";
            // City, then state or province, then postal code.
            _Component_Sequence = "CityName,StateOrProvinceCode,PostalCode";
        }
        #endregion
    }
}
