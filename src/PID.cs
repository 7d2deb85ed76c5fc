/*
 * Holds the nine elements of a PID segment as strings and returns the segment string
 * General.GetSegment gives for this object. The constructor fixes the code, an asterisk between
 * elements, a backslash as segment separator and the element order, so a new object needs only its
 * values.
 */
using System;

namespace GARLADOR.Brivotor
{
    /// <summary>
    /// A free-form or coded product description.
    /// </summary>
    class PID
    {
        #region Properties

        public string ItemDescriptionType { get; set; }
        public string ProductProcessCharacteristicCode { get; set; }
        public string AgencyQualifierCode { get; set; }
        public string ProductDescriptionCode { get; set; }
        /// <summary>
        /// Description is fifth in the element order, after four code elements that may stay null.
        /// </summary>
        public string Description { get; set; }
        public string SurfaceLayerPositionCode { get; set; }
        public string SourceSubqulifier { get; set; }
        public string YesNoConditionORReasonCode { get; set; }
        public string LanguageCode { get; set; }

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

        public PID()
        {
            _General = new General();
            _SegmentCode = "PID";
            _SegmentSeperator = @"\";
            _DataSeperator = "*";
            // Nine names, matching the properties one for one.
            _Component_Sequence =
            "ItemDescriptionType,ProductProcessCharacteristicCode,AgencyQualifierCode,"+
            "ProductDescriptionCode,Description,SurfaceLayerPositionCode,SourceSubqulifier,"+
            "YesNoConditionORReasonCode,LanguageCode";
        }
        #endregion
    }
}
