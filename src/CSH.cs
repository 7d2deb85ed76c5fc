/*
 * Keeps the ten elements of a CSH segment as string properties and gets its segment string from a
 * private General object, handing it the caller's Type and this instance. Before any call, the
 * constructor sets the CSH code, the asterisk and backslash separators and the element order, so a
 * new object only needs its values.
 */
using System;

namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The sales requirements of an order.
    /// </summary>
    class CSH
    {
        #region Properties

        public string SalesRequirementCode { get; set; }
        public string ActionCode { get; set; }
        public string Amount { get; set; }
        public string AccountNumber { get; set; }
        public string Date { get; set; }
        public string AgencyQualifierCode { get; set; }
        public string SpecialServicesCode { get; set; }
        public string ProductServicesSubstitutionCode { get; set; }
        public string Percent { get; set; }
        public string PercentQualifier { get; set; }

        private General _General { get; set; }

        public string GetSegment(Type MyType)
        {
            // The result comes wholly from General.GetSegment; this class adds nothing to it.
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

        public CSH()
        {
            _General = new General();
            _SegmentCode = "CSH";
            _SegmentSeperator = @"\";
            _DataSeperator = "*";
            // Ten names, matching the properties above one for one.
            _Component_Sequence =
            "SalesRequirementCode,ActionCode,Amount,AccountNumber,Date,AgencyQualifierCode,"+
            "SpecialServicesCode,ProductServicesSubstitutionCode,Percent,PercentQualifier";
        }
        #endregion
    }
}
