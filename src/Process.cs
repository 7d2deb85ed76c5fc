/*
 * Builds one outbound X12 interchange for an order as a single string.
 * GeneratePurchaseOrderRequest reads partner settings and a store row, turns each order row into a
 * PO1 line, and wraps the lines with ST, BEG, N1, CTT and SE inside ISA/GS and GE/IEA segments
 * that share one control number. Each segment comes from a small class that holds its element
 * values as string properties, along with a segment code, an element list and separators, and
 * passes itself to General.GetSegment for formatting. Process keeps one instance of each segment
 * class and refills it on every call. The <BLANK> and <!!!BLANK> placeholders are resolved only at
 * the end of GeneratePurchaseOrderRequest. XMLHelper converts serializable objects to and from
 * XPath navigators.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Net.Sockets;
using System.Web;
using System.IO;
using System.Xml;

namespace GARLADOR.Brivotor
{
    /// <summary>
    /// Pairs a server date captured at construction with one reusable instance of every segment
    /// class; the helper methods below each fill one instance and return its text, and
    /// GeneratePurchaseOrderRequest concatenates those texts in envelope order.
    /// </summary>
    public class Process
    {
        #region "properties"

        public string _DataSeperator { get; set; }

        public string _SegmentSeperator { get; set; }

        public string _ComponentSeperator{ get; set; }

        public string _RepeatSeperator { get; set; }

        public string _ReleaseSeperator { get; set; }

        private string HeaderDetail = string.Empty;
        private string FooterDetail = string.Empty;
        private string MsgDetail = string.Empty;
        private string DataFieldDetail = string.Empty;
        private string DRUDetail = string.Empty;
        public string _DecimalSeperator { get; set; }
        public string MsgID = string.Empty;
        public string MsgRelatedID = string.Empty;
        public string MsgRefNo = string.Empty;
        public string NoOfSegment = string.Empty;

        public const string XML_FILE_NAME = "BrivotorSentRequest.xml";
        private General _General { get; set; }
        private ClsGeneral gen { get; set; }
        /// <summary>
        /// These are shared per Process and created once in the constructor. A helper overwrites
        /// only the fields it sets, so any field it leaves alone keeps whatever it last held.
        /// </summary>
        ACK objACK;
        AK1 objAK1;
        AK2 objAK2;
        AK3 objAK3;
        AK4 objAK4;
        AK5 objAK5;
        AK9 objAK9;
        BAK objBAK;
        BCT objBCT;
        BEG objBEG;
        BIA objBIA;
        BIG objBIG;
        BLI objBLI;
        BMG objBMG;
        CSH objCSH;
        CTB objCTB;
        CTP objCTP;
        CTT objCTT;        
        DTM objDTM;        
        G53 objG53;        
        GE objGE;
        GS objGS;
        IEA objIEA;
        ISA objISA;
        IT1 objIT1;
        IT3 objIT3;
        ITD objITD;        
        LDT objLDT;
        LIN objLIN;
        LX objLX;
        MEA objMEA;
        MIT objMIT;
        MSG objMSG;
        N1 objN1;
        N2 objN2;
        N3 objN3;
        N4 objN4;
        N9 objN9;
        NTE objNTE;
        PER objPER;        
        PID objPID;
        PO1 objPO1;
        PO4 objPO4;
        QTY objQTY;
        RDR objRDR;
        REF objREF;
        SAC objSAC;
        SE objSE;
        SI objSI;
        SLN objSLN;
        ST objST;
        TD4 objTD4;
        TDS objTDS;
        TXI objTXI;
        /// <summary>
        /// Fetched once in the constructor and refreshed only by GenerateUniqueStringId. Every ISA,
        /// GS and BEG date and time in a request is read from it, so a Process kept alive for a
        /// long time stamps the original time unless that refresh runs.
        /// </summary>
        DateTime CurrentDate;
        #endregion

        #region "Process"

        /// <summary>
        /// Creating a Process already calls ServerDate through ClsGeneral, and the connection
        /// string goes only to that ClsGeneral.
        /// </summary>
        public Process(String ConnectionString)
        {
            _General = new General();
            this.gen = new ClsGeneral(ConnectionString);
            // The literal "\\" is one backslash character; each segment class sets the same
            // backslash and "*" values again in its own constructor.
            _SegmentSeperator = "\\";
            _DataSeperator = "*";
            objACK = new ACK();
            objAK1 = new AK1();
            objAK2 = new AK2();
            objAK3 = new AK3();
            objAK4 = new AK4();
            objAK5 = new AK5();
            objAK9 = new AK9();
            objBAK = new BAK();
            objBCT = new BCT();
            objBEG = new BEG();
            objBIA = new BIA();
            objBIG = new BIG();
            objBLI = new BLI();
            objBMG = new BMG();
            objCSH = new CSH();
            objCTB = new CTB();
            objCTP = new CTP();
            objCTT = new CTT();            
            objDTM = new DTM();            
            objG53 = new G53();            
            objGE = new GE();
            objGS = new GS();
            objIEA = new IEA();
            objISA = new ISA();
            objIT1 = new IT1();
            objIT3 = new IT3();
            objITD = new ITD();            
            objLDT = new LDT();
            objLIN = new LIN();
            objLX = new LX();
            objMEA = new MEA();
            objMIT = new MIT();
            objMSG = new MSG();
            objN1 = new N1();
            objN2 = new N2();
            objN3 = new N3();
            objN4 = new N4();
            objN9 = new N9();
            objNTE = new NTE();
            objPER = new PER();            
            objPID = new PID();
            objPO1 = new PO1();
            objPO4 = new PO4();
            objQTY = new QTY();
            objRDR = new RDR();
            objREF = new REF();
            objSAC = new SAC();
            objSE = new SE();
            objSI = new SI();
            objSLN = new SLN();
            objST = new ST();
            objTD4 = new TD4();
            objTDS = new TDS();
            objTXI = new TXI();
            CurrentDate = this.gen.ServerDate();
        }

        #endregion

        #region "Functions"


        #region "Generate Request"

        /// <summary>
        /// dt supplies one order line per row through its NDC, UPC, ItemNo and OrdQty columns. The
        /// first row of dtSetting supplies the sender and vendor IDs and qualifiers, the islive
        /// flag, the N1 qualifier and the account number. The method returns an empty string when
        /// dtSetting has no rows.
        /// </summary>
        public string GeneratePurchaseOrderRequest
            (DataTable dt,string orderNO,DataTable dtSetting)
        {
            string request = "";
            if (dtSetting.Rows.Count <= 0)
                return "";
            string lines = "";
            // The order number keeps only its first 9 characters, so "ABC1234567890" becomes
            // "ABC123456". On this path BEG's own 22-character cut therefore never applies.
            if (orderNO.Length > 9)
                orderNO = orderNO.Substring(0, 9);

            // The first row's Name becomes the N1 name further down, so this query must return at
            // least one row or Rows[0] throws.
            string StoreAddress = "SELECT DEA,Name,isnull([address],'') as 'Address'" +
            ",isnull(city,'') as 'City',isnull(rx_master.code,'') as 'State',isnull(zip,'') as 'zip' from " +
            "rx_pharmacy left join rx_master on rx_master.recordid=rx_pharmacy.state";

            DataTable dtStoreAddress = this.gen.ReturnDataTable(StoreAddress);


            // The counter is incremented before use, so PO1 assigned identifications run 1, 2, 3
            // and so on, one per row.
            int currentLine = 0;
            foreach (DataRow item in dt.Rows)
            {
                currentLine++;
                // A row whose NDC is non-empty after removing hyphens and trimming is identified
                // by that NDC under qualifier "N4"; otherwise its hyphen-stripped UPC goes out
                // under "UI". For example, "12345-678-90" is sent as "1234567890". Both branches
                // add exactly one PO1, and the CTT and SE counts below depend on that.
                if (item["NDC"].ToString().Replace("-", "").Trim() != "")
                {
                    lines += PO1
                    (
                        currentLine.ToString().Trim(),
                        item["OrdQty"].ToString().Trim(),
                        "VN",
                        item["ItemNo"].ToString().Replace("-", "").Trim(),
                        "N4",
                        item["NDC"].ToString().Replace("-", "").Trim()
                    );
                }
                else
                {
                    lines += PO1
                    (
                        currentLine.ToString().Trim(),
                        item["OrdQty"].ToString().Trim(),
                        "VN",
                        item["ItemNo"].ToString().Replace("-", "").Trim(),
                        "UI",
                        item["UPC"].ToString().Replace("-", "").Trim()
                    );                   
                }
            }
            // Env receives the ISA text. The control number computed next takes a Guid-derived
            // Int64 modulo 999999999, applies Math.Abs and adds 1, giving 1 to 999999999. For
            // example, -1000000005 % 999999999 = -6, Abs gives 6, plus 1 gives 7, which is then
            // passed to AddStringToLeft with 9 and "0". Because of the modulo, Math.Abs never
            // receives long.MinValue, which would throw.
            string Env = "";
            // Each interchange takes a new control number, shared by ISA, GS, GE and IEA, so a
            // partner never sees the same one on two orders.
            string ControlNumber = this._General.AddStringToLeft((Math.Abs(GenerateUniqueIntegerID() % 999999999) + 1).ToString(), 9, "0");

            {
                // The authorization and security fields hold the <!!!BLANK> placeholder, which the
                // final Replace turns into ten spaces.
                objISA.AuthorizationInformationQualifier = "00";
                objISA.AuthorizationInformation = "<!!!BLANK>";
                objISA.SecurityInformationQualifier = "00";
                objISA.SecurityInformation = "<!!!BLANK>";
                objISA.InterchangeIDQualifierSender =
                dtSetting.Rows[0]["SenderISAQualifier"].ToString().Trim();
                // Sender and receiver IDs go through AddStringToRight with width 15 and a space.
                // GS below uses the same setting values trimmed and not padded.
                objISA.InterchangeSenderID =
                this._General.AddStringToRight(
                dtSetting.Rows[0]["SenderISAID"].ToString().Trim(),15,
                " ");
                objISA.InterchangeIDQualifierReceiver =
                dtSetting.Rows[0]["VendorISAQualifier"].ToString().Trim();
                objISA.InterchangeReceiverID = 
                this._General.AddStringToRight(dtSetting.Rows[0]["VendorISAID"].ToString().Trim()
                ,15," ");
                // ISA uses a two-digit year (yyMMdd), while GS and BEG below use yyyyMMdd; all
                // three read the same CurrentDate.
                objISA.InterchangeDate = CurrentDate.ToString("yyMMdd");
                objISA.InterchangeTime = CurrentDate.ToString("HHmm");
                objISA.InterchangeControlStandardsIdentifier = "U";
                objISA.InterchangeControlVersionNumber = "00401";
                objISA.InterchangeControlNumber = ControlNumber;
                objISA.AcknowledgmentRequested = "1";
                // Only an islive value that is exactly "1" after trimming selects "P"; anything
                // else, including empty, "true" or "Y", selects "T".
                if (dtSetting.Rows[0]["islive"].ToString().Trim() == "1")
                {
                    objISA.UsageIndicator = "P";
                }
                else {
                    objISA.UsageIndicator = "T";
                }
                // This component separator "|" is distinct from the "*" element separator and the
                // backslash segment separator that the segment classes carry.
                objISA.ComponentElementSeperator = "|";
                // GetSegment receives the runtime type together with the filled object; the
                // formatting itself is done in General.
                Env = objISA.GetSegment(objISA.GetType());
            }

            {
                string GroupHeader = "";
                objGS.FunctionalIdentifierCode = "PO";
                objGS.ApplicationSendersCode = dtSetting.Rows[0]["SenderISAID"].ToString().Trim();
                objGS.ApplicationReceiversCode = dtSetting.Rows[0]["VendorISAID"].ToString().Trim();
                objGS.Date = CurrentDate.ToString("yyyyMMdd");
                objGS.Time = CurrentDate.ToString("HHmm");
                // GS takes the same control number as ISA, and GE and IEA below repeat it, so all
                // four envelope segments carry one value.
                objGS.GroupControlNumber = ControlNumber;
                objGS.ResponsibleAgencyCode = "X";
                objGS.VersionReleaseIndustryIdentifierCode = "004010";

                GroupHeader = objGS.GetSegment(objGS.GetType());

                // Segments are joined as ISA, GS, ST, BEG, N1, the PO1 lines, CTT, SE, GE, IEA. SE
                // counts from ST through SE inclusive (ST, BEG, N1, one PO1 per row, CTT, SE), so
                // 3 rows give 3 + 5 = 8; adding a segment between ST and SE means raising that 5.
                // "91" is the N1 ID qualifier for the customer account number.
                request = Env + GroupHeader +
                        ST("0001") +
                        BEG(orderNO,CurrentDate.ToString("yyyyMMdd")) +                        
                        N1(
                        dtSetting.Rows[0]["N1Qualifier"].ToString().Trim(),
                        dtStoreAddress.Rows[0]["Name"].ToString().Trim(), "91",
                        dtSetting.Rows[0]["CustomerAccountNumber"].ToString().Trim()) +
                        lines +
                        CTT(dt.Rows.Count.ToString().Trim()) +
                        SE((dt.Rows.Count + 5).ToString().Trim(), "0001") +
                        GE(ControlNumber) +
                        IEA(ControlNumber);

                // <BLANK> is removed entirely and <!!!BLANK> becomes ten spaces. "<!!!BLANK>"
                // never contains "<BLANK>", so the first Replace leaves the second placeholder
                // intact. Segment helpers called on their own return their placeholders
                // unresolved.
                return request.Replace("<BLANK>", "").Replace("<!!!BLANK>", "          ");

            }
        }

        #endregion



        #region "Component"

        /// <summary>
        /// The identifier is fixed at "850". The control number given here has to equal the one
        /// later given to SE; GeneratePurchaseOrderRequest passes "0001" to both.
        /// </summary>
        public string ST(string TranscationSetControlNumber)
        {
            string segment = "";
            objST.TranscationSetIdentifiercode = "850";
            objST.TranscationSetControlNumber = TranscationSetControlNumber;
            segment = objST.GetSegment(objST.GetType());
            return segment;
        }

        /// <summary>
        /// The order number is cut to 22 characters. ReleaseNumner gets the &lt;BLANK&gt;
        /// placeholder rather than an empty string and becomes empty only through
        /// GeneratePurchaseOrderRequest's final Replace. The elements after Date are set to empty
        /// strings directly on every call.
        /// </summary>
        public string BEG(string PurchaseOrderNo,string date)
        {
            string segment = "";
            if (PurchaseOrderNo.Length > 22)
                PurchaseOrderNo = PurchaseOrderNo.Substring(0, 22);
            objBEG.TranscationSetPurposeCode = "00";
            objBEG.PurchaseOrderTypeCode = "NE";
            objBEG.PurchaseOrderNumber = PurchaseOrderNo;
            objBEG.ReleaseNumner = "<BLANK>";
            objBEG.Date = date;
            objBEG.ContractNumber = "";
            objBEG.AcknowledgmentType = "";
            objBEG.InvoiceTypeCode = "";
            objBEG.ContractTypeCode = "";
            objBEG.PurchaseCategory = "";
            objBEG.SecurityLevelCode = "";
            objBEG.TranscationTypeCode = "";
            segment = objBEG.GetSegment(objBEG.GetType());
            return segment;
        }

        /// <summary>
        /// Description and ReferenceIdentifier are cleared on each call, so values from an earlier
        /// use of the shared objREF are not carried over.
        /// </summary>
        public string REF
            (string ReferenceIdentificationQualifier,string ReferenceIdentification)
        {
            string segment = "";
            objREF.ReferenceIdentificationQualifier = ReferenceIdentificationQualifier;
            objREF.ReferenceIdentification = ReferenceIdentification;
            objREF.Description = "";
            objREF.ReferenceIdentifier = "";
            segment = objREF.GetSegment(objREF.GetType());
            return segment;
        }

        /// <summary>
        /// Takes no input: every terms element is a fixed literal, so each call produces the same
        /// segment.
        /// </summary>
        public string ITD()
        {
            string segment = "";
            objITD.TermsTypeCode = "01";
            objITD.TermsBasisDateCode = "3";
            objITD.TermsDiscountPercent = "0.000";
            objITD.TermsDiscountDaysDue = "15";
            objITD.TermsNetDays = "16";
            objITD.Description = "1/15 NET 30";
            segment = objITD.GetSegment(objITD.GetType());
            return segment;
        }

        /// <summary>
        /// The qualifier is fixed at "002" and only the date varies; the time and period elements
        /// are cleared on each call.
        /// </summary>
        public string DTM(string Date)
        {
            string segment = "";
            objDTM.DateTimeQualifier = "002";
            objDTM.Date = Date;
            objDTM.Time = "";
            objDTM.TimeCode = "";
            objDTM.DateTimePeriodFormatQualifier = "";
            objDTM.DateTimePeriod = "";
            segment = objDTM.GetSegment(objDTM.GetType());
            return segment;
        }

        /// <summary>
        /// An empty entity code falls back to "BY", and a name longer than 60 characters keeps only
        /// its first 60. EntityIdentifierCode1 appears in the N1 class's element list but is never
        /// assigned in Process, so it stays null on objN1.
        /// </summary>
        public string N1(string EntityIdentifierCode 
            ,string Name,string IdentificationCodeQualifier,
            string IdentificationCode)
        {
            string segment = "";
            if(EntityIdentifierCode == "")
                EntityIdentifierCode = "BY";
            if (Name.Length > 60)
                Name = Name.Substring(0, 60);
            objN1.EntityIdentifierCode = EntityIdentifierCode;
            objN1.Name = Name;
            objN1.IdentificationCodeQualifier = IdentificationCodeQualifier;
            objN1.IdentificationCode = IdentificationCode;
            objN1.EntityRelationshipCode = "";            
            segment = objN1.GetSegment(objN1.GetType());
            return segment;
        }

        /// <summary>
        /// Sets the single N3 element as given, with no trimming or length cut, unlike N1's name.
        /// </summary>
        public string N3(string AddressInformation)
        {
            string segment = "";
            objN3.AddressInformation = AddressInformation;
            segment = objN3.GetSegment(objN3.GetType());
            return segment;
        }

        /// <summary>
        /// Copies the three arguments into objN4 as given, with no trimming or length cut.
        /// </summary>
        public string N4(string CityName,string StateCode,string PostalCode)
        {
            string segment = "";
            objN4.CityName = CityName;
            objN4.StateOrProvinceCode = StateCode;
            objN4.PostalCode = PostalCode;
            segment = objN4.GetSegment(objN4.GetType());
            return segment;
        }

        /// <summary>
        /// VendorServiceIDQualifier and ItemNo fill the first qualifier/ID pair
        /// (ProductServiceIDQualifier and ProductServiceID). The parameters
        /// ProductServiceIDQualifier and ProductServiceId fill the 08/09 pair, despite sharing
        /// names with the first pair's properties. The unit, price and basis elements get
        /// &lt;BLANK&gt;, which only GeneratePurchaseOrderRequest's final Replace empties.
        /// </summary>
        public string PO1
        (string AssignedIdentification,string QtyOrdered,
        string VendorServiceIDQualifier,string ItemNo,
        string ProductServiceIDQualifier,string ProductServiceId)
        {
            string segment = "";
            objPO1.AssignedIdentification = AssignedIdentification;
            objPO1.QuantityOrdered = QtyOrdered;
            objPO1.UnitORBasisForMesurmentCode = "<BLANK>";
            objPO1.UnitPrice = "<BLANK>";
            objPO1.BasisOfUnitPriceCode = "<BLANK>";
            objPO1.ProductServiceIDQualifier = VendorServiceIDQualifier;
            objPO1.ProductServiceID = ItemNo;
            objPO1.ProductServiceIDQualifier08 = ProductServiceIDQualifier;
            objPO1.ProductServiceID09 = ProductServiceId;
            segment = objPO1.GetSegment(objPO1.GetType());
            return segment;
        }

        /// <summary>
        /// The description type is fixed at "F" and every other element except Description is
        /// cleared.
        /// </summary>
        public string PID(string Description)
        {
            string segment = "";
            objPID.ItemDescriptionType = "F";
            objPID.ProductProcessCharacteristicCode = "";
            objPID.AgencyQualifierCode = "";
            objPID.ProductDescriptionCode = "";
            objPID.Description = Description;
            objPID.SurfaceLayerPositionCode = "";
            objPID.SourceSubqulifier = "";
            objPID.YesNoConditionORReasonCode = "";
            objPID.LanguageCode = "";
            segment = objPID.GetSegment(objPID.GetType());
            return segment;
        }

        /// <summary>
        /// The caller supplies pack, size and unit code; every other element is reset to an empty
        /// string so nothing lingers on the shared objPO4.
        /// </summary>
        public string PO4(string Pack,string Size,string UnitOrBasisForMeasurmentCode)
        {
            string segment = "";
            objPO4.Pack = Pack;
            objPO4.Size = Size;
            objPO4.UnitOrBasisForMeasurmentCode = UnitOrBasisForMeasurmentCode;
            objPO4.PackagingCode = "";
            objPO4.WeightQualifier = "";
            objPO4.GrossWeightPerPack = "";
            objPO4.GrossVolumePerPack = "";
            objPO4.Length = "";
            objPO4.Width = "";
            objPO4.Height = "";
            objPO4.InnerPack = "";
            objPO4.SurfaceLayerPositionCode = "";
            objPO4.AssignedIdentification = "";
            objPO4.Number = "";
            segment = objPO4.GetSegment(objPO4.GetType());
            return segment;
        }

        /// <summary>
        /// GeneratePurchaseOrderRequest passes dt.Rows.Count here, which equals the PO1 count
        /// because every row yields one PO1. UnitOrBasisForMeasurmentCode is cleared along with the
        /// other optional elements.
        /// </summary>
        public string CTT(string NoOfLineItems)
        {
            string segment = "";
            objCTT.NumberOfLineItems = NoOfLineItems;
            objCTT.HashTotal = "";
            objCTT.Weight = "";
            objCTT.UnitOrBasisForMeasurmentCode = "";
            objCTT.Volume = "";
            objCTT.UnitOrBasisForMeasurmentCode = "";
            objCTT.Description = "";
            segment = objCTT.GetSegment(objCTT.GetType());
            return segment;
        }

        /// <summary>
        /// The first argument is the segment count from ST through SE inclusive; the second has to
        /// match the control number given to ST.
        /// </summary>
        public string SE(string NoOfIncludedSeg,string TransactionSetControlNo)
        {
            string segment = "";
            objSE.NumberOfIncludedSegments = NoOfIncludedSeg;
            objSE.TransactionSetControlNumber = TransactionSetControlNo;
            segment = objSE.GetSegment(objSE.GetType());
            return segment;
        }

        /// <summary>
        /// The set count is fixed at "1", matching the single ST/SE pair that
        /// GeneratePurchaseOrderRequest builds.
        /// </summary>
        public string GE(string GroupControlNumber)
        {
            string segment = "";
            objGE.NumberOfTranscationSetsIncluded = "1";
            objGE.GroupControlNumber = GroupControlNumber;
            segment = objGE.GetSegment(objGE.GetType());
            return segment;
        }

        /// <summary>
        /// The group count is fixed at "1", matching the single GS/GE pair in each request.
        /// </summary>
        public string IEA(string InterchangeControlNumber)
        {
            string segment = "";
            objIEA.NumberOfIncludedFunctionalGroup = "1";
            objIEA.InterchangeControlNumber = InterchangeControlNumber;
            segment = objIEA.GetSegment(objIEA.GetType());
            return segment;
        }

        /// <summary>
        /// The sales requirement is fixed at "Y" and every other element is cleared on each call.
        /// </summary>
        public string CSH()
        {
            string segment = "";
            objCSH.SalesRequirementCode = "Y";
            objCSH.ActionCode = "";
            objCSH.Amount = "";
            objCSH.AccountNumber = "";
            objCSH.Date = "";
            objCSH.AgencyQualifierCode = "";
            objCSH.SpecialServicesCode = "";
            objCSH.ProductServicesSubstitutionCode = "";
            objCSH.Percent = "";
            objCSH.PercentQualifier = "";
            segment = objCSH.GetSegment(objCSH.GetType());
            return segment;
        }

        /// <summary>
        /// The agency qualifier is fixed at "SP"; the characteristic qualifier and the ID come from
        /// the caller, in the same order as the SI class's element list.
        /// </summary>
        public string SI(string ServiceCharacteristicsQualifier,
         string Product_Service_Id)
        {
            string segment = "";
            objSI.AgencyQualifierCode = "SP";
            objSI.ServiceCharacteristicsQualifier = ServiceCharacteristicsQualifier;
            objSI.ProductServiceID = Product_Service_Id;
            segment = objSI.GetSegment(objSI.GetType());
            return segment;
        }

        /// <summary>
        /// This sets compositeUnitOfMesure (lower-case c) but never CompositeUnitOfMesure. The CTP
        /// class holds these as two separate properties, so the capitalized one stays null on
        /// objCTP.
        /// </summary>
        public string CTP
            (string priceIdentifierCode, string UnitPrice,
            string PriceMultiplierQualifier, string Multiplier)
        {
            string segment = "";
            objCTP.ClassOfTradeCode = "";
            objCTP.priceIdentifierCode = priceIdentifierCode;
            objCTP.UnitPrice = UnitPrice;
            objCTP.Quantity = "";
            objCTP.compositeUnitOfMesure = "";
            objCTP.priceMultiplierQualifier = PriceMultiplierQualifier;
            objCTP.MultiPlier = Multiplier;
            objCTP.MonetryAmount = "";
            objCTP.BasisOfUnitPriceCode = "";
            objCTP.ConditionValue = "";
            objCTP.MultiplePriceQuantity = "";
            segment = objCTP.GetSegment(objCTP.GetType());
            return segment;
        }

        #endregion

        #region "Generic Functions"

        /// <summary>
        /// The year goes through AddStringToLeft with width 4 and "0", and the month and day with
        /// width 2 and "0", concatenated with no separators.
        /// </summary>
        public string FormatDate(DateTime Date)
        {
            return this._General.AddStringToLeft(Date.Year.ToString(), 4, "0") +
                this._General.AddStringToLeft(Date.Month.ToString(), 2, "0") + this._General.AddStringToLeft(Date.Day.ToString(), 2, "0");
        }

        /// <summary>
        /// The hour comes from DateTime.Hour, which runs 0 to 23, so afternoon times use 13 to 23.
        /// Unlike the HHmm strings in the ISA and GS segments, this string includes seconds.
        /// </summary>
        public string FormatTime(DateTime Date)
        {
            return this._General.AddStringToLeft(Date.Hour.ToString(), 2, "0") +
                this._General.AddStringToLeft(Date.Minute.ToString(), 2, "0") + this._General.AddStringToLeft(Date.Second.ToString(), 2, "0");
        }

        /// <summary>
        /// Reads the first 8 of the Guid's 16 bytes as an Int64 in BitConverter's byte order. The
        /// result can have either sign, so GeneratePurchaseOrderRequest reduces it modulo 999999999
        /// and applies Math.Abs before using it.
        /// </summary>
        public Int64 GenerateUniqueIntegerID()
        {
            byte[] buffer = Guid.NewGuid().ToByteArray();
            return BitConverter.ToInt64(buffer, 0);
        }

        public string GenerateUniqueStringId()
        {
            // As a side effect this refreshes the shared CurrentDate, so any request built
            // afterwards on this instance is stamped with the new server time.
            this.CurrentDate = this.gen.ServerDate();
            Int64 product;
            string uniqueId;
            try
            {
                product = 1;
                Guid guid = Guid.NewGuid();
                // Multiplies (byte + 1) over all 16 Guid bytes, so each factor is 1 to 256 and a
                // zero byte contributes 1 rather than zeroing the product. The product can reach
                // 256^16, beyond Int64: unchecked arithmetic wraps it, while checked arithmetic
                // throws an OverflowException that the catch turns into null.
                foreach (byte b in guid.ToByteArray())
                {
                    product *= b + 1;
                }
                // Formatting the difference with {0:x} gives hex digits; a negative difference
                // prints as its 16-digit two's-complement form, so -1 becomes "ffffffffffffffff".
                uniqueId = String.Format("{0:x}", product - this.CurrentDate.Ticks); // make it all lowercase
            }
            catch
            {
                // Any exception inside the try yields null, so callers have to handle a null id.
                uniqueId = null;
            }
            return uniqueId;
        }

        /// <summary>
        /// Produces the UTF-8 bytes of the string encoded as Base64, so "abc" gives "YWJj". A null
        /// argument throws at ToCharArray.
        /// </summary>
        public String EncodeTo64(String toEncode)
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(toEncode.ToCharArray());
            String encoded = System.Convert.ToBase64String(bytes);
            return encoded;
        }

        /// <summary>
        /// Reverses EncodeTo64, so "YWJj" decodes back to "abc". Input that is not valid Base64
        /// makes Convert.FromBase64String throw FormatException.
        /// </summary>
        public String DecodeFrom64(String encodedData)
        {
            byte[] bytes = System.Convert.FromBase64String(encodedData);
            String decoded = System.Text.Encoding.UTF8.GetString(bytes);
            return decoded;
        }

        /// <summary>
        /// Returns the trimmed value, or four spaces when the field is empty or only whitespace.
        /// For example, " AB " gives "AB" and "   " gives "    ". A null field throws at Trim.
        /// </summary>
        public string CheckField(string field)
        {
            if (field.Trim() != "")
                return field.Trim();
            else
                return "    ";
        }

        #endregion

        #endregion

    }


    /// <summary>
    /// Holds four amount elements plus the segment code, element list and separators; the instance
    /// passes itself to General.GetSegment to be formatted.
    /// </summary>
    class TDS
    {

        #region "Properties"

        public string Amount { get; set; }
        public string Amount1 { get; set; }
        public string Amount2 { get; set; }
        public string Amount3 { get; set; }

        General _General
        { get; set; }
        /// <summary>
        /// Callers pass this instance's own GetType(), and the object goes along as the source of
        /// the element values.
        /// </summary>
        public string GetSegment(Type MyType)
        {
            return _General.GetSegment(MyType, this);
        }
        public string _SegmentCode { get; set; }
        public string _Component_Sequence { get; set; }
        public string _DataSeperator { get; set; }
        public string _SegmentSeperator { get; set; }

        #endregion

        #region "Constructor"


        public TDS()
        {
            _General = new General();

            _SegmentCode = "TDS";
            _SegmentSeperator = "\\";
            _DataSeperator = "*";
            // Lists the four amount properties by name, comma-separated, in declaration order.
            _Component_Sequence = "Amount,Amount1,Amount2,Amount3";

        }

        #endregion

    }

    /// <summary>
    /// A single-element segment: AddressInformation is its only data property.
    /// </summary>
    class N3
    {

        #region "Properties"

        public string AddressInformation { get; set; }

        General _General
        { get; set; }
        public string GetSegment(Type MyType)
        {
            return _General.GetSegment(MyType, this);
        }
        public string _SegmentCode { get; set; }
        public string _Component_Sequence { get; set; }
        public string _DataSeperator { get; set; }
        public string _SegmentSeperator { get; set; }

        #endregion
        
        #region "Constructor"


        public N3()
        {
            _General = new General();

            _SegmentCode = "N3";
            _SegmentSeperator = "\\";
            _DataSeperator = "*";
            _Component_Sequence = "AddressInformation";
        }

        #endregion
    }

    /// <summary>
    /// Holds three elements: message text, carriage-control code and number, listed in that order
    /// in its element list.
    /// </summary>
    class MSG
    {
        #region "Properties"

        public string FreeFormMessageText { get; set; }
        public string PrinterCarrigeControlCode { get; set; }
        public string Number { get; set; }

        General _General
        { get; set; }
        public string GetSegment(Type MyType)
        {
            return _General.GetSegment(MyType, this);
        }
        public string _SegmentCode { get; set; }
        public string _Component_Sequence { get; set; }
        public string _DataSeperator { get; set; }
        public string _SegmentSeperator { get; set; }

        #endregion

        #region "Constructor"


        public MSG()
        {
            _General = new General();

            _SegmentCode = "MSG";
            _SegmentSeperator = "\\";
            _DataSeperator = "*";
            _Component_Sequence = "FreeFormMessageText,PrinterCarrigeControlCode,Number";

        }

        #endregion

    }


}


/// <summary>
/// Converts between objects that XmlSerializer can handle and XPathNavigator views, passing through
/// XML text in both directions.
/// </summary>
public static class XMLHelper
{    
    /// <summary>
    /// Builds a new XmlSerializer for T on each call; callers converting many values can pass their
    /// own serializer to the overload below.
    /// </summary>
    public static T XMLDomToObject<T>(System.Xml.XPath.XPathNavigator XmlData)
    {
        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
        return XMLDomToObject<T>(XmlData, serializer);
    }
    public static T XMLDomToObject<T>(System.Xml.XPath.XPathNavigator XmlData, System.Xml.Serialization.XmlSerializer serializer)
    {
        try
        {
            // OuterXml renders the navigator's current node and its subtree as text, so the result
            // depends on where the navigator is positioned.
            using (System.IO.StringReader reader = new System.IO.StringReader(XmlData.OuterXml))
            {
                return (T)serializer.Deserialize(reader);
            }
        }
        catch (System.InvalidOperationException ex)
        {
            // XmlSerializer reports content errors as an InvalidOperationException that wraps the
            // underlying cause. When an inner exception exists it is rethrown so callers see it
            // directly; otherwise the caught exception itself is rethrown.
            if (ex.InnerException != null)
                throw ex.InnerException;
            throw ex;
        }
    }

    /// <summary>
    /// Every overload funnels into the four-argument form; passing null namespaces selects the
    /// Serialize call without a namespaces argument.
    /// </summary>
    public static System.Xml.XPath.XPathNavigator ObjectToXMLDom<T>(T serializableObject)
    {
        return ObjectToXMLDom<T>(serializableObject, null, new System.Xml.Serialization.XmlSerializer(typeof(T)));
    }

    public static System.Xml.XPath.XPathNavigator ObjectToXMLDom<T>(T serializableObject, System.Xml.Serialization.XmlSerializerNamespaces namespaces)
    {
        return ObjectToXMLDom<T>(serializableObject, namespaces, new System.Xml.Serialization.XmlSerializer(typeof(T)));
    }

    public static System.Xml.XPath.XPathNavigator ObjectToXMLDom<T>(T serializableObject, System.Xml.Serialization.XmlSerializer serializer)
    {
        return ObjectToXMLDom<T>(serializableObject, null, serializer);
    }

    public static System.Xml.XPath.XPathNavigator ObjectToXMLDom<T>(T serializableObject, System.Xml.Serialization.XmlSerializerNamespaces namespaces, System.Xml.Serialization.XmlSerializer serializer)
    {
        using (System.IO.StringWriter writer = new System.IO.StringWriter())
        {
            if (namespaces == null)
            {
                serializer.Serialize(writer, serializableObject);
            }
            else
            {
                serializer.Serialize(writer, serializableObject, namespaces);
            }

            // Remove the UTF-16 encoding declaration in the XML.  This works around SQL Server's issues with storing & recognizing UTF-16 XML.
            using (System.IO.StringReader reader = new System.IO.StringReader(writer.ToString()))
            {
                // XPathDocument reads the whole string in its constructor, so the returned
                // navigator stays usable after the reader is disposed; that navigator is
                // read-only.
                System.Xml.XPath.XPathDocument doc = new System.Xml.XPath.XPathDocument(reader);

                return doc.CreateNavigator();
            }
        }
    }
}


namespace GARLADOR.Brivotor
{
    /// <summary>
    /// Holds an assigned identification followed by five qualifier/ID pairs numbered 1 to 5.
    /// </summary>
    class LIN
    {

        #region "Properties"

        public string AssignIdentification { get; set; }
        public string ProductServiceIDQualifier1 { get; set; }
        public string ProductServiceID1 { get; set; }
        public string ProductServiceIDQualifier2 { get; set; }
        public string ProductServiceID2 { get; set; }
        public string ProductServiceIDQualifier3 { get; set; }
        public string ProductServiceID3 { get; set; }
        public string ProductServiceIDQualifier4 { get; set; }
        public string ProductServiceID4 { get; set; }
        public string ProductServiceIDQualifier5 { get; set; }
        public string ProductServiceID5 { get; set; }

        General _General
        { get; set; }
        public string GetSegment(Type MyType)
        {
            return _General.GetSegment(MyType, this);
        }
        public string _SegmentCode { get; set; }
        public string _Component_Sequence { get; set; }
        public string _DataSeperator { get; set; }
        public string _SegmentSeperator { get; set; }

        #endregion

        #region "Constructor"


        public LIN()
        {
            _General = new General();

            _SegmentCode = "LIN";
            _SegmentSeperator = "\\";
            _DataSeperator = "*";
            // The eleven names alternate qualifier and ID after AssignIdentification, matching the
            // property declarations above.
            _Component_Sequence =
            "AssignIdentification,ProductServiceIDQualifier1,ProductServiceID1,ProductServiceIDQualifier2,"+
            "ProductServiceID2,ProductServiceIDQualifier3,ProductServiceID3,ProductServiceIDQualifier4,"+
            "ProductServiceID4,ProductServiceIDQualifier5,ProductServiceID5";
        }

        #endregion
    }

    /// <summary>
    /// Its only data element is Name, which General.GetSegment receives through this instance.
    /// </summary>
    class N2
    {

        #region "Properties"

        public string Name{ get; set; }

        General _General
        { get; set; }
        public string GetSegment(Type MyType)
        {
            return _General.GetSegment(MyType, this);
        }
        public string _SegmentCode { get; set; }
        public string _Component_Sequence { get; set; }
        public string _DataSeperator { get; set; }
        public string _SegmentSeperator { get; set; }

        #endregion
        
        #region "Constructor"


        public N2()
        {
            _General = new General();

            _SegmentCode = "N2";
            _SegmentSeperator = "\\";
            _DataSeperator = "*";
            _Component_Sequence = "Name";
        }

        #endregion
    }

    /// <summary>
    /// Public, unlike most segment classes here. It holds eight elements, beginning with Date and
    /// followed by the invoice and order numbers.
    /// </summary>
    public class BIG
    {

        #region "Properties"

        public string Date { get; set; }
        public string InvoiceNumber { get; set; }
        public string PurchaseOrderNumber { get; set; }
        public string ReleaseNumber { get; set; }
        public string ChangeOrderSequenceNumber { get; set; }
        public string TransactionTypeCode { get; set; }
        public string TransactionSetPurposeCode { get; set; }
        public string ActionCode { get; set; }
        General _General
        { get; set; }
        public string GetSegment(Type MyType)
        {
            return _General.GetSegment(MyType, this);
        }
        public string _SegmentCode { get; set; }
        public string _Component_Sequence { get; set; }
        public string _DataSeperator { get; set; }
        public string _SegmentSeperator { get; set; }

        #endregion

        #region "Constructor"


        public BIG()
        {
            _General = new General();

            _SegmentCode = "BIG";
            _SegmentSeperator = "\\";
            _DataSeperator = "*";
            // The element list follows the declaration order, so Date comes first, before
            // InvoiceNumber.
            _Component_Sequence =
            "Date,InvoiceNumber,PurchaseOrderNumber,ReleaseNumber,ChangeOrderSequenceNumber,"+
            "TransactionTypeCode,TransactionSetPurposeCode,ActionCode";

        }

        #endregion
    }

    /// <summary>
    /// Three elements; Process.SI always fills AgencyQualifierCode with "SP".
    /// </summary>
    class SI
    {

        #region "Properties"

        public string AgencyQualifierCode { get; set; }
        public string ServiceCharacteristicsQualifier { get; set; }
        public string ProductServiceID { get; set; }

        General _General
        { get; set; }
        public string GetSegment(Type MyType)
        {
            return _General.GetSegment(MyType, this);
        }
        public string _SegmentCode { get; set; }
        public string _Component_Sequence { get; set; }
        public string _DataSeperator { get; set; }
        public string _SegmentSeperator { get; set; }

        #endregion

        #region "Constructor"


        public SI()
        {
            _General = new General();

            _SegmentCode = "SI";
            _SegmentSeperator = "\\";
            _DataSeperator = "*";
            _Component_Sequence =
            "AgencyQualifierCode,ServiceCharacteristicsQualifier,ProductServiceID";

        }

        #endregion
    }

    /// <summary>
    /// Six elements. EntityIdentifierCode1, the sixth, is the one Process.N1 leaves unassigned.
    /// </summary>
    class N1
    {

        #region "Properties"

        public string EntityIdentifierCode { get; set; }
        public string Name { get; set; }
        public string IdentificationCodeQualifier { get; set; }
        public string IdentificationCode { get; set; }
        public string EntityRelationshipCode { get; set; }
        public string EntityIdentifierCode1 { get; set; }

        General _General
        { get; set; }
        public string GetSegment(Type MyType)
        {
            return _General.GetSegment(MyType, this);
        }
        public string _SegmentCode { get; set; }
        public string _Component_Sequence { get; set; }
        public string _DataSeperator { get; set; }
        public string _SegmentSeperator { get; set; }

        #endregion

        #region "Constructor"


        public N1()
        {
            _General = new General();

            _SegmentCode = "N1";
            _SegmentSeperator = "\\";
            _DataSeperator = "*";
            _Component_Sequence =
            "EntityIdentifierCode,Name,IdentificationCodeQualifier,IdentificationCode,"+
            "EntityRelationshipCode,EntityIdentifierCode1";

        }

        #endregion
    }

    /// <summary>
    /// Twelve elements. compositeUnitOfMesure (fifth) and CompositeUnitOfMesure (twelfth) are
    /// distinct properties that differ only in the case of their first letter.
    /// </summary>
    public class CTP
    {
        #region "Properties"

        public string ClassOfTradeCode { get; set; }
        public string priceIdentifierCode { get; set; }
        public string UnitPrice { get; set; }
        public string Quantity { get; set; }
        public string compositeUnitOfMesure { get; set; }
        public string priceMultiplierQualifier { get; set; }
        public string MultiPlier { get; set; }
        public string MonetryAmount { get; set; }
        public string BasisOfUnitPriceCode { get; set; }
        public string ConditionValue { get; set; }
        public string MultiplePriceQuantity { get; set; }
        public string CompositeUnitOfMesure { get; set; }
        
        General _General
        { get; set; }
        public string GetSegment(Type MyType)
        {
            return _General.GetSegment(MyType, this);
        }
        public string _SegmentCode { get; set; }
        public string _Component_Sequence { get; set; }
        public string _DataSeperator { get; set; }
        public string _SegmentSeperator { get; set; }

        #endregion

        #region "Constructor"


        public CTP()
        {
            _General = new General();

            _SegmentCode = "CTP";
            _SegmentSeperator = "\\";
            _DataSeperator = "*";
            // Both composite properties appear in this list, each under its exact casing.
            _Component_Sequence =
            "ClassOfTradeCode,priceIdentifierCode,UnitPrice,Quantity,compositeUnitOfMesure,"+
            "priceMultiplierQualifier,MultiPlier,MonetryAmount,BasisOfUnitPriceCode,"+
            "ConditionValue,MultiplePriceQuantity,CompositeUnitOfMesure";

        }

        #endregion
    }

    /// <summary>
    /// Two elements: a note reference code followed by the description text.
    /// </summary>
    class NTE
    {

        #region "Properties"

        public string NoteReferenceCode { get; set; }
        public string Description { get; set; }

        General _General
        { get; set; }
        public string GetSegment(Type MyType)
        {
            return _General.GetSegment(MyType, this);
        }
        public string _SegmentCode { get; set; }
        public string _Component_Sequence { get; set; }
        public string _DataSeperator { get; set; }
        public string _SegmentSeperator { get; set; }

        #endregion

        #region "Constructor"


        public NTE()
        {
            _General = new General();

            _SegmentCode = "NTE";
            _SegmentSeperator = "\\";
            _DataSeperator = "*";
            _Component_Sequence = "NoteReferenceCode,Description";
        }

        #endregion
    }
}
