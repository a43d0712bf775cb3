/*
 * Fetches a vehicle (freighter) record from the NORTEZO service by smart card number, stores it in
 * the VHL field of the partial class and shows a message for success or failure. On any error VHL
 * is set to null and the exception is rethrown with the same message and inner exception, so an
 * earlier vehicle never survives a failed lookup.
 */
using System;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.Remoting;
using System.Net;
using System.Web.Configuration;
using RALTEVIO.NORTEZO.WEB;
using RALTEVIO.NORTEZO.DAL;
using Layers.CYVELINService;
using Layers.NORTEZOService;
using System.Xml.Serialization;
using NORTEZO_Replication;

namespace RALTEVIO.NORTEZO.WEB.VHL
{
    public partial class TRNVHLONLINEClass
    {
        private void GETVehicleInfo(string SMART, string UserName, string Password)
        {
            try
            {
                if (EBLTRNService.IsConnectedToInternet())
                {
                    // A new client is created and disposed for each lookup, with the binding and
                    // endpoint supplied by EBLTRNService.
                    using (NORTEZOServiceClient CLNT = new NORTEZOServiceClient(EBLTRNService.GetBinding(Helper.Helper.NORTEZOBindName),
                                EBLTRNService.GetEndPoint(Helper.Helper.NORTEZOEndPoint)))
                    {
                        CLNT.ClientCredentials.UserName.UserName = UserName;
                        CLNT.ClientCredentials.UserName.Password = Password;

                        VHL = CLNT.GetFreighterBySmartCardNo(SMART);

                        BLL.BLL.MessageShow("اطلاعات ناوگان دریافت گردید");
                    }
                }
                else
                {
                    throw new System.Net.WebException("عدم ارتباط اینترنتی", new Exception("INTERR"));
                }
            }
            catch (Exception ex)
            {
                BLL.BLL.MessageShow("اطلاعات ناوگان دریافت نگردید");

                VHL = null;
                // Rethrown as a plain Exception; in the offline case the INTERR tag survives as
                // the inner exception.
                throw new Exception(ex.Message, ex.InnerException);
            }

        }

    }

}
