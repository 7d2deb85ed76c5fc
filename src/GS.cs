/*
 * Keeps the eight GS elements as strings and returns the string General.GetSegment gives for this
 * object; the constructor first fixes the code GS, the separators and the element order, so only
 * the values remain to be set.
 */
using System;

namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The GS functional group header.
    /// </summary>
    class GS
    {
        #region Properties

        public string FunctionalIdentifierCode { get; set; }
        public string ApplicationSendersCode { get; set; }
        public string ApplicationReceiversCode { get; set; }
        /// <summary>
        /// Date and Time are free text; no format or clock is applied here.
        /// </summary>
        public string Date { get; set; }
        public string Time { get; set; }
        public string GroupControlNumber { get; set; }
        public string ResponsibleAgencyCode { get; set; }
        public string VersionReleaseIndustryIdentifierCode { get; set; }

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

        public GS()
        {
            _General = new General();
            _SegmentCode = "GS";
            _SegmentSeperator = @"\";
            _DataSeperator = "*";
            // Eight property names in declaration order; Date and Time sit fourth and fifth.
            _Component_Sequence =
            "FunctionalIdentifierCode,ApplicationSendersCode,ApplicationReceiversCode,Date,Time,"+
            "GroupControlNumber,ResponsibleAgencyCode,VersionReleaseIndustryIdentifierCode";
        }
        #endregion
    }
}
