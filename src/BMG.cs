/*
 * Holds the three element values of one BMG segment; GetSegment(typeof(BMG)) hands this object to
 * General.GetSegment, which writes _SegmentCode and then each non-blank plain-named property.
 */
using System;

namespace GARLADOR.Brivotor
{
    class BMG
    {
        #region Properties

        public string TranscationSetPurposeCode { get; set; }
        public string Description { get; set; }
        public string TranscationTypeCode { get; set; }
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

        public BMG()
        {
            // Initializing Feilds  
            _General = new General();
            _SegmentCode = "BMG";
            _SegmentSeperator = @"\";
            _DataSeperator = "*";
            // General.GetSegment skips this property by name and writes the values in the order
            // GetProperties returns them.
            _Component_Sequence = "TranscationSetPurposeCode,Description,TranscationTypeCode";
        }


        #endregion


    }
}
