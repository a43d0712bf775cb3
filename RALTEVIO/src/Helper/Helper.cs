/*
 * Holds the program's shared static state and constants: dialog button and result codes, service
 * endpoint and binding names, the last validation fault items, the current bill and licence data,
 * and Persian/Gregorian date conversion gated by Permit. Both conversion methods refill the shared
 * PERMOUNT array on every call and rely on its order (month 1 at index 0) to map between
 * PersianMonth values and month numbers. The web classes read the NORTEZO endpoint and binding
 * names from here and write BLINSRTERR when the service reports validation faults. GetMatchDrvVHL
 * compares a driver's value with a vehicle's value and returns either an empty string or a
 * message.
 */
using System;
using Layers.NORTEZOService;

namespace Helper
{
    public static class Helper
    {
        #region Message

        /// <summary>
        /// Button-set codes run from 1 to 5 and the result codes below run from 6 to 13, so no
        /// value is shared between the two sets.
        /// </summary>
        public const byte _OK = 1;
        public const byte _OKCANCEL = 2;
        public const byte _RETRYCANCEL = 3;
        public const byte _YESNO = 4;
        public const byte _YESNOCANCEL = 5;
        #endregion
        #region EndPoints

        /// <summary>
        /// TRNBILONLINE, TRNDRVONLINEClass and TRNVHLONLINEClass pass this pair to
        /// EBLTRNService.GetEndPoint and GetBinding; the binding name only becomes the Name of the
        /// WS2007HttpBinding built there.
        /// </summary>
        public const string NORTEZOEndPoint = "https://bar.rmto.ir/Service2/NORTEZOServiceV02.svc/NORTEZOServiceV02.svc";
        public const string NORTEZOBindName = "WS2007HttpBinding_ITRNService";
        public const string CYVELINEndPoint = "https://203.0.113.10/SABAREP/Cyvelin_Replication.CyvelinREPService.svc/Cyvelin_Replication.CyvelinREPService.svc";
        public const string CYVELINBindName = "CyvelinRepSoap1";
        #endregion


        #region VariableS
        
        public const byte _RABORT = 6;
        public const byte _RCANCEL = 7;
        public const byte _RIGNORE = 8;
        public const byte _RNO = 9;
        public const byte _RNONE = 10;
        public const byte _ROK = 11;
        public const byte _RRETRY = 12;
        public const byte _RYES = 13;

        /// <summary>
        /// Each web class's ValidationFault handler sets this to the fault's item list just before
        /// it rethrows, so a caller that catches the WebException can read the details here. It
        /// keeps the last list until the next validation fault overwrites it. A trace code of "0"
        /// or "100" also lands here, as the single item with code 400530 that CHKTRCodeInvalid
        /// builds.
        /// </summary>
        public static Layers.NORTEZOService.ValidaitonFaultItem[] BLINSRTERR=null;
        public static string ACCPARAMS;
        /// <summary>
        /// Gates the date conversions. While false, Convert_SH_NORTEZO returns today and Convert_GR_NORTEZO
        /// returns an empty PersianDate.
        /// </summary>
        public static bool Permit = false;
        public static bool OnLinePermit = false;
        /// <summary>
        /// Both conversion methods rewrite all 12 slots before they use the array, so that index i
        /// holds the month numbered i + 1. Because the array is static, concurrent calls write to
        /// the same array, always with the same values.
        /// </summary>
        public static PersianMonth[] PERMOUNT = new PersianMonth[12];
        public static int BLID;
        public static int LASTERR = 0;
        public static int SLEEP = 100;
        public static string DayCounter = "0";
        public static BILPARAMS BILPARAMETER;

        public static Layers.CYVELINService.LayersBILPARAMS SBABIL;
        public static FISH INSFISH;
        #endregion
        public static string _INSTANCE = "";
        public static string _ADDRESS = "";
        public static string _COMPANYCODE = "";


        public static LICENSE LICENSEPARAMS = new LICENSE();

        #region Datetime Conversion

