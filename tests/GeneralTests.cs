/*
 * Exercises General's helpers: filling a caller's class from prefix-tagged text, formatting and
 * reporting parsed responses, reading and searching DataTables, formatting amounts, and padding
 * text. Patient and ResponseStatus give the name-based methods a class to fill or read.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using GARLADOR.Brivotor;
using GARLADOR.ClaimProcess;
using Xunit;

namespace Brivotor.Tests
{
    public class GeneralTests
    {
        private readonly General _General = new General();

        [Fact]
        public void FieldPrefixTextFillsTheCallersClass()
        {
            // CreateClassByName needs an assembly-qualified name because Patient lives in the test
            // assembly.
            string patient = typeof(Patient).Name + ", " + typeof(Patient).Assembly.GetName().Name;

            // With no separator, the prefixes CA and CB alone cut the text. Values come back
            // upper-cased, and _InValidResponseFor stays null while each prefix occurs once.
            Patient byName = (Patient)_General.CreateClassByName(patient, "CAJohnCBAlbany");
            Assert.Equal("JOHN", byName.Name);
            Assert.Equal("ALBANY", byName.City);
            Assert.Null(byName._InValidResponseFor);

            // A second CB is not split off: City keeps everything after the first CB, and City is
            // recorded with the #_V_S_# marker.
            Patient repeated = (Patient)_General.CreateClassByName(patient, "CAJohnCBAlbanyCBTroy");
            Assert.Equal("ALBANYCBTROY", repeated.City);
            Assert.Equal("City#_V_S_#", repeated._InValidResponseFor);

            // CreateClassByName2 takes the pieces between "*" separators, and each piece still
            // starts with its prefix.
            Patient bySeparator = (Patient)_General.CreateClassByName2(patient, "CAJohn*CBAlbany", @"\", "*", "");
            Assert.Equal("JOHN", bySeparator.Name);
            Assert.Equal("ALBANY", bySeparator.City);
            Assert.Contains("City", ((Patient)_General.CreateClassByName2(patient, "CAJohn*CBAlbany*CBTroy", @"\", "*", ""))._InValidResponseFor);
            Assert.Equal("CARLA", ((Patient)_General.CreateClassByName2(patient, "CACarla", @"\", "*", "")).Name);

            // SetClassProperty matches the prefix ignoring case, and it appends to an existing
            // value after #_V_S_# instead of replacing it.
            _General.SetClassProperty(bySeparator, "ca", "JANE");
            Assert.Equal("JOHN#_V_S_#JANE", bySeparator.Name);

            // IsValidTag fails only when the tag occurs more than once, ignoring case. An absent
            // tag such as ZZ passes.
            Assert.True(_General.IsValidTag("ca", "xCAy"));
            Assert.True(_General.IsValidTag("ZZ", "xCAy"));
            Assert.False(_General.IsValidTag("CA", "CAxca"));
            // Only the first match is replaced, ignoring case: abCAdCA becomes ab#dCA.
            Assert.Equal("ab#dCA", _General.ReplaceFirstOccurance("abCAdCA", "ca", "#"));
            Assert.Equal(3, _General.CountOccurance("CAxCAyCA", "CA"));
            Assert.Equal(0, _General.CountOccurance("xyz", "CA"));
        }

        [Fact]
        public void ParsedResponseIsFormattedAndReported()
        {
            CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            // Field names match ignoring case. TransType codes map to names, while an unknown code
            // such as 09 or a date too short to parse comes back unchanged.
            Assert.Equal("Acknowledgment", _General.FormateResponse("transtype", "02"));
            Assert.Equal("03/15/2024", _General.FormateResponse("CreationDate", "20240315"));
            Assert.Equal("02:30 PM", _General.FormateResponse("CreationTime", "1430"));
            Assert.Equal("09", _General.FormateResponse("TransType", "09"));
            Assert.Equal("2024", _General.FormateResponse("CreationDate", "2024"));

            ArrayList response = new ArrayList { new ResponseStatus { TransactionResponseStatus = "A", TransType = "01" } };
            // WriteResponse prints the class name, then one "Name : value" line per property, then
            // a dashed rule. TransType is translated, so 01 becomes SendRequest.
            Assert.Equal("\r\n \r\nResponseStatus : \r\n\r\nTransactionResponseStatus : A\r\nTransType : SendRequest\r\n" +
                "--------------------------------------------\r\n", _General.WriteResponse(response));
            Assert.True(_General.CheckResponseStatus(response));
            // Names match ignoring case, and the prefix goes before a non-blank value. A blank
            // value yields empty text with no prefix.
            Assert.Equal("Type: 01", _General.GetFieldResponse(response, "responsestatus", "transtype", "Type: "));

            ((ResponseStatus)response[0]).TransType = " ";
            Assert.Equal("", _General.GetFieldResponse(response, "ResponseStatus", "TransType", "Type: "));
            ((ResponseStatus)response[0]).TransactionResponseStatus = "R";
            // CheckResponseStatus holds only for status A. Both R and an unset status fail.
            Assert.False(_General.CheckResponseStatus(response));
            Assert.False(_General.CheckResponseStatus(new ArrayList { new ResponseStatus() }));
        }

        [Fact]
        public void DataTableLookUps()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Code");
            dt.Columns.Add("Id", typeof(int));
            dt.Columns.Add("Value");
            dt.Rows.Add("O'B", 7, " x ");
            dt.Rows.Add("A", 8, DBNull.Value);
            dt.Rows.Add("B", 9, " ");

            Assert.Equal("x", _General.GetDataField(dt, "Value", 0));
            Assert.Equal("", _General.GetDataField(dt, "Value", 1));
            Assert.Equal("", _General.GetDataField(dt, "Value", 2));
            // GetDateField returns non-blank text trimmed and unparsed. It returns 0001-01-01 for
            // null or blank values and empty text when the table has no rows.
            Assert.Equal("x", _General.GetDateField(dt, "Value", 0));
            Assert.Equal("0001-01-01", _General.GetDateField(dt, "Value", 1));
            Assert.Equal("0001-01-01", _General.GetDateField(dt, "Value", 2));
            Assert.Equal("", _General.GetDateField(dt.Clone(), "Value", 0));

            // SearchDataField handles an apostrophe in the searched value and matches an int
            // column against text. A miss or a blank search value gives the default.
            Assert.Equal("7", _General.SearchDataField(dt, "Code", "O'B", "Id", "none"));
            Assert.Equal("B", _General.SearchDataField(dt, "Id", "9", "Code", "none"));
            Assert.Equal("none", _General.SearchDataField(dt, "Code", "Z", "Id", "none"));
            Assert.Equal("none", _General.SearchDataField(dt, "Code", " ", "Id", "none"));

            CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            DataTable codes = new DataTable();
            codes.Columns.Add("Type");
            codes.Columns.Add("Code");
            codes.Columns.Add("TransmitCode");
            codes.Rows.Add("Amount_Format", "4", "D");
            codes.Rows.Add("Amount_Format_Negative", "5", "N");
            // 12.34 gives the digits 1234, and its last digit 4 matches the Amount_Format code, so
            // it becomes D. -12.35 uses the negative row's N. 12.36 has no code for 6 and stays
            // 1236.
            Assert.Equal("123D", _General.FormatAmount(codes, "12.34"));
            Assert.Equal("123N", _General.FormatAmount(codes, "-12.35"));
            Assert.Equal("1236", _General.FormatAmount(codes, "12.36"));
        }

        [Fact]
        public void TextHelpersPadWrapAndFormat()
        {
            Assert.Equal("007", _General.AddStringToLeft("7", 3, "0"));
            Assert.Equal("1234", _General.AddStringToLeft("1234", 3, "0"));
            Assert.Equal("AB  ", _General.AddStringToRight("AB", 4, " "));
            Assert.Equal("ABCDE", _General.AddStringToRight("ABCDE", 4, " "));
            Assert.Equal("\u0002A\u001eB\u001cC\u001d\u0003", _General.GetSeperator("A<1e>B<1c>C<1d>"));
            // An 11-digit NDC is hyphenated 5-4-2, while a 10-digit one is returned unchanged.
            Assert.Equal("00093-7214-01", General.FromatDrugNDC("00093721401"));
            Assert.Equal("0009372140", General.FromatDrugNDC("0009372140"));
            Assert.Equal("*", _General.ReadConfig("DataSep"));
            Assert.Matches("^[0-9a-f]+$", _General.GenerateUniqueStringId());
            Assert.NotEqual(_General.GenerateUniqueIntegerID(), _General.GenerateUniqueIntegerID());
        }
    }
}

namespace GARLADOR.ClaimProcess
{
    /// <summary>
    /// A caller's class as General's field-prefix parsers fill it.
    /// </summary>
    public class Patient
    {
        public string _Name_FieldPrefix { get; set; } = "CA";
        public string Name { get; set; }
        public string _City_FieldPrefix { get; set; } = "CB";
        public string City { get; set; }
        /// <summary>
        /// Receives each field whose prefix occurred more than once, followed by #_V_S_#.
        /// </summary>
        public string _InValidResponseFor { get; set; }
    }

    public class ResponseStatus
    {
        public string TransactionResponseStatus { get; set; }
        public string TransType { get; set; }
    }
}
