/*
 * Performs one deposit-slip call inside its constructor, so creating the object is the whole
 * operation. Its outcome shows only in tbl_Fish or in the exception thrown. The client takes its
 * binding and endpoint from EBLTRNService, using the names held in Helper, signs in with the
 * caller's user name and password, and is disposed when the call ends.
 */
using System;
using System.Net;
using System.ServiceModel;
using Layers.NORTEZOService;
using RALTEVIO.NORTEZO.Certificates;

namespace RALTEVIO.NORTEZO.WEB.FISH
{
    /// <summary>
    /// Sends one deposit slip operation at construction: INS registers the slip and stores the
    /// returned id in tbl_Fish.Code, DEL deletes it by that id and then the local row. Failures
    /// leave as a WebException tagged FISHERR or DELFISHERR, FISHACCF, FISHSIF, FISHFAULT or INTERR.
    /// </summary>
    public class TRNFISHONLINE
    {
        public TRNFISHONLINE(Helper.Helper.FISH FISH, string UserName, string Password, Helper.Helper.ENTITYSTAT STATUS)
        {
            try
            {
                // Checked before any client is built. When offline, the INTERR exception below is
                // thrown inside the try and passes through the last catch with its tag kept.
                if (EBLTRNService.IsConnectedToInternet())
                {
                    PermissiveCertificatePolicy.Enact("*");
                    using (NORTEZOServiceClient CLNT = new NORTEZOServiceClient(EBLTRNService.GetBinding(Helper.Helper.NORTEZOBindName), EBLTRNService.GetEndPoint(Helper.Helper.NORTEZOEndPoint)))
                    {
                        CLNT.ClientCredentials.UserName.UserName = UserName;
                        CLNT.ClientCredentials.UserName.Password = Password;

                        switch (STATUS)
                        {
                            case Helper.Helper.ENTITYSTAT.INS:
                                Receipt RCPT = new Receipt();
                                RCPT.Number = FISH.Number;
                                RCPT.Serial = FISH.Serial;
                                RCPT.Cost = FISH.Cost;
                                RCPT.DepositDate = Helper.Helper.Convert_GR_NORTEZO(FISH.DepositDate);
                                // Enum.Parse throws on a name that ReceiptType lacks, and the last
                                // catch turns that into a WebException with no tag.
                                RCPT.Type = (ReceiptType)Enum.Parse(typeof(ReceiptType), FISH.Type);
                                long Code = CLNT.RegisterReceipt(RCPT);
                                // Runs only after RegisterReceipt returns; the markers bind by
                                // position, Code first and then ID.
                                DAL.DAL.SQL_RUN("UPDATE tbl_Fish SET Code = ? WHERE ID = ?", Code, FISH.ID);
                                break;
                            case Helper.Helper.ENTITYSTAT.DEL:
                                CLNT.DeleteReceiptByID(FISH.Code);
                                // Reached only if the delete call raised no fault; its bool result
                                // is not read.
                                DAL.DAL.SQL_RUN("DELETE tbl_Fish WHERE ID = ?", FISH.ID);
                                break;
                        }
                    }
                }
                else
                    throw new WebException("عدم ارتباط اینترنتی", new Exception("INTERR"));
            }
            catch (FaultException<ValidationFault> validationFault)
            {
                // The fault items go into shared static state for DAL.CatchError to read. The tag
                // depends on STATUS.
                Helper.Helper.BLINSRTERR = validationFault.Detail.ValidaitonFaultItems;
                throw new WebException(validationFault.Message, new Exception(STATUS == Helper.Helper.ENTITYSTAT.DEL ? "DELFISHERR" : "FISHERR"));
            }
            catch (FaultException<AccessControlFault> accessFault)
            {
                throw new WebException(accessFault.Message, new Exception("FISHACCF"));
            }
            catch (FaultException<ServiceInternalFault> internalFault)
            {
                throw new WebException(internalFault.Message, new Exception("FISHSIF"));
            }
            catch (FaultException fault)
            {
                // FaultException<T> derives from FaultException, so the typed catches above must
                // stay before this one.
                throw new WebException(fault.Message, new Exception("FISHFAULT"));
            }
            catch (Exception ex)
            {
                // Keeps the original message and inner exception. A tag set earlier, such as
                // INTERR, survives, and an untagged failure reaches the caller with its own
                // message.
                throw new WebException(ex.Message, ex.InnerException);
            }
        }
    }
}
