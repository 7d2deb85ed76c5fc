/*
 * Checks that General's extract methods split star-separated, backslash-terminated segment text
 * into one typed object per segment. GetFieldResponse then reads each field back by segment class
 * name and property name.
 */
using System.Collections;
using System.Linq;
using GARLADOR.Brivotor;
using Xunit;

namespace Brivotor.Tests
{
    public class ExtractTests
    {
        private readonly General _General = new General();

        [Fact]
        public void DetailedSectionGivesOneSegmentObjectPerSegment()
        {
            // The "?" before a star keeps the star inside the invoice number. The name "STORE N1"
            // holds a segment code without starting a new segment.
            ArrayList segments = _General.ExtractDetailedSectionRequest(@"BIG*20241214*INV?*7*PO9\N1*BY*STORE N1*91\PO1*1*2*EA\CTT*3\");

            // Segment objects come back in input order, each typed by its segment code.
            Assert.Equal(new[] { "BIG", "N1", "PO1", "CTT" }, segments.Cast<object>().Select(o => o.GetType().Name));
            Assert.Equal("STORE N1", _General.GetFieldResponse(segments, "N1", "Name", ""));
            Assert.Equal("20241214", _General.GetFieldResponse(segments, "BIG", "Date", ""));
            Assert.Equal("INV*7", _General.GetFieldResponse(segments, "BIG", "InvoiceNumber", ""));
            Assert.Equal("PO9", _General.GetFieldResponse(segments, "BIG", "PurchaseOrderNumber", ""));
            Assert.Equal("EA", _General.GetFieldResponse(segments, "PO1", "UnitORBasisForMesurmentCode", ""));
            Assert.Equal("3", _General.GetFieldResponse(segments, "CTT", "NumberOfLineItems", ""));
        }

        [Fact]
        public void SegmentRequestReadsATwoLetterSegment()
        {
            ArrayList segments = _General.ExtractSegmentRequest(@"N1*BY*Main Street Pharmacy*91*ACCT42\", "N1");

            Assert.Equal("N1", Assert.Single(segments).GetType().Name);
            Assert.Equal("Main Street Pharmacy", _General.GetFieldResponse(segments, "N1", "Name", ""));
            Assert.Equal("ACCT42", _General.GetFieldResponse(segments, "N1", "IdentificationCode", ""));
            // Blank or empty input returns null rather than an empty list.
            Assert.Null(_General.ExtractSegmentRequest("  ", "N1"));
            Assert.Null(_General.ExtractDetailedSectionRequest(""));
        }
    }
}
