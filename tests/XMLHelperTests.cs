/*
 * Round-trips a BIG segment through XMLHelper's XML conversion and checks that the set properties
 * survive.
 */
using System.Xml.XPath;
using GARLADOR.Brivotor;
using Xunit;

namespace Brivotor.Tests
{
    public class XMLHelperTests
    {
        [Fact]
        public void SegmentGoesToXmlAndBack()
        {
            BIG big = new BIG();
            big.Date = "20241214";
            big.InvoiceNumber = "INV1";

            XPathNavigator xml = XMLHelper.ObjectToXMLDom(big);
            BIG back = XMLHelper.XMLDomToObject<BIG>(xml);

            Assert.Contains("<InvoiceNumber>INV1</InvoiceNumber>", xml.OuterXml);
            Assert.Equal("20241214", back.Date);
            Assert.Equal("INV1", back.InvoiceNumber);
            // The segment code comes back as BIG although the test never assigned it.
            Assert.Equal("BIG", back._SegmentCode);
        }
    }
}