        /// <summary>
        /// Converts a PersianDate to a Gregorian date at midnight. The month number is the month's
        /// index in PERMOUNT plus one, so Mehr at index 6 becomes month 7. Today's date is used
        /// when Permit is false, when shamsi is null, or when ToDateTime throws. ToDateTime throws
        /// for a day that does not exist in that month, and for a month that is not in PERMOUNT,
        /// because IndexOf then returns -1 and the month becomes 0.
        /// </summary>
        public static DateTime Convert_SH_NORTEZO( PersianDate shamsi)
        {
            DateTime gregurian = DateTime.Now;
            int Year;
            int Month;
            int day = 0;
            PERMOUNT[0] = PersianMonth.Farvardin;
            PERMOUNT[1] = PersianMonth.Ordibehesht;
            PERMOUNT[2] = PersianMonth.Khordaad;
            PERMOUNT[3] = PersianMonth.Tir;
            PERMOUNT[4] = PersianMonth.Mordaad;
            PERMOUNT[5] = PersianMonth.Shahrivar;
            PERMOUNT[6] = PersianMonth.Mehr;
            PERMOUNT[7] = PersianMonth.Abban;
            PERMOUNT[8] = PersianMonth.Aazar;
            PERMOUNT[9] = PersianMonth.Day;
            PERMOUNT[10] = PersianMonth.Bahman;
            PERMOUNT[11] = PersianMonth.Esfand;
            if (Permit)
            {
                if (shamsi != null)
                {
                    try
                    {
                        System.Globalization.PersianCalendar pCalendar = new System.Globalization.PersianCalendar();
                        Year = shamsi.Year;
                        day = shamsi.Day;
                        Month = Array.IndexOf(PERMOUNT, shamsi.Month) + 1;
                        // The time parts passed here are discarded by the short-date round trip on
                        // the return line.
                        gregurian = pCalendar.ToDateTime(Year, Month, day, 1, 1, 1, 1, 1);
                    }
                    catch
                    {
                        gregurian = DateTime.Now;
                    }
                }
            }
            // Formatting to a short date string and parsing it back drops the time of day. The
            // round trip relies on the current culture reading back its own short date format.
            return Convert.ToDateTime(gregurian.ToShortDateString());
        }
        
        /// <summary>
        /// Reads the Persian year, month and day of GR from PersianCalendar and maps month number n
        /// to PERMOUNT[n - 1]; for example, month "07" maps to PERMOUNT[6], which is Mehr. When
        /// Permit is false, the method returns a new PersianDate with its default field values. If
        /// reading GR throws, the parts of today's date are used instead.
        /// </summary>
        public static Layers.NORTEZOService.PersianDate Convert_GR_NORTEZO(DateTime GR)
        {
            PERMOUNT[0] = PersianMonth.Farvardin;
            PERMOUNT[1] = PersianMonth.Ordibehesht;
            PERMOUNT[2] = PersianMonth.Khordaad;
            PERMOUNT[3] = PersianMonth.Tir;
            PERMOUNT[4] = PersianMonth.Mordaad;
            PERMOUNT[5] = PersianMonth.Shahrivar;
            PERMOUNT[6] = PersianMonth.Mehr;
            PERMOUNT[7] = PersianMonth.Abban;
            PERMOUNT[8] = PersianMonth.Aazar;
            PERMOUNT[9] = PersianMonth.Day;
            PERMOUNT[10] = PersianMonth.Bahman;
            PERMOUNT[11] = PersianMonth.Esfand;
            System.Globalization.PersianCalendar Pcalendar = new System.Globalization.PersianCalendar();
            string month = "";
            string day = "";
            string Year = "";
            
            PersianDate nortezoDT = new PersianDate();
            if (Permit)
            {
                try
                {
                    
                        // The "00" format pads 7 to "07", and int.Parse below removes the padding
                        // again, so the format has no effect on the result.
                        month = Pcalendar.GetMonth(GR).ToString("00");
                        day = Pcalendar.GetDayOfMonth(GR).ToString("00");
                        Year = Pcalendar.GetYear(GR).ToString();
 
                    
                }
                catch
                {
                    month = Pcalendar.GetMonth(DateTime.Now).ToString("00");
                    day = Pcalendar.GetDayOfMonth(DateTime.Now).ToString("00");
                    Year = Pcalendar.GetYear(DateTime.Now).ToString();
                }

                nortezoDT.Day = int.Parse(day);
                nortezoDT.Month = PERMOUNT[int.Parse(month) - 1];
                nortezoDT.Year = int.Parse(Year);
            }
            return nortezoDT;
        }
        #endregion
        #region ENUM
        /// <summary>
        /// Selects the operation INSBILONLINE performs and the tag its validation-fault handler
        /// attaches. GETBYTRCODE matches no case in INSBILONLINE's switch, so that call opens a
        /// client and returns without calling the service.
        /// </summary>
        public enum ENTITYSTAT
        {
            INS,
            CAN,
            DEL,
            GET,
            GETBYTRCODE
        }
        #endregion
        #region STRUCTURE

