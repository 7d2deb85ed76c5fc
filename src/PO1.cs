/*
 * Holds one order line as the nine PO1 elements, all strings, and returns the segment string
 * General.GetSegment gives for it; the constructor sets the code, the separators and the order of
 * the elements.
 */
using System;

namespace GARLADOR.Brivotor
{
    /// <summary>
    /// One purchase order line: quantity, unit, price and two product ID pairs.
    /// </summary>
    class PO1
    {
        #region Properties

        public string AssignedIdentification { get; set; }
        /// <summary>
        /// Quantity is text; nothing here parses it.
        /// </summary>
        public string QuantityOrdered { get; set; }
        public string UnitORBasisForMesurmentCode { get; set; }
        public string UnitPrice { get; set; }
        public string BasisOfUnitPriceCode { get; set; }
        /// <summary>
        /// The qualifier and ID pairs sit sixth and seventh, then eighth and ninth in the element
        /// order, which the 08 and 09 suffixes of the second pair follow.
        /// </summary>
        public string ProductServiceIDQualifier { get; set; }
        public string ProductServiceID { get; set; }
        public string ProductServiceIDQualifier08 { get; set; }
        public string ProductServiceID09 { get; set; }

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

        public PO1()
        {
            _General = new General();
            _SegmentCode = "PO1";
            _SegmentSeperator = @"\";
            _DataSeperator = "*";
            // Nine names in declaration order.
            _Component_Sequence =
            "AssignedIdentification,QuantityOrdered,UnitORBasisForMesurmentCode,UnitPrice,"+
            "BasisOfUnitPriceCode,ProductServiceIDQualifier,ProductServiceID,"+
            "ProductServiceIDQualifier08,ProductServiceID09";
        }
        #endregion
    }
}
