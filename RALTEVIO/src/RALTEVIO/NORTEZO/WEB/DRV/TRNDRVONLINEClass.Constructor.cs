/*
 * Looks up one driver by smart card number, inside the constructor, and exposes the result in DRV.
 * DRV is null when the service returns none or when the licence end year is before the current
 * year. It uses the same connectivity check, certificate reset, binding and endpoint as
 * TRNBILONLINE, and wraps failures in tagged WebExceptions in the same way; validation faults
 * always get BLERR. Creating an instance performs the network call, and GetBILWarning creates one
 * instance per driver.
 */
using System;
using System.ServiceModel.Channels;
using System.ServiceModel;
using Layers.NORTEZOService;
using System.Net;
using RALTEVIO.NORTEZO.Certificates;
using RALTEVIO.NORTEZO.WEB;
using Helper;

namespace RALTEVIO.NORTEZO.WEB.DRV
{
    public partial class TRNDRVONLINEClass
    {
        /// <summary>
        /// Starts as an empty DriverInfo and is replaced by the service result. Once the
        /// constructor returns, DRV holds either that result or null.
        /// </summary>
        public DriverInfo DRV = new DriverInfo();
        public TRNDRVONLINEClass(string CardNumber,string UserName,string Password)
        {
            try
            {
                
                if (EBLTRNService.IsConnectedToInternet())
                {
                    // "*" removes any earlier certificate callback, so this client uses default
                    // validation.
                    PermissiveCertificatePolicy.Enact("*");
                    using (NORTEZOServiceClient CLNT = new NORTEZOServiceClient(EBLTRNService.GetBinding(Helper.Helper.NORTEZOBindName), EBLTRNService.GetEndPoint(Helper.Helper.NORTEZOEndPoint)))
                    {
                        CLNT.ClientCredentials.UserName.UserName = UserName;
                        CLNT.ClientCredentials.UserName.Password = Password;

                        DRV = CLNT.GetDriverBySmartCardNo(CardNumber);
                        if (DRV != null)
                        {
                            // A licence whose end year has passed becomes null; the current and
                            // later years are kept.
                            if (DRV.LicenseEndTime != null && DRV.LicenseEndTime.Year < DateTime.Now.Year) DRV = null;
                        }


                    }
                }
                else
                    throw new WebException("عدم ارتباط اینترنتی", new Exception("INTERR"));

            }
            catch (FaultException<ValidationFault> validationFault)
            {
                // The items are stored for the caller before the rethrow; a lookup's validation
                // fault carries the same BLERR tag as an insert's.
                Helper.Helper.BLINSRTERR = validationFault.Detail.ValidaitonFaultItems;

                throw new WebException(validationFault.Message, new Exception("BLERR"));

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
                // The INTERR WebException from the else branch reaches this handler and keeps its
                // tag, because its inner exception is passed on.
                throw new WebException(ex.Message, ex.InnerException);
            }

        }

    }
}
