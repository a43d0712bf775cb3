/*
 * Sends bill-of-lading operations to the NORTEZO service and turns each failure into a
 * WebException whose inner exception's message is a short tag such as INTERR, BLERR, DAMERR,
 * CNCLERR, ACCF, SIF, FAULT or SABAERR. INSBILONLINE checks connectivity, clears the certificate
 * callback and opens a client with the given credentials. It then inserts, marks as damaged,
 * cancels or loads a bill depending on ENTITYSTAT, and stores the outcome in the static TRCODE
 * instead of returning it. An insert first runs GetBILWarning, which calls the driver and
 * freighter lookups and reads local truck-type data, and which throws SABAERR with "#"-separated
 * messages before anything is sent. CHKTRCodeInvalid turns a trace code of "0" or "100" into a
 * ValidationFault so that it is handled the same way as one from the server.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.ServiceModel.Security;
using RALTEVIO.NORTEZO.WEB;
using Layers.NORTEZOService;
using RALTEVIO.NORTEZO.Certificates;
using RALTEVIO.NORTEZO.DAL;
using Helper;

namespace RALTEVIO.NORTEZO.WEB.BIL
{
    public static class TRNBILONLINE
    {

        /// <summary>
        /// Result of the last INSBILONLINE call: the trace code after an insert or GET, "-5" after
        /// CAN, and "1" after DEL. When a call throws before assigning it, the previous value
        /// stays.
        /// </summary>
        public static string TRCODE = "0";

        public static void INSBILONLINE(Helper.Helper.BILPARAMS BILPARAMETER, string UserName, string Password, string TRCode, Helper.Helper.ENTITYSTAT STATUS)
        {
            try
            {

                // When the machine is offline, no client is created. The INTERR WebException
                // thrown below reaches the general catch, which keeps its tag.
                if (EBLTRNService.IsConnectedToInternet())
                {

                    // "*" removes any callback installed earlier, so this client uses default
                    // certificate validation.
                    PermissiveCertificatePolicy.Enact("*");
                    using (NORTEZOServiceClient CLNT = new NORTEZOServiceClient(EBLTRNService.GetBinding(Helper.Helper.NORTEZOBindName), EBLTRNService.GetEndPoint(Helper.Helper.NORTEZOEndPoint)))
                    {
                        CLNT.ClientCredentials.UserName.UserName = UserName;
                        CLNT.ClientCredentials.UserName.Password = Password;

                        switch (STATUS)
                        {
                            case Helper.Helper.ENTITYSTAT.INS:
                                // GetBILWarning opens its own clients for the lookups, using the
                                // same credentials. If it throws, InsertBIL is never reached and
                                // nothing is sent.
                                GetBILWarning(BILPARAMETER, UserName, Password);
                                InsertBIL(CLNT, BILPARAMETER);
                                break;
                            case Helper.Helper.ENTITYSTAT.CAN:
                                // Here the serial's two parts around "/" are swapped, as ReadBL
                                // stores it (StringExtensions.Reverse), while GET sends it as stored.
                                CLNT.RegisterBillOfLadingFormAsDamaged(BILPARAMETER.Serial.Reverse(), BILPARAMETER.Number);
                                TRCODE = "-5";
                                break;
                            case Helper.Helper.ENTITYSTAT.DEL:
                                // A cancel is identified only by Rahgiry; Serial and Number are
                                // not sent.
                                CLNT.CancelBillOfLadingForm(BILPARAMETER.Rahgiry);
                                TRCODE = "1";
                                break;
                            case Helper.Helper.ENTITYSTAT.GET:
                                // If the service returns null, reading TraceCode throws a
                                // NullReferenceException. The general catch then rethrows it with
                                // no tag.
                                var InfoBy = CLNT.LoadBillOfLadingByNumber(BILPARAMETER.Serial, BILPARAMETER.Number);
                                TRCODE = InfoBy.TraceCode;
                                break;
                        }


                    }
                }
                else
                    throw new WebException("عدم ارتباط اینترنتی", new Exception("INTERR"));

            }
            catch (FaultException<ValidationFault> validationFault)
            {
                // The items are stored for the caller before the rethrow. INS and GET both use the
                // BLERR tag, so the tag alone does not show which operation failed.
                Helper.Helper.BLINSRTERR = validationFault.Detail.ValidaitonFaultItems;

                switch (STATUS)
                {
                    case Helper.Helper.ENTITYSTAT.INS:
                        throw new WebException(validationFault.Message, new Exception("BLERR"));
                    case Helper.Helper.ENTITYSTAT.CAN:
                        throw new WebException(validationFault.Message, new Exception("DAMERR"));
                    case Helper.Helper.ENTITYSTAT.DEL:
                        throw new WebException(validationFault.Message, new Exception("CNCLERR"));
                    case Helper.Helper.ENTITYSTAT.GET:
                        throw new WebException(validationFault.Message, new Exception("BLERR"));
                }

            }
            catch (FaultException<AccessControlFault> accessFault)
            {
                throw new WebException(accessFault.Message, new Exception("ACCF"));

            }
            catch (FaultException<ServiceInternalFault> internalFault)
            {
                throw new WebException(internalFault.Message, new Exception("SIF"));

            }
            catch (FaultException fault)
            {
                throw new WebException(fault.Message, new Exception("FAULT"));

            }
            catch (Exception ex)
            {
                // WebExceptions raised in the try block (INTERR, SABAERR) land here and keep their
                // tag, because their inner exception is passed on; one without stays untagged.
                throw new WebException(ex.Message, ex.InnerException);
            }

        }
        /// <summary>
        /// Builds a BillOfLading from BILPARAMS, sends it, and on success writes a log line, shows
        /// a message and sets TRCODE. If the service call or the trace-code check throws, the log,
        /// the message and TRCODE are all skipped.
        /// </summary>
        private static void InsertBIL(NORTEZOServiceClient CLNT, Helper.Helper.BILPARAMS _BILPARAMETER)
        {

            string Log = "";
            // A bill always carries exactly one goods entry, filled from the single set of goods
            // fields in BILPARAMS.
            GoodInfo[] GI = new GoodInfo[1];
            GI[0] = new GoodInfo();
            LegalPerson LSED = null;
            LegalPerson LREC = null;
            RealPerson PSED = null;
            RealPerson PREC = null;

            BillOfLading BL = new BillOfLading();

            BL.Number = _BILPARAMETER.Number;
            BL.Serial = _BILPARAMETER.Serial;

            // Convert_GR_NORTEZO returns an empty PersianDate unless Helper.Permit is true.
            BL.IssueDate = Helper.Helper.Convert_GR_NORTEZO(_BILPARAMETER.IssueDate);
            BL.Cost = _BILPARAMETER.Cost;
            // TotalCost is set to the same Cost value, so no other charges are added to it here.
            BL.TotalCost = _BILPARAMETER.Cost;
            BL.CompanyCommission = _BILPARAMETER.Commission;
            // A legal sender carries only a name, postal code and national code; SenderFam is used
            // only for a real person.
            if (_BILPARAMETER.SenderLaw)
            {
                LSED = new LegalPerson();

                LSED.Name = _BILPARAMETER.SenderName;
                LSED.PostalCode = _BILPARAMETER.SenderPostalCode;
                LSED.NationalCode = _BILPARAMETER.SenderNationalCode;
                BL.Sender = LSED;
            }
            else
            {
                PSED = new RealPerson();

                PSED.Name = _BILPARAMETER.SenderName;
                PSED.LastName = _BILPARAMETER.SenderFam;
                PSED.PostalCode = _BILPARAMETER.SenderPostalCode;
                PSED.NationalCode = _BILPARAMETER.SenderNationalCode;
                BL.Sender = PSED;
            }
            if (_BILPARAMETER.RecieverLaw)
            {
                LREC = new LegalPerson();

                LREC.Name = _BILPARAMETER.RecieverName;
                LREC.PostalCode = _BILPARAMETER.RecieverPostalCode;
                LREC.NationalCode = _BILPARAMETER.RecieverNationalCode;
                BL.Receiver = LREC;
            }
            else
            {
                PREC = new RealPerson();

                PREC.Name = _BILPARAMETER.RecieverName;
                PREC.LastName = _BILPARAMETER.RecieverFam;
                PREC.PostalCode = _BILPARAMETER.RecieverPostalCode;
                PREC.NationalCode = _BILPARAMETER.RecieverNationalCode;
                BL.Receiver = PREC;
            }
            BL.OriginCityCode = _BILPARAMETER.OriginCityCode;
            BL.DestinationCityCode = _BILPARAMETER.DestinationCityCode;
            BL.FirstDriverCardNumber = _BILPARAMETER.FirstDriverCardNumber;
            BL.secondDriverCardNumber = _BILPARAMETER.secondDriverCardNumber;
            BL.FreighterCardNumber = _BILPARAMETER.FreighterCardNumber;
            BL.LanderTypeCode = _BILPARAMETER.LanderTypeCode;
            // Every inserted bill is sent with transit type code 1001.
            BL.TransitTypecode = 1001;
            GI[0].GoodTypeCode = _BILPARAMETER.GoodTypeCode;
            GI[0].PackingTypeCode = _BILPARAMETER.GoodPackingTypeCode;
            GI[0].Weight = _BILPARAMETER.GoodWeight;
            GI[0].Value = _BILPARAMETER.GoodValue;
            GI[0].IranCode = _BILPARAMETER.GoodIranCode;

            BL.GoodInfoList = GI;

            // The number, serial and send time are recorded before the call. The commit time and
            // trace code are added only after CHKTRCodeInvalid passes.
            Log = _BILPARAMETER.Number + " " + _BILPARAMETER.Serial;
            Log += " SendTime : " + DateTime.Now.ToString();

            InquiryResponse IR = CLNT.InsertBillOfLading(BL);

            // Runs before logging and before TRCODE is set, so a rejected trace code leaves TRCODE
            // at its previous value. INSBILONLINE then reports it as BLERR.
            CHKTRCodeInvalid(IR);

            Log += " CommitTime : " + DateTime.Now.ToString();
            Log += " Status : OK TraceCode : " + IR.TraceCode;
            RALTEVIO.NORTEZO.BLL.BLL.WriteLOG(Log);
            RALTEVIO.NORTEZO.BLL.BLL.MessageShow("بارنامه شماره " + _BILPARAMETER.Number + " با سریال " + _BILPARAMETER.Serial + " ارسال گردید ");

            TRCODE = IR.TraceCode;
        }
        /// <summary>
        /// For a trace code of "0" or "100", builds a ValidationFault with one item carrying code
        /// 400530 and throws it. Both cases build identical faults. Any other value, null included,
        /// returns normally. The throw happens inside INSBILONLINE's try block, so the items end up
        /// in BLINSRTERR.
        /// </summary>
        private static void CHKTRCodeInvalid(InquiryResponse QUERYRESPONSE)
        {

            switch (QUERYRESPONSE.TraceCode)
            {
                case "0":
                    ValidationFault PINQ = new ValidationFault();
                    ValidaitonFaultItem[] PINQITM = new ValidaitonFaultItem[1];
                    PINQ.ValidaitonFaultItems = PINQITM;
                    PINQITM[0] = new ValidaitonFaultItem();

                    PINQITM[0].ErrorCode = 400530;
                    PINQITM[0].ErrorDescription = "کد رهگیری صفر";
                    throw new FaultException<ValidationFault>(PINQ);
                case "100":
                    ValidationFault INQ = new ValidationFault();
                    ValidaitonFaultItem[] INQITM = new ValidaitonFaultItem[1];
                    INQ.ValidaitonFaultItems = INQITM;
                    INQITM[0] = new ValidaitonFaultItem();

                    INQITM[0].ErrorCode = 400530;
                    INQITM[0].ErrorDescription = "کد رهگیری صفر";
                    throw new FaultException<ValidationFault>(INQ);
            }
        }
        public static void GetBILWarning(Helper.Helper.BILPARAMS BILPARAMETER, string UserName, string Password)
        {
            System.Text.StringBuilder sb = new StringBuilder();
            // The checks run only while the current time is within 36 hours of IssueDate. For a
            // bill issued 40 hours ago, the method returns at once and adds no messages.
            DateTime CHECKEND = BILPARAMETER.IssueDate.AddHours(36);
            // This lookup runs outside the try block, so an exception from it is not tagged
            // SABAERR here. A null result is read inside the try block, and the resulting
            // exception turns into SABAERR with the messages collected up to that point.
            Helper.Helper.TruckTypes TRUCKTYPE = RALTEVIO.NORTEZO.DAL.DAL.GetTruckType(BILPARAMETER.LanderTypeCode);
            try
            {
                if (CHECKEND > DateTime.Now)
                {
                    // Each lookup opens its own service client. A driver or vehicle with a licence
                    // end year before the current year comes back null.
                    Layers.NORTEZOService.DriverInfo DINFO1 = new DRV.TRNDRVONLINEClass(BILPARAMETER.FirstDriverCardNumber, UserName, Password).DRV;
                    // Only an empty string skips the second driver lookup; a null card number is
                    // still looked up.
                    Layers.NORTEZOService.DriverInfo DINFO2 = BILPARAMETER.secondDriverCardNumber != "" ? new DRV.TRNDRVONLINEClass(BILPARAMETER.secondDriverCardNumber, UserName, Password).DRV : null;
                    Layers.NORTEZOService.FreighterInfo FINFO = new VHL.TRNVHLONLINEClass(BILPARAMETER.FreighterCardNumber, UserName, Password).VHL;

                    // Only the upper bound is tested here: a Number of 1000000 or more adds the
                    // message. Every message ends with "#", which separates messages in the final
                    // text.
                    if (!(BILPARAMETER.Number < 1000000))
                        sb.Append("شماره بارنامه معتبر نمي باشدشماره بارنامه بايد عددي بين يک و يک ميليون باشد#");


                    if (DINFO1 != null)
                    {
                        if (!DINFO1.IsActive)
                            sb.Append("راننده اول غیر فعال می باشد#");
                        if (DINFO1.Driver_Type.Trim() == "1")
                            sb.Append("راننده اول راننده باری نمی باشد#");

                        // GetMatchDrvVHL returns "" or a message with a "#" placeholder. Replacing
                        // "#" inserts the driver's ordinal, so this message has no trailing
                        // separator. A vehicle not found is reported below, not matched here.
                        if (FINFO != null)
                            sb.Append(Helper.Helper.GetMatchDrvVHL(DINFO1.NOVE_GAVAHINAMEH, FINFO.NOVE_GAVAHINAMEH.Trim()).Replace("#", "اول"));
                    }
                    if (DINFO2 != null)
                    {

                        if (FINFO != null)
                            sb.Append(Helper.Helper.GetMatchDrvVHL(DINFO2.NOVE_GAVAHINAMEH, FINFO.NOVE_GAVAHINAMEH.Trim()).Replace("#", "دوم"));
                        if (DINFO2.Driver_Type.Trim() == "1")
                            sb.Append("راننده دوم راننده باری نمی باشد#");
                        if (!DINFO2.IsActive)
                            sb.Append("راننده دوم غیر فعال می باشد#");

                    }
                    if (FINFO != null)
                    {
                        if (!FINFO.IsActive)
                            sb.Append("ناوگان غیر فعال می باشد#");
                    }
                    else
                        sb.Append("ناوگان  مورد نظر در اطلاعات سازمان موجود نمي باشد#");

                    // The comparison is exact, and only the freighter's side is trimmed.
                    if (FINFO != null && TRUCKTYPE.LOADER_LINK_TYPE != FINFO.LOADER_LINK_TYPE.Trim())
                        sb.Append("بارگیر انتخابی با ناوگان مورد نظر هماهنگی ندارد#");

                    // The range includes both ends: with a minimum of 10000 and a maximum of
                    // 25000, a weight of 25000 passes and 25001 adds the message.
                    if (BILPARAMETER.GoodWeight < TRUCKTYPE.minWeight || BILPARAMETER.GoodWeight > TRUCKTYPE.maxWeight)
                        sb.Append("وزن بارنامه در حدود مجاز بارگیر انتخابی نمی باشد#");

                    // A cost of 149999 adds the message, while 150000 passes.
                    if (BILPARAMETER.Cost < 150000)
                        sb.Append("کرایه بارنامه کمتر از حد مجاز می باشد#");

                    // Even a single message blocks the insert, because INSBILONLINE calls
                    // GetBILWarning before InsertBIL.
                    if (sb.Length != 0)
                    {
                        throw new WebException(sb.ToString(), new Exception("SABAERR"));

                    }
                }
            }
            catch
            {
                // Catches the SABAERR thrown above and also any failure from a lookup, such as an
                // INTERR or ACCF WebException from TRNDRVONLINEClass. Each of these is replaced by
                // SABAERR carrying the messages gathered so far, which is empty if a lookup failed
                // before any check ran.
                throw new WebException(sb.ToString(), new Exception("SABAERR"));
            }

        }

    }
}
