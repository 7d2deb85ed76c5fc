/*
 * Holds a REF segment's qualifier, identification, description and identifier as strings and
 * returns the string General.GetSegment gives for this object, with the code, separators and order
 * set by the constructor.
 */
using System;

namespace GARLADOR.Brivotor
{
    /// <summary>
    /// One reference identification with its qualifier.
    /// </summary>
    class REF
    {
        #region Properties

        /// <summary>
        /// The qualifier comes first in the element order and tells how the identification after it
        /// is to be read.
        /// </summary>
        public string ReferenceIdentificationQualifier { get; set; }
        public string ReferenceIdentification { get; set; }
        public string Description { get; set; }
        public string ReferenceIdentifier { get; set; }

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

        public REF()
        {
            _General = new General();
            _SegmentCode = "REF";
            _SegmentSeperator = @"\";
            _DataSeperator = "*";
            // Four names, in declaration order.
            _Component_Sequence =
            "ReferenceIdentificationQualifier,ReferenceIdentification,Description,"+
            "ReferenceIdentifier";
        }
        #endregion
    }
}
