/*
 * Holds the five text values of a TD4 segment with its code and separator settings, and passes
 * itself to a General instance to build the segment string.
 */
namespace GARLADOR.Brivotor
{
	internal class TD4
	{
		public string SpecialHandlingCode {get; set;}
		public string HazardousMaterialCodeQualifier {get; set;}
		public string HazardousMaterialClassCode {get; set;}
		public string Description {get; set;}
		public string YesNoConditionORReasonCode {get; set;}
		
		private General _General {get; set;}
		
		/// <summary>
		/// Passes the given type and this object to the General that the constructor creates.
		/// </summary>
		public string GetSegment(System.Type MyType)
		{
			return _General.GetSegment(MyType,this);
		}
		
		public string _SegmentCode {get; set;}
		public string _Component_Sequence {get; set;}
		public string _DataSeperator {get; set;}
		public string _SegmentSeperator {get; set;}
		
		public TD4()
		{
			_General = new General();
			_SegmentCode = "TD4";
			_SegmentSeperator = "\\";
			_DataSeperator = "*";
			// Lists the five public value properties, comma-separated, in their declared order.
			_Component_Sequence = "SpecialHandlingCode,HazardousMaterialCodeQualifier,HazardousMaterialClassCode,Description,YesNoConditionORReasonCode";
		}
	}
}
