/*
 * Runs Process against a local SQL Server shared by the class. The tests cover building a full X12
 * 850 purchase order from item and settings tables, rendering single segments, and small helpers.
 * ISA and GS carry a timestamp and control number chosen at run time, so the order test reads them
 * back from the output before comparing the whole string.
 */
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using GARLADOR.Brivotor;
using Xunit;

namespace Brivotor.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on a free port with the schema and the sample rows.
    /// </summary>
    public class SqlServerFixture : IDisposable
    {
        public Stubs.SqlServer Server { get; private set; }

        public string ConnectionString { get; private set; }

        public SqlServerFixture()
        {
            // Port 0 lets the server pick a free port. The schema and sample rows come from
            // scripts in the test output folder.
            Server = new Stubs.SqlServer(0,
                Path.Combine(AppContext.BaseDirectory, "Schema.sql"),
                Path.Combine(AppContext.BaseDirectory, "Sample.sql"));
            ConnectionString = "Server=127.0.0.1," + Server.Port + ";User ID=sa;Password=sa;Encrypt=False";
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    /// <summary>
    /// IClassFixture shares one server across every test in this class.
    /// </summary>
    public class ProcessTests : IClassFixture<SqlServerFixture>
    {
        private readonly SqlServerFixture _Fixture;

        public ProcessTests(SqlServerFixture Fixture)
        {
            _Fixture = Fixture;
        }

        /// <summary>
        /// Every column is untyped text, and rows hold values in column order.
        /// </summary>
        private static DataTable Table(string Columns, params object[][] Rows)
        {
            DataTable dt = new DataTable();
            foreach (string column in Columns.Split(','))
                dt.Columns.Add(column);
            foreach (object[] row in Rows)
                dt.Rows.Add(row);
            return dt;
        }

        [Fact]
        public void PurchaseOrderCarriesEverySegmentInOrder()
        {
            DataTable lines = Table("NDC,UPC,ItemNo,OrdQty",
                new object[] { "00093-7214-01", "", "ITEM-100", "2" },
                new object[] { "---", "0-12345-67890-5", "ITEM-200", "1" },
                new object[] { "", "3-00450-44910-7", "ITEM-300", "4" });
            DataTable settings = Table("SenderISAQualifier,SenderISAID,VendorISAQualifier,VendorISAID,islive,N1Qualifier,CustomerAccountNumber",
                new object[] { "ZZ", "PHARMACY01", "ZZ", "WHOLESALER", "0", "ST", "ACCT42" });
            Process process = new Process(_Fixture.ConnectionString);

            // BEG carries the order number cut to nine characters.
            string order = process.GeneratePurchaseOrderRequest(lines, "PO2024121401", settings);

            Match stamp = Regex.Match(order, @"^ISA(?:\*[^*]*){8}\*(\d{6})\*(\d{4})\*U\*00401\*(\d{9})\*");
            Assert.True(stamp.Success, order);
            DateTime server = DateTime.ParseExact(stamp.Groups[1].Value + stamp.Groups[2].Value, "yyMMddHHmm", null);
            // The stamp must fall between two minutes before and one minute after the local clock.
            Assert.InRange(server, DateTime.Now.AddMinutes(-2), DateTime.Now.AddMinutes(1));
            string date = server.ToString("yyyyMMdd");
            string time = server.ToString("HHmm");
            string control = stamp.Groups[3].Value;
            // ISA IDs are padded to 15 characters, and islive 0 gives usage T. One control number
            // repeats in ISA, GS, GE and IEA. SE counts 8 segments, ST through SE.
            Assert.Equal(
                "ISA*00*          *00*          *ZZ*PHARMACY01     *ZZ*WHOLESALER     *" + server.ToString("yyMMdd") + "*" + time +
                "*U*00401*" + control + @"*1*T*|\" +
                "GS*PO*PHARMACY01*WHOLESALER*" + date + "*" + time + "*" + control + @"*X*004010\" +
                @"ST*850*0001\" +
                "BEG*00*NE*PO2024121**" + date + @"\" +
                @"N1*ST*Main Street Pharmacy*91*ACCT42\" +
                @"PO1*1*2****VN*ITEM100*N4*00093721401\" +
                @"PO1*2*1****VN*ITEM200*UI*012345678905\" +
                @"PO1*3*4****VN*ITEM300*UI*300450449107\" +
                @"CTT*3\SE*8*0001\GE*1*" + control + @"\IEA*1*" + control + @"\",
                order);

            // Live settings switch usage to P, an empty N1 qualifier falls back to BY, and each
            // call draws a new control number.
            settings.Rows[0]["islive"] = "1";
            settings.Rows[0]["N1Qualifier"] = "";
            order = process.GeneratePurchaseOrderRequest(lines, "PO1", settings);
            Assert.Contains(@"*1*P*|\", order);
            Assert.Contains(@"\N1*BY*Main Street Pharmacy*", order);
            Assert.NotEqual(control, Regex.Match(order, @"\*U\*00401\*(\d{9})\*").Groups[1].Value);

            // With no settings row, nothing is built and the result is empty.
            settings.Rows.Clear();
            Assert.Equal("", process.GeneratePurchaseOrderRequest(lines, "PO1", settings));
        }

        [Fact]
        public void SegmentBuildersRenderTheirElements()
        {
            Process process = new Process(_Fixture.ConnectionString);

            Assert.Equal(@"REF*IA*12345\", process.REF("IA", "12345"));
            // ITD and CSH are fixed, as are the qualifiers in DTM, PID and SI. Only the passed
            // values vary.
            Assert.Equal(@"ITD*01*3*0.000*15*16*1/15 NET 30\", process.ITD());
            Assert.Equal(@"DTM*002*20241214\", process.DTM("20241214"));
            Assert.Equal(@"N3*12 Main Street\", process.N3("12 Main Street"));
            Assert.Equal(@"N4*Albany*NY*12207\", process.N4("Albany", "NY", "12207"));
            Assert.Equal(@"PID*F*ASPIRIN 81MG\", process.PID("ASPIRIN 81MG"));
            Assert.Equal(@"PO4*1*100*EA\", process.PO4("1", "100", "EA"));
            Assert.Equal(@"CSH*Y\", process.CSH());
            Assert.Equal(@"SI*SP*L4*ABC\", process.SI("L4", "ABC"));
            Assert.Equal(@"CTP*CHG*12.50*CSD*2\", process.CTP("CHG", "12.50", "CSD", "2"));
        }

        [Fact]
        public void HelpersPadEncodeAndCheck()
        {
            Process process = new Process(_Fixture.ConnectionString);

            // Dates render as yyyyMMdd and times as HHmmss.
            Assert.Equal("20240307", process.FormatDate(new DateTime(2024, 3, 7)));
            Assert.Equal("090502", process.FormatTime(new DateTime(2024, 3, 7, 9, 5, 2)));
            // A Base64 round trip keeps the non-ASCII character.
            Assert.Equal("Café 850", process.DecodeFrom64(process.EncodeTo64("Café 850")));
            Assert.Equal("x", process.CheckField("  x "));
            // CheckField trims non-blank text but turns blank text into four spaces.
            Assert.Equal("    ", process.CheckField(" "));
            Assert.Matches("^[0-9a-f]+$", process.GenerateUniqueStringId());
            Assert.NotEqual(process.GenerateUniqueIntegerID(), process.GenerateUniqueIntegerID());
        }
    }
}
