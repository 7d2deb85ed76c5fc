/*
 * Converts between segment objects and delimited text by reflection, and formats values for
 * display. GetSegment writes an object's public, underscore-free properties joined by a data
 * separator. ExtractSegmentRequest and ExtractDetailedSectionRequest cut a request into pieces and
 * hand each to CreateClass, which maps a resource key to a type and fills its properties in order.
 * CreateClassByName, CreateClassByName2 and SetClassProperty match values through companion
 * "_FieldPrefix" properties instead. Separators, class names and the culture all come from
 * ReadConfig, so every key used must exist, while the remaining methods are text, table, amount
 * and ID helpers.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Data;
using System.Globalization;
using System.Reflection.Emit;

namespace GARLADOR.Brivotor
{

    #region General
    /// <summary>
    /// Reflection-driven helpers that turn segment objects into delimited text and delimited text
    /// back into objects. Every instance reads its settings from the embedded "Brivotor.Resource"
    /// resources.
    /// </summary>
    public class General
    {

        /// <summary>
        /// Marker placed between values when SetClassProperty appends to a filled property, and
        /// after each property name in the _InValidResponseFor list built by the two
        /// CreateClassByName methods.
        /// </summary>
        String ValueSeperator = "#_V_S_#";
        public System.Globalization.CultureInfo Culture;

        public General()
        {
            // Every construction reads the DateCulture resource, so a missing key throws a
            // NullReferenceException in ReadConfig and an unknown culture name throws
            // CultureNotFoundException; AK3 and BMG share this because their constructors create a
            // General.
            Culture = new System.Globalization.CultureInfo(ReadConfig("DateCulture"));
        }

        /// <summary>
        /// Prepends strtoadd once for each character input lacks, so the result reaches exactly len
        /// only for a one-character filler: ("7", 3, "0") gives "007", while ("7", 3, "ab") gives
        /// "abab7". Input already at or above len comes back unchanged.
        /// </summary>
        public string AddStringToLeft(string input, int len, string strtoadd)
        {

            if (input.Length < len)
            {
                for (int i = input.Length; i < len; i++)
                {
                    input = strtoadd + input;
                }
            }
            return input;

        }

        /// <summary>
        /// Appending counterpart of AddStringToLeft: ("7", 3, "0") gives "700"; a null input throws
        /// on Length.
        /// </summary>
        public string AddStringToRight(string input, int len, string strtoadd)
        {
            if (input.Length < len)
            {
                for (int i = input.Length; i < len; i++)
                {
                    input = input + strtoadd;
                }
            }
            return input;
        }

        /// <summary>
        /// Turns the text tokens &lt;1e&gt;, &lt;1c&gt; and &lt;1d&gt; into the control characters
        /// U+001E, U+001C and U+001D, then wraps the request in STX and ETX, so "A&lt;1e&gt;B"
        /// becomes STX, "A", U+001E, "B", ETX.
        /// </summary>
        public string GetSeperator(string Request)
        {

            char CharStartofText = '\u0002';
            char CharEndofText = '\u0003';
			Request = Request.Replace("<1e>", '\u001e'.ToString()).Replace("<1c>",'\u001c'.ToString()).Replace("<1d>",'\u001d'.ToString());
            Request = CharStartofText + Request + CharEndofText;
            return Request;
        }

        /// <summary>
        /// MyType supplies the property list and obj the values, so obj must be a MyType and MyType
        /// must have a public _SegmentCode, or GetProperty returns null and the read below throws.
        /// Activator.CreateInstance runs first, so MyType also needs a parameterless constructor.
        /// </summary>
        public string GetSegment(Type MyType, object obj)
        {
            object MyClsObj;
            MyClsObj = Activator.CreateInstance(MyType);
            PropertyInfo[] MyProInfo;
            MyProInfo = MyType.GetProperties();
            PropertyInfo _pi = MyType.GetProperty("_SegmentCode");
            string SegCode = _pi.GetValue(obj, null).ToString();

            // Separators come from the SegmentSep, DataSep and EscCharacter resource keys, which
            // are different keys from the SegSep and FieldSep read by CreateClass and the Extract
            // methods.
            string SegSep = ReadConfig("SegmentSep");
            string DataSep = ReadConfig("DataSep");
            string Esc = ReadConfig("EscCharacter");

            string ReturnStr = "";
            string val = "";

            foreach (PropertyInfo prop in MyProInfo)
            {
                val = "";
                // Skips _Component_Sequence in any letter case, and the next test skips every name
                // with an underscore, so only plain-named public properties become elements, in
                // the order GetProperties returns them.
                if (prop.Name.ToLower().Contains("_Component_Sequence".ToLower()) == false)
                {
                    if (prop.Name.Contains("_") == false)
                    {
                        val = prop.GetValue(obj, null) == null ? string.Empty : prop.GetValue(obj, null).ToString();
                        // Blank or null values add nothing, not even a separator, so later values
                        // move one place left: AK3 with only SegmentIDCode "N1" and
                        // LoopIdentifierCode "2000" builds "N1*2000*" when DataSep is "*".
                        if (val.Trim() != String.Empty)
                        {
                            // Each data separator and then each segment separator inside the value
                            // gets the escape string in front of it, so a reader can tell them
                            // from real separators.
                            val = val.Replace(DataSep, Esc + DataSep);
                            val = val.Replace(SegSep, Esc + SegSep);
                            val = val + DataSep;
                            ReturnStr = ReturnStr + val;
                        }
                    }
                }
            }

            // Strips trailing data separators one at a time but always leaves at least
            // DataSep.Length characters; continuing the example, "N1*2000*" becomes "N1*2000", and
            // the result is "AK3*N1*2000" followed by SegSep.
            while (ReturnStr.Length > 0 && ReturnStr.Substring(ReturnStr.Length - DataSep.Length, DataSep.Length).Trim() == DataSep && ReturnStr.Length - DataSep.Length > 0)
            {
                ReturnStr = ReturnStr.Substring(0, ReturnStr.Length - DataSep.Length);
            }
            // A remainder that is only one data separator drops the whole segment as an empty
            // string, whereas a fully blank object leaves ReturnStr empty and still returns the
            // segment code, a data separator and SegSep.
            if (ReturnStr == DataSep)
            {
                return string.Empty;
            }


            return SegCode + DataSep + ReturnStr.Trim() + SegSep;

        }

        /// <summary>
        /// Trims every trailing ComSep first and then every trailing DataSep: with ComSep ":" and
        /// DataSep "*", both "A*B::" and "A*B*:" become "A*B".
        /// </summary>
        private string RemoveExtraSeperatorfromLast(string str, string DataSep, string ComSep)
        {
            int OpeSepindex = str.LastIndexOf(ComSep);
            int OpeSepindexmax = str.Length - ComSep.Length;

            while (OpeSepindex == OpeSepindexmax)
            {
                str = str.Substring(0, str.Length - ComSep.Length);
                OpeSepindex = str.LastIndexOf(ComSep);
                OpeSepindexmax = str.Length - ComSep.Length;
            }

            int DataSepindex = str.LastIndexOf(DataSep);
            int DataSepindexmax = str.Length - DataSep.Length;

            while (DataSepindex == DataSepindexmax)
            {
                str = str.Substring(0, str.Length - DataSep.Length);
                DataSepindex = str.LastIndexOf(DataSep);
                DataSepindexmax = str.Length - DataSep.Length;
            }
            return str;
        }

        /// <summary>
        /// Looks up Key in the embedded "Brivotor.Resource" resource set of this assembly. A
        /// missing key returns null, and the ToString call then throws a NullReferenceException.
        /// </summary>
        public string ReadConfig(string Key)
        {
            #region
            string Response;
            // A new ResourceManager is built on every call, and every separator and class-name
            // lookup in this class passes through here; a missing "Brivotor.Resource" set makes
            // GetString throw MissingManifestResourceException.
            System.Resources.ResourceManager rs = new System.Resources.ResourceManager("Brivotor.Resource", System.Reflection.Assembly.GetExecutingAssembly());
            Response = rs.GetString(Key).ToString();
            #endregion
            return Response;
        }

        /// <summary>
        /// Returns null for blank input, an empty list when the request splits into fewer pieces
        /// than the comma-separated names stored under the SegmentName key, and otherwise one
        /// CreateClass object per non-blank piece, at most one per name.
        /// </summary>
        public ArrayList ExtractSegmentRequest(string SegmentRequest, string SegmentName)
        {
            if (SegmentRequest.Trim() == "")
                return null;

            #region

            string SegmentNameList = ReadConfig(SegmentName);

            string SegSep = ReadConfig("SegSep");
            string FieldSep = ReadConfig("FieldSep");            


            int Inc = 0;
            int Pos = 0;

            char[] delimit = new char[1];
            delimit[0] = Convert.ToChar(",");

            // Split the segment names
            string[] SegmentNames = SegmentNameList.Split(delimit);

            // Splitting on every name at once loses which name cut where, so the loop pairs the
            // i-th non-blank piece with the i-th listed name; the names have to occur in the
            // request in list order.
            string[] FlatSeg = SegmentRequest.Split(SegmentNames, StringSplitOptions.None);
            string TempSeg = "";

            ArrayList arraylist = new ArrayList();

            if (FlatSeg.Length >= SegmentNames.Length)
            {
                foreach (string Seg in FlatSeg)
                {
                    if (!(Seg.Trim() == ""))
                    {    
                        if (Inc >= SegmentNames.Length) 
                            break;

                        // Pieces of three characters or fewer take the name directly. Longer
                        // pieces recover the name from the text just before the piece, found
                        // from the end of the piece before it.
                        Pos = SegmentRequest.IndexOf(Seg, Pos);
                        if (Seg.Length <= 3)
                        {
                            TempSeg = SegmentNames[Inc];
                        }
                        else
                        {
                            // Worked example with names "AB,CD" and request "AB*x*yCD*z": the
                            // pieces are "", "*x*y" and "*z"; "*x*y" is found at 2, so the name is
                            // the two characters from 0, "AB", and Pos moves to 6; "*z" is found
                            // at 8 and, being short, takes "CD" by index.
                            TempSeg = SegmentRequest.Substring(Pos - SegmentNames[Inc].Length, SegmentNames[Inc].Length);

                        }
                        Pos = Pos + Seg.Length;
                        
                        // Separator characters are stripped from the name to form the resource
                        // key, while the name rejoined with its piece, such as "AB*x*y", is what
                        // CreateClass parses.
                        arraylist.Add(CreateClass(TempSeg.Replace(SegSep, "").Replace(FieldSep, ""), TempSeg + Seg));

                        Inc = Inc + 1;
                    }
                }
            }

            #endregion
            return arraylist;

        }

        /// <summary>
        /// Splits on the single-character SegSep. Each non-blank part's text before its first
        /// FieldSep is taken as its class key. A multi-character SegSep makes Convert.ToChar throw.
        /// </summary>
        public ArrayList ExtractDetailedSectionRequest(string SegmentRequest)
        {
            if (SegmentRequest.Trim() == "")
                return null;

            #region

            string SegSep = ReadConfig("SegSep");
            string FieldSep = ReadConfig("FieldSep");

            char[] delimit = new char[1];
            delimit[0] = Convert.ToChar(SegSep);

            string[] DetailedSection = SegmentRequest.Split(delimit);

            string SegName = "";
            string Segment = "";

            ArrayList arraylist = new ArrayList();

            foreach (string Seg in DetailedSection)
            {
                if (Seg.Trim() != "")
                {
                    Segment = Seg.Replace(SegSep, "");
                    // Only the name is cut off here, to serve as the resource key; the whole part,
                    // name included, goes to CreateClass, which removes the leading name and
                    // FieldSep itself.
                    SegName = Segment.Split(FieldSep)[0];
                    arraylist.Add(CreateClass(SegName.Replace(SegSep, "").Replace(FieldSep, ""), Segment));
                }
            }

            #endregion
            return arraylist;

        }


        /// <summary>
        /// Builds an object from "NAME&lt;FieldSep&gt;v1&lt;FieldSep&gt;v2...". The type name is
        /// "GARLADOR.Brivotor." plus the resource value for ClassName. Values fill the public
        /// non-underscore properties in reflection order, excluding those containing
        /// "SEGMENTIDENTIFICATION", and stop at whichever runs out first.
        /// </summary>
        public Object CreateClass(string ClassName, string ClassPrperties)
        {
            #region
            // Type.GetType with a namespace-qualified name searches only this assembly and the
            // core library; an unknown name gives null and Activator.CreateInstance below throws
            // ArgumentNullException.
            Type MyType = Type.GetType("GARLADOR.Brivotor." + ReadConfig(ClassName));

            string SegSep = ReadConfig("SegSep");
            string FieldSep = ReadConfig("FieldSep");
            string Esc = ReadConfig("EscCharacter");

            // Escaped separators are swapped for placeholder tokens before splitting so they stay
            // inside one value; the tokens become bare separators again, without the escape
            // string, when each value is assigned.
            ClassPrperties = ClassPrperties.Replace(Esc + SegSep, "#s_e_g#").Replace(Esc + FieldSep, "#f_i_e_l_d#");

            // Both branches do the same thing: they remove the leading "ClassName+FieldSep", so a
            // value holding it again keeps it. Note that a string Contains test also matches
            // substrings such as "T" or "PA".
            if (!("TH,TP,PAT").Contains(ClassName))
            {
                ClassPrperties = ReplaceFirstOccurance(ClassPrperties, ClassName + FieldSep, "");
            }

            else
            {
                ClassPrperties = ReplaceFirstOccurance(ClassPrperties, ClassName + FieldSep, "");
            }

            char[] delimit = new char[1];
            // Convert.ToChar throws FormatException unless FieldSep is exactly one character.
            delimit[0] = Convert.ToChar(FieldSep);

            string[] sp = ClassPrperties.Split(delimit);

            object MyClsObj;
            MyClsObj = Activator.CreateInstance(MyType);

            PropertyInfo[] MyProInfo;
            MyProInfo = MyType.GetProperties();

            int interval = 0;
            // Worked example with FieldSep "*": key "BMG" and text "BMG*00*abc" lose the leading
            // "BMG*", sp is {"00", "abc"}, and the first two plain properties of the created type
            // get "00" and "abc" while later ones keep their defaults.
            foreach (PropertyInfo prop in MyProInfo)
            {
                if (prop.Name.Contains("_") == false)
                {
                    if (prop.Name.Contains("SEGMENTIDENTIFICATION") == false)
                    {
                        if (interval >= sp.Length)
                            break;

                        // A string is passed to SetValue, so every filled property must accept a
                        // string or an ArgumentException is thrown.
                        prop.SetValue(MyClsObj, sp[interval].Replace(SegSep, "").Replace("#s_e_g#", SegSep).Replace("#f_i_e_l_d#", FieldSep), null);
                        // A value still holding an unescaped SegSep marks the end of the segment:
                        // it is stored with SegSep removed and no later property is filled.
                        if (sp[interval].Contains(SegSep))
                        {
                            break;
                        }
                        interval = interval + 1;
                    }
                }
            }


            return MyClsObj;
            #endregion
        }


        /// <summary>
        /// Stores pValue in every property whose companion "_FieldPrefix" property currently holds
        /// PropertyName, ignoring case and surrounding spaces. The target name drops "_FieldPrefix"
        /// and then every underscore, so "Pay_Type_FieldPrefix" points at "PayType". An empty
        /// target gets pValue; a filled one gets its trimmed value, ValueSeperator and pValue, so
        /// two calls with "a" and "b" leave "a" + ValueSeperator + "b".
        /// </summary>
        public object SetClassProperty(object MyClsObj, string PropertyName, string pValue)
        {
            #region

            PropertyInfo[] MyProInfo;
            MyProInfo = MyClsObj.GetType().GetProperties();

            PropertyInfo _pi;
            string valname="";
            string val = "";

            foreach (PropertyInfo prop in MyProInfo)
            {
                valname = "";
                val = "";
                if (prop.Name.Contains("_FieldPrefix"))
                {
                    if (prop.Name.Contains("SEGMENTIDENTIFICATION") == false)
                    {
                        valname = prop.GetValue(MyClsObj, null) == null ? string.Empty : prop.GetValue(MyClsObj, null).ToString().Trim();
                        if (PropertyName.ToUpper() == valname.ToUpper())
                        {
                            // A missing target property makes GetProperty return null and the next
                            // line throw NullReferenceException.
                            _pi = MyClsObj.GetType().GetProperty(prop.Name.Replace("_FieldPrefix", "").Replace("_", ""));
                            val = _pi.GetValue(MyClsObj, null) == null ? string.Empty : _pi.GetValue(MyClsObj, null).ToString().Trim();
                            if (string.IsNullOrEmpty(val))
                            {
                                _pi.SetValue(MyClsObj, pValue.ToString(), null);
                            }
                            else
                            {
                                _pi.SetValue(MyClsObj, val + ValueSeperator + pValue.ToString(), null);
                            }
                        }
                    }
                }
            }

            #endregion
            return MyClsObj;
        }

        /// <summary>
        /// Instantiates a type under "GARLADOR.ClaimProcess." named by the resource value for the
        /// upper-cased ClassName.
        /// </summary>
        public Object GetClassobjectByName(string ClassName)
        {
            #region

            // The argument is upper-cased before the lookup, so the resource keys for these
            // classes must be stored in upper case.
            ClassName = ReadConfig(ClassName.ToUpper());

            Type MyType = Type.GetType("GARLADOR.ClaimProcess." + ClassName);
            object MyClsObj = Activator.CreateInstance(MyType);

            return MyClsObj;
            #endregion
        }

        public ArrayList ExtractResponse2(string Response)
        {
            #region
			ArrayList MyArr = new ArrayList();
            #endregion
            return MyArr;
        }

        /// <summary>
        /// Looks through objects whose full type name contains "responsestatus" in any case and
        /// answers from the first property whose name contains TRANSACTIONRESPONSESTATUS and holds
        /// a non-blank value: "R" in any case gives false, any other value true. Blank values are
        /// passed over, and with no such value at all the result is false.
        /// </summary>
        public bool CheckResponseStatus(ArrayList MyArr)
        {
            #region
            foreach (object MyClsObj in MyArr)
            {
                if (MyClsObj.GetType().ToString().ToLower().Contains("responsestatus"))
                {
                    object sobj = Activator.CreateInstance(MyClsObj.GetType());
                    PropertyInfo[] ClassProperties = MyClsObj.GetType().GetProperties();
                    string PropName = "";
                    foreach (PropertyInfo ClsProp in ClassProperties)
                    {
                        PropName = "";
                        if (ClsProp.Name.ToUpper().Contains("TRANSACTIONRESPONSESTATUS"))
                        {
                            PropName = ClsProp.GetValue(MyClsObj, null) == null ? string.Empty : ClsProp.GetValue(MyClsObj, null).ToString().Trim();
                            if (!string.IsNullOrEmpty(PropName))
                            {
                                if (PropName.ToUpper() == "R")
                                {
                                    return false;
                                }
                                else
                                {
                                    return true;
                                }
                            }
                        }
                    }

                }
            }
            #endregion
            return false;
        }

        /// <summary>
        /// Maps a coded value to display text by property name, compared trimmed and in any case;
        /// an unknown name or unmatched value comes back unchanged. The catch also returns Value,
        /// which the date branches may already have rewritten: a too-short value fails in Substring
        /// before any change, while "ABCDEFGH" under CreationDate becomes "ABCD/EF/GH" and is
        /// returned that way when Convert.ToDateTime rejects it.
        /// </summary>
        public string FormateResponse(string PropName, string Value)
        {
            #region
            try
            {
                if (PropName.Trim().ToUpper() == "TransType".ToUpper())
                {
                    // Switches compare the trimmed value, but each default returns Value as
                    // passed, spaces included.
                    switch (Value.Trim())
                    {
                        case "01":
                            return "SendRequest";
                        case "02":
                            return "Acknowledgment";
                        case "03":
                            return "ErrorReceiving";
                        case "04":
                            return "Void";
                        default:
                            return Value;
                    }
                }

                else if (PropName.Trim().ToUpper() == "CreationDate".ToUpper())
                {
                    // Splits the value into four characters, two characters and the rest, joins
                    // them with slashes, parses with the current culture and rewrites the result
                    // as MM/dd/yyyy.
                    Value = Value.Substring(0, 4) + "/" + Value.Substring(4, 2) + "/" + Value.Substring(6);
                    DateTime date = Convert.ToDateTime(Value);
                    return date.ToString("MM/dd/yyyy");
                }

                else if (PropName.Trim().ToUpper() == "CreationTime".ToUpper())
                {
                    // Takes the first four characters as hours and minutes, parses them as a time
                    // of day with the current culture and returns twelve-hour form with the
                    // culture's AM or PM designator.
                    Value = Value.Substring(0, 2) + ":" + Value.Substring(2, 2);
                    DateTime time = Convert.ToDateTime(Value);
                    return time.ToString("hh:mm tt");

                }

                else if (PropName.Trim().ToUpper() == "FileType".ToUpper())
                {
                    switch (Value.Trim())
                    {
                        case "T":
                            return "Test";
                        case "P":
                            return "Production";
                        default:
                            return Value;
                    }
                }

                else if (PropName.Trim().ToUpper() == "IDQualifier".ToUpper())
                {
                    switch (Value.Trim())
                    {
                        case "01":
                            return "Military ID";
                        case "02":
                            return "State Issued ID";
                        case "03":
                            return "Unique System ID";
                        case "04":
                            return "Permanent Resident Card";
                        case "05":
                            return "Passport ID";
                        case "06":
                            return "Driverʼs License ID";
                        case "07":
                            return "Social Security Number";
                        case "08":
                            return " Tribal ID";
                        case "99":
                            return "Other";
                        default:
                            return Value;
                    }

                }

                else if (PropName.Trim().ToUpper() == "DATEOFBIRTH".ToUpper())
                {
                    // Same regrouping and parsing as CreationDate, in one expression.
                    Value = Value.Substring(0, 4) + "/" + Value.Substring(4, 2) + "/" + Value.Substring(6);
                    return Convert.ToDateTime(Value).ToString("MM/dd/yyyy");
                }

                else if (PropName.Trim().ToUpper() == "SpeciesCode".ToUpper())
                {
                    switch (Value.Trim())
                    {
                        case "01":
                            return "Human";
                        case "02":
                            return "Veterinary Patient";
                        default:
                            return Value;
                    }
                }

                else if (PropName.Trim().ToUpper() == "PatientLocationCode".ToUpper())
                {
                    switch (Value.Trim())
                    {
                        case "01":
                            return "Home";
                        case "02":
                            return "INTER-CARE";
                        case "03":
                            return "NURSING HOME";
                        case "04":
                            return "LONGTERM-EXTEND CARE";
                        case "05":
                            return "REST HOME";
                        case "06":
                            return "BOARDING HOME";
                        default:
                            return Value;
                    }
                }

                else if (PropName.Trim().ToUpper() == "ReportingStatus".ToUpper())
                {
                    switch (Value.Trim())
                    {
                        case "00":
                            return "New Record";
                        case "01":
                            return "Revise";
                        case "02":
                            return "Void";
                        default:
                            return Value;
                    }
                }

                else if (PropName.Trim().ToUpper() == "DateWritten".ToUpper())
                {
                    // DateWritten and DateFilled are only regrouped with slashes, never parsed;
                    // six or more characters are needed, and shorter values give an empty string.
                    if (Value.Length > 5)
                    {
                        Value = Value.Substring(0, 4) + "/" + Value.Substring(4, 2) + "/" + Value.Substring(6);
                        return Value;
                    }
                    else
                    {
                        return "";
                    }

                }

                else if (PropName.Trim().ToUpper() == "DateFilled".ToUpper())
                {
                    if (Value.Length > 5)
                    {
                        Value = Value.Substring(0, 4) + "/" + Value.Substring(4, 2) + "/" + Value.Substring(6);

                          return Value;
                    }
                    else
                    {
                        return "";
                    }

                }

                else if (PropName.Trim().ToUpper() == "ProductIDQualifier".ToUpper())
                {
                    switch (Value.Trim())
                    {
                        case "01":
                            return "NDC";
                        case "02":
                            return "UPC";
                        case "03":
                            return "HRI";
                        case "04":
                            return "UPN";
                        case "05":
                            return "DIN";
                        case "06":
                            return "Compound";
                        default:
                            return Value;
                    }
                }

                else if (PropName.Trim().ToUpper() == "DrugDosageUnitsCode".ToUpper())
                {
                    switch (Value.Trim())
                    {
                        case "01":
                            return "Each";
                        case "02":
                            return "Milliliters";
                        case "03":
                            return "Grams";
                        default:
                            return Value;
                    }

                }
                else if (PropName.Trim().ToUpper() == "TransmissionFormofRxOriginCode".ToUpper())
                {
                    switch (Value.Trim())
                    {
                        case "01":
                            return "Written Prescription";
                        case "02":
                            return "Telephone Prescription";
                        case "03":
                            return "Telephone Emergency Prescription";
                        case "04":
                            return "Fax Prescription";
                        case "05":
                            return "Electronic Prescription";
                        case "99":
                            return "Other";
                        default:
                            return Value;
                    }
                }

                else if (PropName.Trim().ToUpper() == "PartialFillIndicator".ToUpper())
                {
                    switch (Value.Trim())
                    {
                        case "00":
                            return "Not a Partial Fill";
                        case "01":
                            return "First Partial Fill";    
                        default:
                            return Value;
                    }
                }

                else if (PropName.Trim().ToUpper() == "PaymentType".ToUpper())
                {
                    switch (Value.Trim())
                    {
                        case "01":
                            return "Private Pay";
                        case "02":
                            return "Medicaid";
                        case "03":
                            return "Medicare";
                        case "04":
                            return "Commercial Insurance";
                        case "05":
                            return "Military Installations and VA";
                        case "06":
                            return "Workersʼ Compensation";
                        case "07":
                            return "Indian Nations";
                        case "08":
                            return "Other";
                        default:
                            return Value;
                    }
                }

                else if (PropName.Trim().ToUpper() == "CompoundDrugDosageUnitsCode".ToUpper())
                {
                    switch (Value.Trim())
                    {
                        case "01":
                            return "Each";
                        case "02":
                            return "Milliliters";
                        case "03":
                            return "Grams";
                        default:
                            return Value;
                    }
                }

                else if (PropName.Trim().ToUpper() == "AcknowledgmentType".ToUpper())
                {
                    switch (Value.Trim())
                    {
                        case "A":
                            return "Approved";
                        case "R":
                            return "Rejected";
                        default:
                            return Value;
                    }
                }

                return Value;
            }
            catch
            {
                return Value;
            }
            #endregion
        }

        /// <summary>
        /// Builds a plain-text dump: for each object, a line with its type name, then "Name :
        /// value" for every public property without an underscore, each value trimmed and passed
        /// through FormateResponse, then a dashed rule. Null values print as empty, and an empty
        /// list gives an empty string.
        /// </summary>
        public string WriteResponse(ArrayList MyArr)
        {
            #region
            string ResTxt = "";
            string val = "";
            string resval = "";
            foreach (object MyClsObj in MyArr)
            {
                object sobj = Activator.CreateInstance(MyClsObj.GetType());
                PropertyInfo[] ClassProperties = MyClsObj.GetType().GetProperties();
                ResTxt = ResTxt + "\r\n \r\n" + MyClsObj.GetType().Name + " : \r\n\r\n";
                foreach (PropertyInfo ClsProp in ClassProperties)
                {
                    val = "";
                    resval = "";
                    if (ClsProp.Name.Contains("_") == false)
                    {
                        val = ClsProp.GetValue(MyClsObj, null) == null ? string.Empty : ClsProp.GetValue(MyClsObj, null).ToString().Trim();
                        resval = FormateResponse(ClsProp.Name, val);
                        ResTxt = ResTxt + ClsProp.Name + " : " + resval + "\r\n";

                    }
                }

                ResTxt = ResTxt + "--------------------------------------------\r\n";
            }
            #endregion
            return ResTxt;
        }

        public ArrayList GetClassInfo2(ArrayList ClassName, string ClsResponse)
        {
            #region
            ArrayList MyArr = new ArrayList();
            #endregion
            return MyArr;
        }

        public ArrayList GetClassInfo(ArrayList ClassName, string ClsResponse)
        {
            #region
            ArrayList MyArr = new ArrayList();
            #endregion
            return MyArr;
        }

        /// <summary>
        /// Splits the upper-cased input on fieldsep and, for each non-blank tag, compares its first
        /// two characters with the value of every "_FieldPrefix" property; a match stores the rest
        /// of the tag in the property named without "_FieldPrefix" and underscores. With fieldsep
        /// "|", input "ab12|cd34" and prefixes "AB" and "CD", the targets get "12" and "34".
        /// </summary>
        public Object CreateClassByName2(string ClassName, string ClassPrperties, string segsep, string fieldsep, string grpsep)
        {
            #region
            Type MyType = Type.GetType("GARLADOR.ClaimProcess." + ClassName);
            Object MyClsObj = Activator.CreateInstance(MyType);
            PropertyInfo[] MyProInfo = MyType.GetProperties();

            ArrayList PropArr = new ArrayList();
            PropertyInfo _pi;
            string Seg = "";
            string PrefixInvalid = "";

            string[] delimit = new string[1];
            delimit[0] = fieldsep.ToUpper();
            // Stored values are upper-cased too, and a non-blank tag shorter than two characters
            // makes Substring throw.
            string[] sp = ClassPrperties.ToUpper().Split(delimit, StringSplitOptions.None);
            if (sp.Length > 0)
            {
                foreach (string Clstag in sp)
                {
                    if (Clstag.Trim() != string.Empty)
                    {
                        foreach (PropertyInfo prop in MyProInfo)
                        {
                            Seg = "";
                            if (prop.Name.Contains("_FieldPrefix"))
                            {
                                if (prop.Name.Contains("SEGMENTIDENTIFICATION") == false)
                                {
                                    Seg = prop.GetValue(MyClsObj, null) == null ? string.Empty : prop.GetValue(MyClsObj, null).ToString().Trim();
                                    if (Clstag.Substring(0, 2).ToUpper().Equals(Seg.ToUpper()))
                                    {
                                        // IsValidTag checks the raw input, values included, so a
                                        // prefix occurring twice anywhere adds the target name and
                                        // ValueSeperator once for each tag it matches; the value
                                        // is still stored, and a later matching tag overwrites an
                                        // earlier one.
                                        if (!IsValidTag(Seg, ClassPrperties))
                                        {
                                            PrefixInvalid = PrefixInvalid + prop.Name.Replace("_FieldPrefix", "").Replace("_", "") + ValueSeperator;
                                        }

                                        _pi = MyType.GetProperty(prop.Name.Replace("_FieldPrefix", "").Replace("_", ""));
                                        // Only the leading two-character prefix is removed, so
                                        // the same letters inside the value stay.
                                        _pi.SetValue(MyClsObj, Clstag.Substring(2), null);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (!string.IsNullOrEmpty(PrefixInvalid))
            {

                // Every target type must declare a public _InValidResponseFor whenever a prefix
                // repeats, or GetProperty returns null and SetValue throws.
                _pi = MyType.GetProperty("_InValidResponseFor");
                _pi.SetValue(MyClsObj, PrefixInvalid, null);

            }
            #endregion

            return MyClsObj;
        }


        /// <summary>
        /// Finds values by position: each "_FieldPrefix" value found anywhere in the upper-cased
        /// input is recorded and its first occurrence replaced by the marker "#_F_S_#". The input
        /// is then split on that marker, and the i-th recorded property gets the piece after the
        /// i-th marker, skipping any text before the first.
        /// </summary>
        public Object CreateClassByName(string ClassName, string ClassPrperties)
        {
            #region
            Type MyType = Type.GetType("GARLADOR.ClaimProcess." + ClassName);
            Object MyClsObj = Activator.CreateInstance(MyType);
            string sp = ClassPrperties.ToUpper();
            PropertyInfo[] MyProInfo = MyType.GetProperties();

            ArrayList PropArr = new ArrayList();
            PropertyInfo _pi;
            string Seg="";
            string PrefixInvalid = "";
            string[] delimit = new string[1];
            delimit[0] = "#_F_S_#";

            foreach (PropertyInfo prop in MyProInfo)
            {
                Seg = "";
                
                if (prop.Name.Contains("_FieldPrefix"))
                {
                    if (prop.Name.Contains("SEGMENTIDENTIFICATION") == false)
                    {
                        Seg = prop.GetValue(MyClsObj, null) == null ? string.Empty : prop.GetValue(MyClsObj, null).ToString().Trim();
                        if (sp.Contains(Seg.ToUpper()))
                        {
                            if (!IsValidTag(Seg, ClassPrperties))
                            {
                                PrefixInvalid = PrefixInvalid + prop.Name.Replace("_FieldPrefix", "").Replace("_", "") + ValueSeperator;
                            }
                            PropArr.Add(prop.Name.Replace("_FieldPrefix", "").Replace("_", ""));
                            sp = ReplaceFirstOccurance(sp, Seg, delimit[0]);
                        }
                    }
                }               
            }

            // Worked example: prefixes "AB" then "CD" and input "ABx1CDy2" give
            // "#_F_S_#X1#_F_S_#Y2", which splits into "", "X1" and "Y2", so the first target gets
            // "X1" and the second "Y2". The pairing holds only when the prefixes appear in the
            // input in the order GetProperties lists their properties.
            string[] FieldValues = sp.Split(delimit, StringSplitOptions.None);

            for (int i = 0; i < PropArr.Count; i++)
            {
                _pi = MyType.GetProperty(PropArr[i].ToString());
                _pi.SetValue(MyClsObj, FieldValues[i + 1], null);
            }
            if (!string.IsNullOrEmpty(PrefixInvalid))
            {

                _pi = MyType.GetProperty("_InValidResponseFor");
                _pi.SetValue(MyClsObj, PrefixInvalid, null);

            }
            #endregion

            return MyClsObj;
        }

        /// <summary>
        /// True when Tag occurs at most once in Input, ignoring case, because the first and last
        /// match positions coincide, both being -1 for no match: ("ab", "xABy") and ("ab", "xy")
        /// are true, ("ab", "ABab") is false.
        /// </summary>
        public bool IsValidTag(string Tag, string Input)
        {
            if (Input.ToUpper().IndexOf(Tag.ToUpper()) == Input.ToUpper().LastIndexOf(Tag.ToUpper()))
            { return true; }
            else
            { return false; }
        }

        /// <summary>
        /// With at most one occurrence this uses String.Replace, which matches case exactly; with
        /// several it finds the first match ignoring case and swaps only that one, so ("ab-AB",
        /// "ab", "X") gives "X-AB".
        /// </summary>
        public string ReplaceFirstOccurance(string Input, string ToReplace, string ByWith)
        {
            int FirstIndx = 0;
            if (IsValidTag(ToReplace, Input))
            {
                Input = Input.Replace(ToReplace, ByWith);
            }
            else
            {
                FirstIndx = Input.ToUpper().IndexOf(ToReplace.ToUpper());
                Input = Input.Remove(FirstIndx, ToReplace.Length);
                Input = Input.Insert(FirstIndx, ByWith);
            }
            return Input;
        }

        /// <summary>
        /// Returns 0 or 1 when Str occurs at most once, ignoring case. Otherwise it counts by repeated
        /// removal, also ignoring case. An empty Str never ends the loop.
        /// </summary>
        public int CountOccurance(string Input, string Str)
        {
            int FirstIndx = 0;
            int CountLen = 0;
            if (IsValidTag(Str, Input))
            {
                CountLen = Input.ToUpper().Contains(Str.ToUpper()) ? 1 : 0;
                return CountLen;
            }
            else
            {
                // For ("abAB", "ab") the first removal leaves "AB" and the second leaves "",
                // giving 2.
                while (Input.ToUpper().Contains(Str.ToUpper()))
                {
                    FirstIndx = Input.ToUpper().IndexOf(Str.ToUpper());
                    Input = Input.Remove(FirstIndx, Str.Length);
                    CountLen = CountLen + 1;
                }
            }

            return CountLen;
        }

        /// <summary>
        /// Returns the trimmed cell text, or an empty string for a null table, a table with no
        /// rows, a DBNull cell or a blank cell; a rowindex past the last row or an unknown Field
        /// name throws from the DataRow indexers.
        /// </summary>
        public string GetDataField(DataTable Dt, string Field, int rowindex)
        {
            #region
            if (Dt != null)
            {
                if (Dt.Rows.Count > 0)
                {
                    if (Dt.Rows[rowindex][Field] == System.DBNull.Value)
                    {
                        return string.Empty;
                    }
                    else
                    {
                        if (Dt.Rows[rowindex][Field].ToString().Trim() != string.Empty)
                        {
                            return Dt.Rows[rowindex][Field].ToString().Trim();
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                }
            }
            return string.Empty;
            #endregion
        }

        /// <summary>
        /// Same lookup as GetDataField, but a DBNull or blank cell gives the fixed fallback string
        /// below, while a null table or one with no rows still gives an empty string.
        /// </summary>
        public string GetDateField(DataTable Dt, string Field, int rowindex)
        {
            #region
            if (Dt != null)
            {
                if (Dt.Rows.Count > 0)
                {
                    if (Dt.Rows[rowindex][Field] == System.DBNull.Value)
                    {
                        return "0001-01-01";
                    }
                    else
                    {
                        if (Dt.Rows[rowindex][Field].ToString().Trim() != string.Empty)
                        {
                            return Dt.Rows[rowindex][Field].ToString().Trim();
                        }
                        else
                        {
                            return "0001-01-01";
                        }
                    }
                }
            }
            return string.Empty;
            #endregion
        }

        /// <summary>
        /// Reads the first eight of the sixteen bytes of a new GUID as a long in the machine's byte
        /// order, so the result can be negative.
        /// </summary>
        public long GenerateUniqueIntegerID()
        {
            byte[] bytes = Guid.NewGuid().ToByteArray();
            return BitConverter.ToInt64(bytes, 0);
        }

        /// <summary>
        /// Multiplies byte + 1 over all sixteen GUID bytes in a long, which wraps on overflow in
        /// the default unchecked context, subtracts the current local tick count and formats the
        /// result as lowercase hexadecimal, two's complement for negatives.
        /// </summary>
        public String GenerateUniqueStringId()
        {
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
            {
                i *= b + 1;
            }
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }

        /// <summary>
        /// Returns the trimmed FSearch value from the first row whose FieldFor column equals
        /// FValue, and DefaultValue for a blank FValue, a null or empty table or no matching row. A
        /// DBNull cell is not null, so it returns an empty string instead of DefaultValue.
        /// </summary>
        public string SearchDataField(DataTable Dt, string FieldFor, string FValue, string FSearch, string DefaultValue)
        {
            #region
            if (FValue.Trim() == string.Empty)
            {
                return DefaultValue;
            }
            if (Dt != null)
            {
                if (Dt.Rows.Count > 0)
                {
                    DataRow[] Dr;

                    // FieldFor.GetType() is always String, so this tests for a string column:
                    // those get a quoted filter with single quotes doubled, as in Code='A''B', and
                    // other types an unquoted one, as in Id=5. An unknown FieldFor makes
                    // Dt.Columns return null and this line throw.
                    if (Dt.Columns[FieldFor].DataType.Equals(FieldFor.GetType()))
                    {
                        Dr = Dt.Select(FieldFor + "='" + FValue.Replace("'", "''") + "'");
                    }
                    else
                    {
                        Dr = Dt.Select(FieldFor + "=" + FValue + "");
                    }
                    if (Dr != null)
                    {
                        if (Dr.Length > 0)
                        {
                            if (Dr[0][FSearch] != null)
                            {
                                return Dr[0][FSearch].ToString().Trim();
                            }
                            else
                            {
                                return DefaultValue;
                            }
                        }
                        return DefaultValue;
                    }
                    return DefaultValue;
                }
                return DefaultValue;
            }
            return DefaultValue;
            #endregion
        }

        /// <summary>
        /// Drops the decimal point and replaces the last digit with a lookup code from Dt.
        /// Amount_Format rows are used for non-negative values and Amount_Format_Negative rows for
        /// negative ones, whose code carries the sign in place of the minus. For example, "12.34"
        /// becomes "123" plus the TransmitCode for Code "4", or "1234" when there is no match.
        /// </summary>
        public string FormatAmount(DataTable Dt,string FValue)
        {
            #region
            DataRow[] Dr = null;
            string FstrVal;
            string MaxFormatValue;
            string Sendam ="";           


            if (FValue.Trim() == "")
            {
                FValue = "0";
            }
            FValue = String.Format("{0:0.00}", Convert.ToDouble(FValue));
            FstrVal = FValue.Remove(FValue.LastIndexOf(Convert.ToChar(".")));
            MaxFormatValue = FValue.Substring(FValue.LastIndexOf(Convert.ToChar(".")) + 1, 2);
            Sendam = MaxFormatValue.Remove(0, 1);

            if (Dt != null)
            {
                if (Dt.Rows.Count > 0)
                {
                    // Worked negative example: "-5.10" gives FstrVal "-5", MaxFormatValue "10" and
                    // last digit "0"; a matching Amount_Format_Negative row with TransmitCode T
                    // yields "51" + T with the minus dropped, and no match yields "-510". A null
                    // or empty Dt skips the lookup, so the digits come back unchanged.
                    if (Convert.ToDouble(FValue) >= 0)
                    {
                        Dr = Dt.Select("Type ='Amount_Format'");
                    }
                    if (Convert.ToDouble(FValue) < 0)
                    {
                        Dr = Dt.Select("Type ='Amount_Format_Negative'");
                    }

                    foreach (DataRow D in Dr)
                    {
                        if (D["Code"].ToString() == Sendam.Trim())
                        {
                            Sendam = D["TransmitCode"].ToString();
                            FstrVal = FstrVal.TrimStart('-');
                        }
                    }
                }
            }


            return FstrVal + MaxFormatValue.Substring(0, 1) + Sendam;
            #endregion
        }

        /// <summary>
        /// Returns prefix plus the trimmed value, with CR-LF pairs removed, of the first
        /// non-underscore property named fieldname in any case, on the first object whose full type
        /// name contains classname in any case. The search ends at that property, so a blank value
        /// there returns an empty string even when a later object holds one; no match also returns
        /// empty.
        /// </summary>
        public string GetFieldResponse(ArrayList MyArr, string classname, string fieldname, string prefix)
        {
            #region
            foreach (Object MyClsObj in MyArr)
            {
                if (MyClsObj.GetType().ToString().Trim().ToLower().Contains(classname.Trim().ToLower()))
                {
                    Object sobj = Activator.CreateInstance(MyClsObj.GetType());
                    PropertyInfo[] ClassProperties = MyClsObj.GetType().GetProperties();
                    string PropName = "";

                    foreach (PropertyInfo ClsProp in ClassProperties)
                    {
                        PropName = "";

                        if (ClsProp.Name.Contains("_") == false)
                        {
                            if (ClsProp.Name.Trim().ToLower() == fieldname.Trim().ToLower())
                            {
                                PropName = ClsProp.GetValue(MyClsObj, null) == null ? string.Empty : ClsProp.GetValue(MyClsObj, null).ToString().Trim();
                                if (!string.IsNullOrEmpty(PropName))
                                {
                                    return prefix + PropName.Replace("\r\n", "");
                                    
                                }
                                else
                                {
                                    return "";
                                }

                            }
                           
                        }
                    }

                }
            }
            return "";
            #endregion
        }

		/// <summary>
		/// Regroups the first eleven characters as five, four and two joined by hyphens, so
		/// "12345678901" becomes "12345-6789-01"; characters past the eleventh are dropped, a
		/// shorter value comes back unchanged, and a null value lands in the catch and returns
		/// null.
		/// </summary>
		public static string FromatDrugNDC(string DrugNDC)
        {
			#region
			try{
			
				string num1;
				string num2;
				string num3;
				if (DrugNDC.Length<11) {
					return DrugNDC;
				}
				num1 = "";
				num2 = "";
				num3 = "";
				num1 = DrugNDC.Substring(0, 5);
				num2 = DrugNDC.Substring(5, 4);
				num3 = DrugNDC.Substring(9, 2);
				DrugNDC = "";
				DrugNDC = num1 + "-" + num2 + "-" + num3;
                return DrugNDC;
            }
            catch
            {
                return DrugNDC;
            }
            #endregion
        }
    }
    #endregion
}