        public class FISH
        {
        public int ID;
        public long Number;
        public string Serial;
        public long Cost;
        public DateTime DepositDate;
        public long Code;
        public string Type;

        }
        /// <summary>
        /// Flat input for a single bill of lading that InsertBIL copies into the service's
        /// BillOfLading. SenderLaw and RecieverLaw choose between LegalPerson and RealPerson; only
        /// RealPerson receives the Fam field. GetBILWarning checks Number, GoodWeight, Cost,
        /// LanderTypeCode and the driver and freighter card numbers before an insert.
        /// </summary>
        public class BILPARAMS
        {
            public int ID;
            public int Number;
            public string Serial;
            public DateTime IssueDate;
            public long Cost;

            public long SenderID;
            public string SenderName;
            public string SenderFam;
            public string SenderPostalCode;
            public string SenderNationalCode;
            public bool SenderLaw;

            public long RecieverID;
            public string RecieverName;
            public string RecieverFam;
            public string RecieverPostalCode;
            public string RecieverNationalCode;
            public bool RecieverLaw;

            public int OriginCityCode;
            public int DestinationCityCode;

            public string FirstDriverCardNumber;
            public string secondDriverCardNumber;
            public string FreighterCardNumber;
            public int LanderTypeCode;

            public int GoodTypeCode;
            public int GoodPackingTypeCode;
            public int GoodWeight;
            public long GoodValue;
            public string GoodIranCode;
            public bool isCancled;
            public bool isEdited;

            public string Rahgiry;
            public string TCFlag;
            public bool PrintStat;
            public int Commission;

        }

        /// <summary>
        /// Row that DAL.GetTruckType returns for a LanderTypeCode. GetBILWarning compares
        /// LOADER_LINK_TYPE exactly with the freighter's trimmed value, and it accepts GoodWeight
        /// only from minWeight to maxWeight, both ends included.
        /// </summary>
        public class TruckTypes
        {
            public string vehicleTypeName;
            public int maxWeight;
            public int minWeight;
            public string LOADER_LINK_TYPE;
        }
        public class LICENSE
        {
            public string CMPCODE;
            public string USERNAME;
            public string PASSWORD;
            public bool ACTIVE;
            public DateTime Valid;
        }


        #endregion


        /// <summary>
        /// Returns "" when the pair is accepted; otherwise it returns a message containing a "#"
        /// that GetBILWarning replaces with the driver's ordinal. For the first case the result is
        /// always "". For the second case there is a message unless the vehicle value equals the
        /// driver value or the third case's string. For the third case there is a message unless
        /// the two values are equal. Any other driver value, null included, gives "". All
        /// comparisons are exact, and the caller trims only the vehicle value.
        /// </summary>
        public static string GetMatchDrvVHL(string Drv_Noe_Gavahi,string VHL_Noe_Gavahi)
        {
            string RESULT ="";
            switch (Drv_Noe_Gavahi)
            {
                case "پايه يك":
                    RESULT = "";
                    break;
                case "پايه دو تبصره 99":
                    RESULT = VHL_Noe_Gavahi != Drv_Noe_Gavahi && VHL_Noe_Gavahi != "پايه دو" ? "راننده # مجاز به رانندگی با ناوگان انتخابی نمی باشد" : "";
                    break;
                case "پايه دو":
                    RESULT = VHL_Noe_Gavahi != Drv_Noe_Gavahi ? "راننده # مجاز به رانندگی با ناوگان انتخابی نمی باشد" : "";
                    break;
  
            }
            return RESULT;
        }
    }
}
