/*
 * Holds the sixteen elements of the ISA header as strings, null until set, and returns the segment
 * string that General.GetSegment gives for this object and the caller's Type. The constructor
 * presets the code ISA, a backslash segment separator, an asterisk element separator and the
 * element order, so a caller only fills values and calls GetSegment. No value is checked in this
 * class.
 */
using System;

namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The ISA interchange control header that opens every interchange.
    /// </summary>
    class ISA
    {
        #region Properties

        public string AuthorizationInformationQualifier { get; set; }
        public string AuthorizationInformation { get; set; }
        public string SecurityInformationQualifier { get; set; }
        public string SecurityInformation { get; set; }
        public string InterchangeIDQualifierSender { get; set; }
        public string InterchangeSenderID { get; set; }
        public string InterchangeIDQualifierReceiver { get; set; }
        public string InterchangeReceiverID { get; set; }
        public string InterchangeDate { get; set; }
        public string InterchangeTime { get; set; }
        public string InterchangeControlStandardsIdentifier { get; set; }
        public string InterchangeControlVersionNumber { get; set; }
        public string InterchangeControlNumber { get; set; }
        public string AcknowledgmentRequested { get; set; }
        public string UsageIndicator { get; set; }
        /// <summary>
        /// This is an element value passed along like the others; it does not change _DataSeperator
        /// or _SegmentSeperator, which stay as the constructor set them.
        /// </summary>
        public string ComponentElementSeperator { get; set; }

        private General _General { get; set; }

        public string GetSegment(Type MyType)
        {
            // MyType is passed on exactly as given.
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

        public ISA()
        {
            _General = new General();
            _SegmentCode = "ISA";
            _SegmentSeperator = @"\";
            _DataSeperator = "*";
            // Sixteen names, one per property above, in the same order.
            _Component_Sequence =
            "AuthorizationInformationQualifier,AuthorizationInformation,"+
            "SecurityInformationQualifier,SecurityInformation,InterchangeIDQualifierSender,"+
            "InterchangeSenderID,InterchangeIDQualifierReceiver,InterchangeReceiverID,"+
            "InterchangeDate,InterchangeTime,InterchangeControlStandardsIdentifier,"+
            "InterchangeControlVersionNumber,InterchangeControlNumber,AcknowledgmentRequested,"+
            "UsageIndicator,ComponentElementSeperator";
        }
        #endregion
    }
}
