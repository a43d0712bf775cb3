/*
 * Sends bill records to a remote replication service over WCF, either as new entries or as
 * cancellations, and keeps the returned trace code in the shared TRCODE field. INSBILONLINE is the
 * entry point: it checks connectivity, routes by status to InsertBIL or CancelBIL, and turns every
 * failure into a WebException whose inner exception holds a short tag (INTERR, SRVERR, SVRERR) or
 * the original inner exception. Both workers first call NEWCyvelinClient, which reuses one static
 * client and builds a new one only when none exists or it is closed, closing or faulted. Two
 * string helpers pad or truncate a string and swap slash-separated halves.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.Remoting;
using System.Net;
using System.ServiceModel;
using System.Web;
using Helper;
using RALTEVIO.NORTEZO.BLL;
using Layers.NORTEZOService;
using Layers.CYVELINService;


namespace RALTEVIO.CYVELIN.WEB.BIL
{
    public static class StringExtensions
    {

        /// <summary>
        /// Fits a string to maxLength. LenCnt is 0 when the length is at most maxLength, and the
        /// string is then left-padded with '0'; any longer string is cut to its first maxLength
        /// characters. For maxLength 5, "123" gives "00123", "12345" stays unchanged, and "1234567"
        /// (LenCnt 1) gives "12345".
        /// </summary>
        public static string LimitLength(this string source, int maxLength)
        {
            int strLen = source.Length;
            int LenCnt = (strLen - 1) / maxLength;
            string retStr = "";

            switch (LenCnt)
            {
                case 0:
                    retStr = source.PadLeft(maxLength, '0');
                    break;
                case 1:
                    retStr = source.Substring(0, maxLength);
                    break;
                default:
                    retStr = source.Substring(0, maxLength);
                    break;
            }

            return retStr;

        }

        /// <summary>
        /// Swaps the first two slash-separated parts, so "12/34" becomes "34/12", and "a/b/c"
        /// becomes "b/a" because later parts are dropped. The source must contain at least one '/',
        /// otherwise stra[1] is out of range.
        /// </summary>
        public static string Reverse(this string source)
        {
            string[] stra = source.Split('/');
            return (stra[1] + '/' + stra[0]);
        }
    }

    public static class SABABILONLINE
    {
        /// <summary>
        /// Holds the trace code from the most recent insert or cancel call and is shared by all
        /// callers.
        /// </summary>
        static public string TRCODE = "";

        /// <summary>
        /// One client is shared across calls; NEWCyvelinClient replaces it when it is unusable and
        /// sets it to null when creation fails.
        /// </summary>
        static CyvelinREPServiceClient CyvelinRep = null;

        static public void  INSBILONLINE(LayersBILPARAMS BILPARAMETER, string UserName, string Password, Helper.Helper.ENTITYSTAT STATUS)
        {
            try
            {
                if (RALTEVIO.NORTEZO.WEB.EBLTRNService.IsConnectedToInternet())
                {
                    // Only INS and CAN are handled; any other status returns without contacting
                    // the service.
                    switch (STATUS)
                    {
                        case Helper.Helper.ENTITYSTAT.INS:
                            InsertBIL(BILPARAMETER, UserName, Password);
                            break;
                        case Helper.Helper.ENTITYSTAT.CAN:
                            CancelBIL(BILPARAMETER, UserName, Password);
                            break;
                    }
                }
                else
                {
                    // The general handler below catches this and rethrows it with the same message
                    // and the INTERR inner exception.
                    throw new System.Net.WebException("عدم ارتباط اینترنتی", new Exception("INTERR"));
                }
            }
            catch (System.ServiceModel.FaultException ex)
            {
                // Service-side faults are reported with the SRVERR tag in place of their own inner
                // exception.
                throw new System.Net.WebException(ex.Message, new Exception("SRVERR"));
            }
            catch (Exception ex)
            {
                // Keeps ex.InnerException, so tags set by NEWCyvelinClient or above reach the
                // caller unchanged.
                throw new System.Net.WebException(ex.Message, ex.InnerException);
            }
        }

        static private void InsertBIL(LayersBILPARAMS _BILPARAMETER, string UserName, string Password)
        {
            string LogTxt = "";
            // The return value is ignored; this call refreshes CyvelinRep before InsertBL uses it.
            NEWCyvelinClient(UserName, Password);

            LogTxt = _BILPARAMETER.wBARNO.ToString() + ' ' + _BILPARAMETER.wBARSER;

            LogTxt += " SendTime : " + System.DateTime.Now.ToString();

            // The reply may carry extra parts after '#'; TRCODE holds the whole reply until it is
            // trimmed at the end.
            TRCODE = CyvelinRep.InsertBL(_BILPARAMETER);


            // Only the part before the first '#' is kept, so a reply "A1#B2" yields the trace code
            // "A1"; a reply without '#' is kept whole.
            string[] Temp = TRCODE.Split('#');

            LogTxt += " CommitTime : " + System.DateTime.Now.ToString();

            LogTxt += " Status : OK TraceCode : " + Temp[0];

            BLL.WriteCyvelinLOG(LogTxt);

            TRCODE = Temp[0];
        }

        static private void CancelBIL(LayersBILPARAMS _BILPARAMETER, string UserName, string Password)
        {
            string LogTxt = "";

            NEWCyvelinClient(UserName, Password);

            LogTxt = _BILPARAMETER.wBARNO.ToString() + ' ' + _BILPARAMETER.wBARSER;

            LogTxt += " SendTime : " + System.DateTime.Now.ToString();

            // Cancellation sends the same parameter object through InsertCancledBL; logging
            // mirrors InsertBIL.
            TRCODE = CyvelinRep.InsertCancledBL(_BILPARAMETER);
            string[] Temp = TRCODE.Split('#');

            // Trimming only when a '#' is present gives the same result as InsertBIL, because
            // without '#' Temp[0] is the whole reply.
            if (Temp.Length > 1) TRCODE = Temp[0];
            LogTxt += " CommitTime : " + System.DateTime.Now.ToString();
            LogTxt += " Status : OK TraceCode : " + Temp[0];

            BLL.WriteCyvelinLOG(LogTxt);
        }

        /// <summary>
        /// Returns true only when a new client was built and opened. It returns false when the
        /// existing client is reused or when Helper.Permit is off; in the Permit case it writes
        /// only a log line and throws nothing.
        /// </summary>
        static bool NEWCyvelinClient(string UserName, string Password)
        {
            bool retVal = false;

            bool ReplaceSBRep = false;

            if (Helper.Helper.Permit)
            {
                if (RALTEVIO.NORTEZO.WEB.EBLTRNService.IsConnectedToInternet())
                {
                    try
                    {
                        // ReplaceSBRep marks a missing or faulted client, so the reconnect log
                        // line is written in those cases but not when a closed client is rebuilt.
                        if (CyvelinRep == null || CyvelinRep.State == System.ServiceModel.CommunicationState.Faulted)
                            ReplaceSBRep = true;

                        if (CyvelinRep == null || CyvelinRep.State == System.ServiceModel.CommunicationState.Closed || CyvelinRep.State == System.ServiceModel.CommunicationState.Closing || CyvelinRep.State == System.ServiceModel.CommunicationState.Faulted)
                        {

                            // Sets 10-minute timeouts for open, send, receive and close. WCF
                            // rejects replies above 65536 bytes and strings above 8192 characters.
                            // Security uses HTTPS on the transport and carries the user name and
                            // password inside each message, with a negotiated security context.
                            WS2007HttpBinding ws2007HttpBinding = new WS2007HttpBinding();

                            ws2007HttpBinding.Name = Helper.Helper.CYVELINBindName;
                            ws2007HttpBinding.CloseTimeout = System.TimeSpan.FromMinutes(10.0);
                            ws2007HttpBinding.OpenTimeout = System.TimeSpan.FromMinutes(10.0);
                            ws2007HttpBinding.ReceiveTimeout = System.TimeSpan.FromMinutes(10.0);
                            ws2007HttpBinding.SendTimeout = System.TimeSpan.FromMinutes(10.0);

                            ws2007HttpBinding.BypassProxyOnLocal = false;
                            ws2007HttpBinding.HostNameComparisonMode = System.ServiceModel.HostNameComparisonMode.StrongWildcard;
                            ws2007HttpBinding.TransactionFlow = false;
                            ws2007HttpBinding.MaxBufferPoolSize = 524288;
                            ws2007HttpBinding.MaxReceivedMessageSize = 65536;
                            ws2007HttpBinding.MessageEncoding = System.ServiceModel.WSMessageEncoding.Text;
                            ws2007HttpBinding.TextEncoding = System.Text.Encoding.UTF8;
                            ws2007HttpBinding.UseDefaultWebProxy = true;
                            ws2007HttpBinding.AllowCookies = false;
                            ws2007HttpBinding.ReaderQuotas.MaxDepth = 32;
                            ws2007HttpBinding.ReaderQuotas.MaxStringContentLength = 8192;
                            ws2007HttpBinding.ReaderQuotas.MaxArrayLength = 16384;
                            ws2007HttpBinding.ReaderQuotas.MaxBytesPerRead = 4096;
                            ws2007HttpBinding.ReaderQuotas.MaxNameTableCharCount = 16384;
                            ws2007HttpBinding.Security.Mode = System.ServiceModel.SecurityMode.TransportWithMessageCredential;
                            ws2007HttpBinding.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.None;
                            ws2007HttpBinding.Security.Transport.ProxyCredentialType = System.ServiceModel.HttpProxyCredentialType.None;
                            ws2007HttpBinding.Security.Transport.Realm = "";
                            ws2007HttpBinding.Security.Message.ClientCredentialType = System.ServiceModel.MessageCredentialType.UserName;
                            ws2007HttpBinding.Security.Message.NegotiateServiceCredential = true;
                            ws2007HttpBinding.Security.Message.AlgorithmSuite = System.ServiceModel.Security.SecurityAlgorithmSuite.Default;
                            ws2007HttpBinding.Security.Message.EstablishSecurityContext = true;

                            // The endpoint address is fixed in code, unlike the NORTEZO clients,
                            // which take theirs from EBLTRNService.
                            string ServUrl = "https://203.0.113.10//SABAREP//Cyvelin_Replication.CyvelinREPService.svc//Cyvelin_Replication.CyvelinREPService.svc";

                            EndpointAddress endpointAddress = new EndpointAddress(ServUrl);

                            CyvelinRep = new CyvelinREPServiceClient(ws2007HttpBinding, endpointAddress);

                            CyvelinRep.ClientCredentials.UserName.UserName = UserName;
                            CyvelinRep.ClientCredentials.UserName.Password = Password;

                            // Opening the client explicitly makes connection or credential
                            // failures surface here inside the try, before the first service call.
                            CyvelinRep.Open();

                            if (ReplaceSBRep) BLL.WriteCyvelinLOG("ارتباط با سرویس کانون برقرار شد " + System.DateTime.Now.ToString());

                            retVal = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Clearing the client forces a full rebuild on the next call, and the
                        // SVRERR tag marks the failure as a connection problem.
                        CyvelinRep = null;
                        throw new System.Net.WebException(ex.Message, new Exception("SVRERR"));
                    }

                }
                else
                {
                    // The client is also cleared when offline, so the next attempt starts fresh.
                    CyvelinRep = null;
                    throw new System.Net.WebException("عدم ارتباط اینترنتی", new Exception("INTERR"));
                }
            }
            else
            {
                BLL.WriteLOG("عدم احراز مجوز " + System.DateTime.Now.ToString());
            }
            return retVal;
        }

    }


}
