/*
 * Stores eight string fields for a segment coded "BLI", which stay null until assigned. GetSegment
 * forwards this instance and a caller-supplied Type to a General helper built in the constructor,
 * so the helper is given the separators and field order set below along with the data.
 */
using System; 

namespace GARLADOR.Brivotor 
{
    class BLI
    {
        #region Component Properties
        public string ProductServiceIDQualifier { get; set; }
        public string ProductServiceID { get; set; }
        public string Quantity { get; set; }
        public string UnitOfBasisForMeasurmentCode { get; set; }
        public string PriceIDentifierCode { get; set; }
        public string UnitPrice { get; set; }
        public string ProductOptionCode { get; set; }
        public string FrequencyCode { get; set; }
        private General _General { get; set; }
        public string GetSegment(Type MyType)
        {
            return _General.GetSegment(MyType, this);
        }
        public string _SegmentCode { get; set; }
        public string _Component_Sequence { get; set; }
        public BLI()
        { 
            _General = new General(); 
            _SegmentCode = "BLI";
            // The C# literal "\\" is a single backslash character.
            _SegmentSeperator = "\\";
            _DataSeperator = "*";
            // Eight names, one per data property, spelled exactly as declared and in declaration
            // order.
            _Component_Sequence = "ProductServiceIDQualifier,ProductServiceID,Quantity,UnitOfBasisForMeasurmentCode,PriceIDentifierCode,UnitPrice,ProductOptionCode,FrequencyCode";
        }

        public  string _DataSeperator { get; set; }
        public  string _SegmentSeperator { get; set; }
        #endregion
    }
}
