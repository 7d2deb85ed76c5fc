/*
 * Holds the fourteen PO4 elements that describe an item's packing, size, weight and dimensions as
 * strings, and returns the segment string General.GetSegment gives for this instance. The
 * constructor sets the code, the asterisk and backslash separators and the element order before
 * any value is set.
 */
using System;

namespace GARLADOR.Brivotor
{
    /// <summary>
    /// The physical details of an item: pack, size, weight and dimensions.
    /// </summary>
    class PO4
    {
        #region Properties

        public string Pack { get; set; }
        public string Size { get; set; }
        public string UnitOrBasisForMeasurmentCode { get; set; }
        public string PackagingCode { get; set; }
        public string WeightQualifier { get; set; }
        /// <summary>
        /// Weights, volume and dimensions are all text; no unit conversion or number check happens
        /// in this class.
        /// </summary>
        public string GrossWeightPerPack { get; set; }
        public string GrossVolumePerPack { get; set; }
        public string Length { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }
        public string InnerPack { get; set; }
        public string SurfaceLayerPositionCode { get; set; }
        public string AssignedIdentification { get; set; }
        public string Number { get; set; }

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

        public PO4()
        {
            _General = new General();
            _SegmentCode = "PO4";
            _SegmentSeperator = @"\";
            _DataSeperator = "*";
            // Fourteen names, one per property, in declaration order; Length, Width and Height are
            // eighth to tenth.
            _Component_Sequence =
            "Pack,Size,UnitOrBasisForMeasurmentCode,PackagingCode,WeightQualifier,"+
            "GrossWeightPerPack,GrossVolumePerPack,Length,Width,Height,InnerPack,"+
            "SurfaceLayerPositionCode,AssignedIdentification,Number";
        }
        #endregion
    }
}
