/*
 * Holds the twelve elements of the BEG segment that begins an order, all as strings that stay null
 * until set, and returns whatever the General instance made in the constructor gives for this
 * object. The constructor fixes the segment code, a single backslash as segment separator, an
 * asterisk as element separator and the element order, so GetSegment can be called as soon as the
 * wanted properties are filled.
 */
using System;

namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The BEG segment that opens a purchase order.
    /// </summary>
    class BEG
    {
        #region Properties

        public string TranscationSetPurposeCode { get; set; }
        public string PurchaseOrderTypeCode { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public string ReleaseNumner { get; set; }
        public string Date { get; set; }
        public string ContractNumber { get; set; }
        public string AcknowledgmentType { get; set; }
        public string InvoiceTypeCode { get; set; }
        public string ContractTypeCode { get; set; }
        public string PurchaseCategory { get; set; }
        public string SecurityLevelCode { get; set; }
        public string TranscationTypeCode { get; set; }

        private General _General { get; set; }

        public string GetSegment(Type MyType)
        {
            // MyType goes on unchecked; nothing here compares it with the type of this object.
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

        public BEG()
        {
            _General = new General();
            _SegmentCode = "BEG";
            _SegmentSeperator = @"\";
            _DataSeperator = "*";
            // Property names, comma separated, in the order declared above.
            _Component_Sequence =
            "TranscationSetPurposeCode,PurchaseOrderTypeCode,PurchaseOrderNumber,ReleaseNumner,"+
            "Date,ContractNumber,AcknowledgmentType,InvoiceTypeCode,ContractTypeCode,"+
            "PurchaseCategory,SecurityLevelCode,TranscationTypeCode";
        }
        #endregion
    }
}
