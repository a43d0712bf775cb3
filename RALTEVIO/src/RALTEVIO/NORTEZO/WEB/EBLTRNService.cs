/*
 * Collects the helpers that the service calls share: a WinINet connectivity check, a client
 * factory, Persian/Gregorian conversions working on "y/m/d" strings and PersianDate, and a
 * WS2007HttpBinding and EndpointAddress built in code. The class derives from
 * NORTEZOServiceClient, but every member shown is static. TRNBILONLINE, TRNDRVONLINEClass and
 * TRNVHLONLINEClass call IsConnectedToInternet, then GetBinding and GetEndPoint, before each
 * client they create.
 */
using System;
using System.Net;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Globalization;

using RALTEVIO.NORTEZO.WEB;
using Layers.NORTEZOService;
using NORTEZO_Replication;
using System.Net.NetworkInformation;

namespace RALTEVIO.NORTEZO.WEB
{
    public class EBLTRNService : NORTEZOServiceClient
    {
        /// <summary>
        /// Returns what WinINet reports about the local connection state; the flags written to x
        /// are discarded. A true result does not show that the service itself can be reached.
        /// </summary>
        public static bool IsConnectedToInternet()
        {


            int x;

            return InternetGetConnectedState(out x, 0);

        }
        [System.Runtime.InteropServices.DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);

        /// <summary>
        /// Uses the parameterless client constructor, so the binding and endpoint come from the
        /// application configuration rather than from GetBinding. When offline, it throws INTERR;
        /// when construction fails, it throws SVRERR.
        /// </summary>
        public static NORTEZOServiceClient NEWClient(string UserName, string Password)
        {
            NORTEZOServiceClient Clnt = null;
            if (IsConnectedToInternet())
            {
                try
                {
                    Clnt = new NORTEZOServiceClient();
                    Clnt.ClientCredentials.UserName.UserName = UserName;
                    Clnt.ClientCredentials.UserName.Password = Password;
                }
                catch (Exception ex)
                {
                    Clnt = null;
                    throw new WebException(ex.Message, new Exception("SVRERR"));
                }
            }
            else
            {
                Clnt = null;
                throw new WebException("عدم ارتباط اینترنتی", new Exception("INTERR"));
            }

            return Clnt;
        }
        
        /// <summary>
        /// Rebuilt from scratch on every call to either conversion method below, so it is never
        /// read while still null.
        /// </summary>
        private static PersianMonth[] PERMOUNT = null;
        #region DateTime Conversion
        /// <summary>
        /// Takes the text before the first space and splits it on "/" into year, month and day, so
        /// a value like "y/m/d hh:mm" gives year y, month PERMOUNT[m - 1] and day d. A null or
        /// short string throws inside the try block, and today's Persian date is used. Non-numeric
        /// parts or a month outside 1 to 12 throw from the parsing after the try block, where
        /// nothing catches them.
        /// </summary>
        public static PersianDate Convert_Nortezo_Sh(string GR)
        {
            PersianCalendar PrCalendar = new PersianCalendar();
            PersianDate PreDate = new PersianDate();
             
            PERMOUNT = new PersianMonth[12];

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

            string month = "";
            string day = "";
            string Year = "";

            try
            {

                Year = GR.Split(' ')[0].Split('/')[0];
                month = GR.Split(' ')[0].Split('/')[1];
                day = GR.Split(' ')[0].Split('/')[2];
            }
            catch
            {
                month = PrCalendar.GetMonth(DateTime.Now).ToString("00");
                day = PrCalendar.GetDayOfMonth(DateTime.Now).ToString("00");
                Year = PrCalendar.GetYear(DateTime.Now).ToString();
            }

            PreDate.Day = int.Parse(day);
            PreDate.Month = PERMOUNT[int.Parse(month) - 1];
            PreDate.Year = int.Parse(Year);
            return PreDate;
        }
        /// <summary>
        /// Same conversion as Helper.Convert_SH_NORTEZO but without the Permit gate: a month not in
        /// PERMOUNT, an invalid day or a null input gives today's date at midnight.
        /// </summary>
        public static DateTime Convert_Pr_Gr(PersianDate shamsi)
        {
            PERMOUNT = new PersianMonth[12];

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

            DateTime gregurian = DateTime.Now;
            int Year;
            int Month;
            int day = 0;
            if (shamsi != null)
            {
                try
                {
                    PersianCalendar pCalendar = new PersianCalendar();
                    Year = shamsi.Year;
                    day = shamsi.Day;
                    Month = Array.IndexOf(PERMOUNT, shamsi.Month) + 1;
                    gregurian = pCalendar.ToDateTime(Year, Month, day, 1, 1, 1, 1, 1);
                }
                catch
                {
                    gregurian = DateTime.Now;
                }
            }
            return Convert.ToDateTime(gregurian.ToShortDateString());
        }
        #endregion
        #region GetBinding
        /// <summary>
        /// Built entirely in code rather than from configuration, with every timeout set to 10
        /// minutes.
        /// </summary>
        public static System.ServiceModel.WS2007HttpBinding GetBinding(string BindingName)
        {
            WS2007HttpBinding WS = new WS2007HttpBinding();
            WS.Name = BindingName;
            WS.CloseTimeout = TimeSpan.FromMinutes(10);
            WS.OpenTimeout = TimeSpan.FromMinutes(10);
            WS.ReceiveTimeout = TimeSpan.FromMinutes(10);
            WS.SendTimeout = TimeSpan.FromMinutes(10);
            WS.BypassProxyOnLocal = false;
            WS.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            WS.TransactionFlow = false;
            WS.MaxBufferPoolSize = 524288;
            // A response larger than 65536 bytes, or one containing a string longer than 8192
            // characters, exceeds these quotas and is rejected by WCF.
            WS.MaxReceivedMessageSize = 65536;
            WS.MessageEncoding = WSMessageEncoding.Text;
            WS.TextEncoding = Encoding.UTF8;
            WS.UseDefaultWebProxy = true;
            WS.AllowCookies = false;


            WS.ReaderQuotas.MaxDepth = 32;
            WS.ReaderQuotas.MaxStringContentLength = 8192;
            WS.ReaderQuotas.MaxArrayLength = 16384;
            WS.ReaderQuotas.MaxBytesPerRead = 4096;
            WS.ReaderQuotas.MaxNameTableCharCount = 16384;


            // This mode uses HTTPS for transport and sends the user name and password, set by
            // callers on ClientCredentials.UserName, inside the SOAP message; WCF rejects an http
            // endpoint address with it. EstablishSecurityContext below opens a secure session
            // before the first call.
            WS.Security.Mode = SecurityMode.TransportWithMessageCredential;
            WS.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            WS.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
            WS.Security.Transport.Realm = "";

            WS.Security.Message.ClientCredentialType = MessageCredentialType.UserName;

            WS.Security.Message.NegotiateServiceCredential = true;
            WS.Security.Message.AlgorithmSuite = System.ServiceModel.Security.SecurityAlgorithmSuite.Default;
            WS.Security.Message.EstablishSecurityContext = true;


            return WS;
        }
        /// <summary>
        /// An endpoint string that is not a valid absolute URI makes the EndpointAddress
        /// constructor throw.
        /// </summary>
        public static EndpointAddress GetEndPoint(string EndpointStr)
        {
            return new EndpointAddress(EndpointStr);
        }
        #endregion
    }
}
