/*
 * Checks the text BIG's GetSegment produces.
 */
using GARLADOR.Brivotor;
using Xunit;

namespace Brivotor.Tests
{
    public class SegmentTests
    {
        [Fact]
        public void GetSegmentWritesValuesInOrderAndDropsEmptyOnes()
        {
            BIG big = new BIG();
            big.Date = "20241214";
            big.InvoiceNumber = "INV1";
            big.PurchaseOrderNumber = "";
            big.ReleaseNumber = "R1";

            // Values follow property order. The empty PurchaseOrderNumber is left out entirely, so
            // no empty element sits between INV1 and R1.
            Assert.Equal(@"BIG*20241214*INV1*R1\", big.GetSegment(big.GetType()));
        }
    }
}
