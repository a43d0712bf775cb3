/*
 * Polls a SQL Server database over OLE DB for bills, deposit slips ("fish"), edits and
 * cancellations, hands each record to web-service wrappers, and writes the results back to
 * orderVehicles, tbl_Fish and tbl_Error. Connection settings come from an INI file into static
 * Helper fields, and Init_Conn opens a new connection for every query. Each Read method loads at
 * most one row from a view into a shared static in Helper (BILPARAMETER, INSFISH or SBABIL) and
 * returns whether a row was found; the matching Replicate method then sends that static to the
 * service. Failures travel as exceptions whose InnerException message is a short tag. CatchError
 * switches on that tag, records rows against the IDs held in the same statics, and may pause the
 * thread, so a read, its send and the error handling depend on the statics staying untouched in
 * between.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using Layers.NORTEZOService;
using RALTEVIO.NORTEZO.BLL;
using System.Threading;
using Layers;
using System.Data.OleDb;
using Layers.CYVELINService;
using Helper;
using NORTEZO_Replication;
using RALTEVIO.NORTEZO.WEB;


namespace RALTEVIO.NORTEZO.DAL
{
    /// <summary>
    /// Static holder for all database access; it keeps no connection between calls, and every
    /// method opens its own through Init_Conn.
    /// </summary>
    public static class DAL
    {
        /// <summary>
        /// Copies the ADDRESS and DB keys of the [Config] section into Helper._ADDRESS and
        /// Helper._INSTANCE. Any exception, such as a missing file, is logged and swallowed, and
        /// the previous values stay in place.
        /// </summary>
        public static void GETSABAServer()
        {
            try
            {
                // The path is fixed relative to the root of the drive that holds the system
                // directory, so it does not depend on the working directory.
                IniFile ini_Get = new IniFile(System.IO.Directory.GetDirectoryRoot(System.Environment.SystemDirectory) + "\\Program Files\\Cyvelin Transport\\Config.ini");

                Helper.Helper._ADDRESS = ini_Get.IniReadValue("Config", "ADDRESS");
                Helper.Helper._INSTANCE = ini_Get.IniReadValue("Config", "DB");
            }
            catch 
            {
                RALTEVIO.NORTEZO.BLL.BLL.WriteLOG("Lost INI File");
            }
        }
        /// <summary>
        /// Opens and returns a new connection through the SQLOLEDB provider. The caller owns the
        /// open connection and must close it. OleDb failures are rethrown as a plain Exception
        /// whose inner message is "SABACONN", which CatchError turns into a connection message and
        /// a ten-second pause.
        /// </summary>
        public static OleDbConnection Init_Conn()
        {
            OleDbConnection NortezoCon = null;
            try
            {
                // The INI file is read only while either value is empty. Once both are set, later
                // calls reuse the cached statics.
                if (Helper.Helper._ADDRESS == "" || Helper.Helper._INSTANCE == "") GETSABAServer();

                NortezoCon = new System.Data.OleDb.OleDbConnection(
                        "Provider=SQLOLEDB.1;Password=DB_PASSWORD_PLACEHOLDER;Persist Security Info=True;User ID=sa;Initial Catalog=" + Helper.Helper._INSTANCE + ";Data Source=" + Helper.Helper._ADDRESS);
                NortezoCon.Open();
            }
            catch (OleDbException OleExcept)
            {
                // Handlers switch on this inner message, not on the exception type, so the tag
                // text must match the case labels in CatchError and CyvelinCatchError exactly.
                throw new Exception(OleExcept.Message, new Exception("SABACONN"));
            }

           return NortezoCon;
        }
        /// <summary>
        /// Returns the Code column of the first row of V_CmpyFix. It returns an empty string when
        /// the view has no rows or when the query throws an OleDb or null-reference exception. A
        /// connection failure from Init_Conn is a plain Exception, so it is not caught here and
        /// reaches the caller.
        /// </summary>
        public static string GET_CompanyCode()
        {
            string CMP = "";
            try
            {
                // No variable holds the connection created here, so it is reached and closed
                // through LayerCommand.Connection below.
                using (OleDbCommand LayerCommand = Init_Conn().CreateCommand())
                {
                    OleDbDataReader DtReader = null;
                    string SQL = "SELECT Code FROM V_CmpyFix";
                    LayerCommand.CommandText = SQL;
                    LayerCommand.CommandType = System.Data.CommandType.Text;
                    DtReader = LayerCommand.ExecuteReader();
                    if (DtReader.Read())
                    {
                        CMP = DtReader["Code"].ToString();
                    }
                    DtReader.Close();
                    LayerCommand.Connection.Close();
                    LayerCommand.Connection.Dispose();
                    LayerCommand.Dispose();
                }
            }
            catch (NullReferenceException)
            {
 
            }
            catch (OleDbException)
            {
                
            }
            return CMP;

        }
        /// <summary>
        /// Fills Helper.SBABIL and Helper.BLID from the first row of either the cancel view or the
        /// export view, and builds the sender and receiver LayersPERSON objects. With no row it
        /// returns false and leaves SBABIL as it was. Any failure, including a (string) cast on a
        /// DBNull column, is rethrown tagged SABAREAD.
        /// </summary>
        private static bool ReadCyvelinBL(bool IsCancle)
        {
            string SQL = "";
            int PlackSerial = 0;
            bool Res = false;

            // ACCPARAMS is cleared on every call, even when no row is read.
            Helper.Helper.ACCPARAMS = "";
           
            try
            {
                // IsCancle only selects the source view: true reads View_FGTCOnlineCancle and
                // false reads View_FGTCOnlineExport. The columns read below are the same for both.
                if (IsCancle)
                {
                    SQL = "SELECT TOP 1 * FROM View_FGTCOnlineCancle" ;
                }
                else
                {
                    SQL = "SELECT TOP 1 * FROM View_FGTCOnlineExport";
                }
                
                using (OleDbCommand LayerCommand = Init_Conn().CreateCommand())
                {
                    OleDbDataReader DtReader = null;
                    LayerCommand.CommandText = SQL;
                    LayerCommand.CommandType = System.Data.CommandType.Text;
                    DtReader = LayerCommand.ExecuteReader();
                    if (DtReader.Read())
                    {
                        // BLID is stored outside SBABIL. ReplicateCyvelinBL uses it as the
                        // orderVehicles row ID when it writes back the returned code.
                        Helper.Helper.BLID = Convert.ToInt32(DtReader["ID"]);
                        Helper.Helper.SBABIL = new LayersBILPARAMS();
                        LayersPERSON SENDER = new Layers.CYVELINService.LayersPERSON();
                        LayersPERSON RECEIVER = new Layers.CYVELINService.LayersPERSON();
                        // The company code comes from the license parameters, not from the row, so
                        // LICENSEPARAMS must be loaded before this runs.
                        Helper.Helper.SBABIL.wCMPCODE = Convert.ToInt32(Helper.Helper.LICENSEPARAMS.CMPCODE);
                        Helper.Helper.SBABIL.wBARNO = Convert.ToInt32(DtReader["BLNo"]);
                        Helper.Helper.SBABIL.wBARSER = (string)DtReader["BLSerial"];
                        // Both fields derive from the same BLDate. wISSUDATE holds the converted
                        // date, a space and the time, while wISSUTIME holds the time alone.
                        Helper.Helper.SBABIL.wISSUDATE = RALTEVIO.NORTEZO.BLL.BLL.Convert_Gr_Sh((DateTime)DtReader["BLDate"]) + " " + RALTEVIO.NORTEZO.BLL.BLL.Get_Time((DateTime)DtReader["BLDate"]);
                        Helper.Helper.SBABIL.wISSUTIME = RALTEVIO.NORTEZO.BLL.BLL.Get_Time((DateTime)DtReader["BLDate"]);
                        Helper.Helper.SBABIL.wCOST = Convert.ToInt32(DtReader["prcTotalFare"]);
                        SENDER.NAME = (string)DtReader["Sender"];
                        SENDER.ADDRESS = (string)DtReader["SenderAddress"];
                        SENDER.TEL = (string)DtReader["SenderTel"];
                        SENDER.PostalCcode = (string)DtReader["SenderPostal"];
                        SENDER.NationCode = (string)DtReader["SenderNation"];
                        // A true SenderLaw gives person type "L" and false gives "R". The receiver
                        // below uses "H" for true instead.
                        if (Convert.ToBoolean(DtReader["SenderLaw"])) { SENDER.PersonType = "L"; }
                        if (!Convert.ToBoolean(DtReader["SenderLaw"])) { SENDER.PersonType = "R"; }
                        RECEIVER.NAME = (string)DtReader["Receiver"];
                        RECEIVER.ADDRESS = (string)DtReader["ReceiverAddress"];
                        RECEIVER.TEL = (string)DtReader["ReceiverTel"];
                        RECEIVER.PostalCcode = (string)DtReader["RecieverPostal"];
                        RECEIVER.NationCode = (string)DtReader["RecieverNation"];
                        if (Convert.ToBoolean(DtReader["ReceiverLaw"])) RECEIVER.PersonType = "H";
                        if (!Convert.ToBoolean(DtReader["ReceiverLaw"])) RECEIVER.PersonType = "R";
                        SENDER.wCITYCODE = Convert.ToInt32(DtReader["SenderCityID"]);
                        RECEIVER.wCITYCODE = Convert.ToInt32(DtReader["ReceiverCityID"]);
                        // Card numbers are read as text, passed through LimitLength(7) and then
                        // parsed. A non-numeric result makes Convert.ToInt32 throw, and the read
                        // fails as SABAREAD.
                        Helper.Helper.SBABIL.wDRIVER1_CARDNO = Convert.ToInt32(Convert.ToString(DtReader["DRV1Kart"]).LimitLength(7));
                        Helper.Helper.SBABIL.wDRIVER1_LICNUM = (string)DtReader["DRV1_LICNUM"];
                        Helper.Helper.SBABIL.wDRIVER2_CARDNO = Convert.ToInt32(Convert.ToString(DtReader["DRV2Kart"]).LimitLength(7));
                        Helper.Helper.SBABIL.wDRIVER2_LICNUM = (string)DtReader["DRV2_LICNUM"];
                        Helper.Helper.SBABIL.wVEHICLE_CARDNO = Convert.ToInt32(Convert.ToString(DtReader["VHLKart"]).LimitLength(7));
                        Helper.Helper.SBABIL.wPLACKNO = (string)DtReader["PLACKNO"];
                        // PLACKSER uses TryParse, so an empty or non-numeric serial becomes 0
                        // instead of failing the whole read.
                        int.TryParse(Convert.ToString(DtReader["PLACKSER"]), out PlackSerial);
                        Helper.Helper.SBABIL.wPLACKSER = PlackSerial;
                        Helper.Helper.SBABIL.wPLACKCODE = Convert.ToInt32(DtReader["PLACKCODE"]);
                        Helper.Helper.SBABIL.wBARGIRCODE = Convert.ToInt32(DtReader["vehicleTypeCode"]);
                        Helper.Helper.SBABIL.wKALACODE = Convert.ToInt32(DtReader["GoodCode"]);
                        Helper.Helper.SBABIL.wIRKALACODE = (string)DtReader["licenceNo"];
                        Helper.Helper.SBABIL.wBSTECODE = Convert.ToInt32(DtReader["LoadUnit"]);
                        Helper.Helper.SBABIL.wWEIGHT = Convert.ToInt32(DtReader["loadWeight2"]);
                        Helper.Helper.SBABIL.wVALUE_KALA = Convert.ToString(DtReader["loadPrice"]);
                        Helper.Helper.SBABIL.wTCode_SA = (string)DtReader["Rahgiry"];
                        Helper.Helper.SBABIL.wBLUSER = (string)DtReader["userNameBL"];
                        Helper.Helper.SBABIL.wAUXILIARY = (string)DtReader["AUXILIARY"];
                        Helper.Helper.SBABIL.IsCancle = Convert.ToBoolean(DtReader["isCanceled"]);
                        Helper.Helper.SBABIL.BIMEH = Convert.ToInt32(DtReader["BIMEH"]);
                        Helper.Helper.SBABIL.PAYANEH = Convert.ToInt32(DtReader["PAYANEH"]);
                        Helper.Helper.SBABIL.KOM = Convert.ToInt32(DtReader["KOM"]);
                        Helper.Helper.SBABIL.Sender = SENDER;
                        Helper.Helper.SBABIL.Receiver = RECEIVER;
                        Res = true;
                    }
                    // The reader, connection and command are closed explicitly here; the using
                    // block then disposes the command once more at its end.
                    DtReader.Close();
                    LayerCommand.Connection.Close();
                    LayerCommand.Connection.Dispose();
                    LayerCommand.Dispose();
                }
            
            }
            catch (Exception er)
            {
                throw new Exception(er.Message, new Exception("SABAREAD"));
            }
            return Res;
        }

        /// <summary>
        /// Looks up one vehicleTypes row by code and copies its name, weight limits and link type
        /// into a new TruckTypes. If no row matches, the returned object keeps its default field
        /// values. Errors are rethrown tagged SABAREAD.
        /// </summary>
        public static Helper.Helper.TruckTypes GetTruckType(int Code)
        {
            Helper.Helper.TruckTypes TRUCKTYPE = new Helper.Helper.TruckTypes();
            try
            {
                // Code is an int, so the text concatenated into the query contains only digits and
                // possibly a minus sign.
                string SQL = "SELECT TOP 1 vehicleTypeName , maxWeight , minWeight , LOADER_LINK_TYPE FROM vehicleTypes WHERE vehicleTypeCode = " + Code.ToString();
                using (OleDbCommand LayerCommand = Init_Conn().CreateCommand())
                {
                    OleDbDataReader DtReader = null;
                    LayerCommand.CommandText = SQL;
                    LayerCommand.CommandType = System.Data.CommandType.Text;
                    DtReader = LayerCommand.ExecuteReader();
                    if (DtReader.Read())
                    {
                        TRUCKTYPE.vehicleTypeName = (string)DtReader["vehicleTypeName"];
                        TRUCKTYPE.maxWeight = Convert.ToInt32(DtReader["maxWeight"]);
                        TRUCKTYPE.minWeight = Convert.ToInt32(DtReader["minWeight"]);
                        TRUCKTYPE.LOADER_LINK_TYPE = (string)DtReader["LOADER_LINK_TYPE"];
                    }
                    DtReader.Close();
                    LayerCommand.Connection.Close();
                    LayerCommand.Connection.Dispose();
                    LayerCommand.Dispose();
                }

            }
            catch (Exception er)
            {
                throw new Exception(er.Message, new Exception("SABAREAD"));
            }
            return TRUCKTYPE;
        }
        /// <summary>
        /// Reads the first row of View_OnlineExport into a fresh Helper.BILPARAMETER and returns
        /// true. With no row it returns false, and BILPARAMETER keeps whatever the last successful
        /// read stored.
        /// </summary>
        private static bool ReadBL()
        {
            string SQL = "";
            bool Res = false;
            try
            {
                SQL = "SELECT TOP 1 * FROM View_OnlineExport";
                using (OleDbCommand LayerCommand = Init_Conn().CreateCommand())
                {
                    OleDbDataReader DtReader = null;
                    LayerCommand.CommandText = SQL;
                    LayerCommand.CommandType = System.Data.CommandType.Text;
                    DtReader = LayerCommand.ExecuteReader();
                    if (DtReader.Read())
                    {
                        Helper.Helper.BILPARAMETER = new Helper.Helper.BILPARAMS();
                        Helper.Helper.BILPARAMETER.ID = Convert.ToInt32(DtReader["ID"]);
                        Helper.Helper.BILPARAMETER.Number = Convert.ToInt32(DtReader["BLNo"]);
                        // The serial is stored through StringExtensions.Reverse. ReadEditedBL and
                        // ReadCancledBL copy BLSerial unchanged.
                        Helper.Helper.BILPARAMETER.Serial = StringExtensions.Reverse((string)DtReader["BLSerial"]);
                        Helper.Helper.BILPARAMETER.IssueDate = Convert.ToDateTime(DtReader["BLDate"]);
                        // Cost and GoodValue are read as 64-bit values, and the date stays a
                        // DateTime, unlike the int and text fields built in ReadCyvelinBL.
                        Helper.Helper.BILPARAMETER.Cost = Convert.ToInt64(DtReader["prcTotalFare"]);
                        Helper.Helper.BILPARAMETER.Commission = Convert.ToInt32(DtReader["prcCommission"]);
                        Helper.Helper.BILPARAMETER.SenderID = Convert.ToInt32(DtReader["SenderID"]);
                        Helper.Helper.BILPARAMETER.SenderName = (string)DtReader["Sender"];
                        Helper.Helper.BILPARAMETER.SenderFam = (string)DtReader["SenderFam"];
                        Helper.Helper.BILPARAMETER.SenderPostalCode = (string)DtReader["SenderPostal"];
                        Helper.Helper.BILPARAMETER.SenderNationalCode = (string)DtReader["SenderNation"];
                        Helper.Helper.BILPARAMETER.SenderLaw = Convert.ToBoolean(DtReader["SenderLaw"]);
                        Helper.Helper.BILPARAMETER.RecieverID = Convert.ToInt32(DtReader["ReceiverID"]);
                        Helper.Helper.BILPARAMETER.RecieverName = (string)DtReader["Receiver"];
                        Helper.Helper.BILPARAMETER.RecieverFam = (string)DtReader["ReceiverFam"];
                        Helper.Helper.BILPARAMETER.RecieverPostalCode = (string)DtReader["RecieverPostal"];
                        Helper.Helper.BILPARAMETER.RecieverNationalCode = (string)DtReader["RecieverNation"];
                        Helper.Helper.BILPARAMETER.RecieverLaw = Convert.ToBoolean(DtReader["ReceiverLaw"]);
                        Helper.Helper.BILPARAMETER.OriginCityCode = Convert.ToInt32(DtReader["SenderCityID"]);
                        Helper.Helper.BILPARAMETER.DestinationCityCode = Convert.ToInt32(DtReader["ReceiverCityID"]);
                        Helper.Helper.BILPARAMETER.FirstDriverCardNumber = (string)DtReader["DRV1Kart"];
                        Helper.Helper.BILPARAMETER.secondDriverCardNumber = (string)DtReader["DRV2Kart"];
                        Helper.Helper.BILPARAMETER.FreighterCardNumber = (string)DtReader["VHLKart"];
                        Helper.Helper.BILPARAMETER.LanderTypeCode = Convert.ToInt32(DtReader["vehicleTypeCode"]);
                        Helper.Helper.BILPARAMETER.GoodTypeCode = Convert.ToInt32(DtReader["GoodCode"]);
                        Helper.Helper.BILPARAMETER.GoodPackingTypeCode = Convert.ToInt32(DtReader["LoadUnit"]);
                        Helper.Helper.BILPARAMETER.GoodWeight = Convert.ToInt32(DtReader["loadWeight2"]);
                        Helper.Helper.BILPARAMETER.GoodValue = Convert.ToInt64(DtReader["loadPrice"]);
                        Helper.Helper.BILPARAMETER.GoodIranCode = (string)DtReader["IranCode"];
                        Helper.Helper.BILPARAMETER.isCancled = Convert.ToBoolean(DtReader["isCanceled"]);
                        Helper.Helper.BILPARAMETER.isEdited = Convert.ToBoolean(DtReader["isEdited"]);
                        Helper.Helper.BILPARAMETER.Rahgiry = (string)DtReader["Rahgiry"];
                        Res = true;
                    }
                    DtReader.Close();
                    LayerCommand.Connection.Close();
                    LayerCommand.Connection.Dispose();
                    LayerCommand.Dispose();
                }

            }
            catch (Exception er)
            {
                throw new Exception(er.Message, new Exception("SABAREAD"));
            }
            return Res;
        }
        /// <summary>
        /// Reads the first row of View_DeletedFish into a new Helper.INSFISH and returns whether a
        /// row was found.
        /// </summary>
        private static bool ReadDeletedFish()
        {
            string SQL = "";
            bool Res = false;
            try
            {
                SQL = "SELECT TOP 1 * FROM View_DeletedFish";
                using (OleDbCommand LayerCommand = Init_Conn().CreateCommand())
                {
                    OleDbDataReader DtReader = null;
                    LayerCommand.CommandText = SQL;
                    LayerCommand.CommandType = System.Data.CommandType.Text;
                    DtReader = LayerCommand.ExecuteReader();
                    if (DtReader.Read())
                    {
                        Helper.Helper.INSFISH = new Helper.Helper.FISH();
                        Helper.Helper.INSFISH.ID = Convert.ToInt32(DtReader["ID"]);
                        Helper.Helper.INSFISH.Number = Convert.ToInt32(DtReader["Number"]);
                        Helper.Helper.INSFISH.Serial = (string)DtReader["Serial"];
                        Helper.Helper.INSFISH.DepositDate = Convert.ToDateTime(DtReader["DepositDate"]);
                        Helper.Helper.INSFISH.Cost = Convert.ToInt32(DtReader["Cost"]);
                        Helper.Helper.INSFISH.Type = (string)DtReader["Type"];
                        // A NULL Code becomes 0. ReadInsertedFish never sets Code, so a FISH read
                        // there keeps the field's default.
                        Helper.Helper.INSFISH.Code = (Convert.IsDBNull(DtReader["Code"]) ? 0:Convert.ToInt32(DtReader["Code"]));
                        Res = true;
                    }
                    DtReader.Close();
                    LayerCommand.Connection.Close();
                    LayerCommand.Connection.Dispose();
                    LayerCommand.Dispose();
                }

            }
            catch (Exception er)
            {
                throw new Exception(er.Message, new Exception("SABAREAD"));
            }
            return Res;
        }
        /// <summary>
        /// Works like ReadDeletedFish but reads View_InsertedFish. Both readers write the same
        /// Helper.INSFISH, so in ReplicateFish the second read replaces the first before its own
        /// send.
        /// </summary>
        private static bool ReadInsertedFish()
        {
            string SQL = "";
            bool Res = false;
            try
            {
                SQL = "SELECT TOP 1 * FROM View_InsertedFish";
                using (OleDbCommand LayerCommand = Init_Conn().CreateCommand())
                {
                    OleDbDataReader DtReader = null;
                    LayerCommand.CommandText = SQL;
                    LayerCommand.CommandType = System.Data.CommandType.Text;
                    DtReader = LayerCommand.ExecuteReader();
                    if (DtReader.Read())
                    {
                        Helper.Helper.INSFISH = new Helper.Helper.FISH();
                        Helper.Helper.INSFISH.ID = Convert.ToInt32(DtReader["ID"]);
                        Helper.Helper.INSFISH.Number = Convert.ToInt32(DtReader["Number"]);
                        Helper.Helper.INSFISH.Serial = (string)DtReader["Serial"];
                        Helper.Helper.INSFISH.DepositDate = Convert.ToDateTime(DtReader["DepositDate"]);
                        Helper.Helper.INSFISH.Cost = Convert.ToInt32(DtReader["Cost"]);
                        Helper.Helper.INSFISH.Type = (string)DtReader["Type"];
                        Res = true;
                    }
                    DtReader.Close();
                    LayerCommand.Connection.Close();
                    LayerCommand.Connection.Dispose();
                    LayerCommand.Dispose();
                }

            }
            catch (Exception er)
            {
                throw new Exception(er.Message, new Exception("SABAREAD"));
            }
            return Res;
        }
        /// <summary>
        /// Reads only the ID, number, serial, tracking code and TCFlag from View_Edited. The TCFlag
        /// stored here is the value ClearEditStat checks against "2".
        /// </summary>
        private static bool ReadEditedBL()
        {
            string SQL = "";
            bool Res = false;
            try
            {
                SQL = "SELECT TOP 1 * FROM View_Edited";
                using (OleDbCommand LayerCommand = Init_Conn().CreateCommand())
                {
                    OleDbDataReader DtReader = null;
                    LayerCommand.CommandText = SQL;
                    LayerCommand.CommandType = System.Data.CommandType.Text;
                    DtReader = LayerCommand.ExecuteReader();
                    if (DtReader.Read())
                    {
                        Helper.Helper.BILPARAMETER = new Helper.Helper.BILPARAMS();
                        Helper.Helper.BILPARAMETER.ID = Convert.ToInt32(DtReader["ID"]);
                        Helper.Helper.BILPARAMETER.Number = Convert.ToInt32(DtReader["BLNo"]);
                        Helper.Helper.BILPARAMETER.Serial = (string)DtReader["BLSerial"];
                        Helper.Helper.BILPARAMETER.Rahgiry = (string)DtReader["Rahgiry"];
                        Helper.Helper.BILPARAMETER.TCFlag = (string)DtReader["TCFlag"];
                        Res = true;
                    }
                    DtReader.Close();
                    LayerCommand.Connection.Close();
                    LayerCommand.Connection.Dispose();
                    LayerCommand.Dispose();
                }

            }
            catch (Exception er)
            {
                throw new Exception(er.Message, new Exception("SABAREAD"));
            }
            return Res;
        }
        /// <summary>
        /// Reads the tracking code, PrintStat and isCanceled of the first cancelled bill.
        /// ReplicateCancel uses these to choose one of its four branches.
        /// </summary>
        private static bool ReadCancledBL()
        {
            string SQL = "";
            bool Res = false;
            try
            {
                SQL = "SELECT TOP 1 * FROM View_Cancled";
                using (OleDbCommand LayerCommand = Init_Conn().CreateCommand())
                {
                    OleDbDataReader DtReader = null;
                    LayerCommand.CommandText = SQL;
                    LayerCommand.CommandType = System.Data.CommandType.Text;
                    DtReader = LayerCommand.ExecuteReader();
                    if (DtReader.Read())
                    {
                        Helper.Helper.BILPARAMETER = new Helper.Helper.BILPARAMS();
                        Helper.Helper.BILPARAMETER.ID = Convert.ToInt32(DtReader["ID"]);
                        Helper.Helper.BILPARAMETER.Number = Convert.ToInt32(DtReader["BLNo"]);
                        Helper.Helper.BILPARAMETER.Serial = (string)DtReader["BLSerial"];
                        Helper.Helper.BILPARAMETER.Rahgiry = (string)DtReader["Rahgiry"];
                        Helper.Helper.BILPARAMETER.PrintStat = Convert.ToBoolean(DtReader["PrintStat"]);
                        Helper.Helper.BILPARAMETER.isCancled = Convert.ToBoolean(DtReader["isCanceled"]);
                        Res = true;
                    }
                    DtReader.Close();
                    LayerCommand.Connection.Close();
                    LayerCommand.Connection.Dispose();
                    LayerCommand.Dispose();
                }

            }
            catch (Exception er)
            {
                throw new Exception(er.Message, new Exception("SABAREAD"));
            }
            return Res;
        }
        /// <summary>
        /// Asks the bill service in GET mode for the tracking code of Helper.BILPARAMETER, then
        /// stores it with TCFlag '1', removes the bill's tbl_Error rows, and shows and logs a
        /// message. The three arguments only feed the message and the row ID; the service call
        /// itself always uses the static. Any failure is passed to CatchError, whose BLERR case
        /// calls this method for error code 100134.
        /// </summary>
        public static void SetTRCode(long BILNO, string BILSeri, long BILID)
        {
            try
            {
                RALTEVIO.NORTEZO.WEB.BIL.TRNBILONLINE.INSBILONLINE(Helper.Helper.BILPARAMETER, Helper.Helper.LICENSEPARAMS.USERNAME, Helper.Helper.LICENSEPARAMS.PASSWORD, "", Helper.Helper.ENTITYSTAT.GET);
                // The tracking code binds to the single "?" mark, while the ID is concatenated
                // into the text. Values passed to SQL_RUN must follow the order of the "?" marks.
                SQL_RUN("UPDATE orderVehicles SET Rahgiry = ? , TCFlag = '1' WHERE ID = " + BILID.ToString(), RALTEVIO.NORTEZO.WEB.BIL.TRNBILONLINE.TRCODE);
                SQL_RUN("DELETE tbl_Error WHERE BLID = " + BILID.ToString());
                RALTEVIO.NORTEZO.BLL.BLL.MessageShow("کد رهکیری بارنامه شماره" + BILNO + " با سریال " + BILSeri + " دریافت گردید ");
                RALTEVIO.NORTEZO.BLL.BLL.WriteLOG("کد رهکیری بارنامه شماره" + BILNO + " با سریال " + BILSeri + " دریافت گردید ");
            }
            catch (Exception ER)
            {
                CatchError(ER);
            }
        }
        /// <summary>
        /// Makes the same GET call but passes TrCode through to the service and returns
        /// TRNBILONLINE.TRCODE. On failure CatchError runs and an empty string is returned.
        /// </summary>
        public static string GetTRCode(string TrCode)
        {
            string TRCODE = "";
            try
            {
                RALTEVIO.NORTEZO.WEB.BIL.TRNBILONLINE.INSBILONLINE(Helper.Helper.BILPARAMETER, Helper.Helper.LICENSEPARAMS.USERNAME, Helper.Helper.LICENSEPARAMS.PASSWORD, TrCode, Helper.Helper.ENTITYSTAT.GET);
                TRCODE = RALTEVIO.NORTEZO.WEB.BIL.TRNBILONLINE.TRCODE;
            }
            catch (Exception ER)
            {
                CatchError(ER);
            }
            return TRCODE;
        }
        /// <summary>
        /// The worker loop. When Permit is set it never returns, and each pass handles fish, then
        /// cancellations, then new bills. Each step has its own try, so a failure in one step still
        /// lets the later ones run in the same pass. The only delay between passes is the pause
        /// CatchError may add. When Permit is false the method returns at once.
        /// </summary>
        public static void Replicate()
        {
            if (Helper.Helper.Permit)
            {
                while (true)
                {
                    try
                    {
                        ReplicateFish();
                    }
                    catch (Exception ER)
                    {
                        CatchError(ER);
                    }
                    try
                    {
                        ReplicateCancel();
                    }
                    catch (Exception ER)
                    {
                        CatchError(ER);
                    }
                    try
                    {
                        ReplicateBL();
                    }
                    catch (Exception ER)
                    {
                        CatchError(ER);
                    }
                   
                }
            }

        }
        /// <summary>
        /// Writes a validated person's first name, last name and postal code onto the
        /// personProfiles rows whose economicCode equals the national code. A null person is
        /// ignored. The four values bind in order to the four "?" marks.
        /// </summary>
        private static void Insert_Valid_Person(PersonInfo PERSON)
        {
            if (PERSON != null)
            {
                string SQL = "";
                SQL = "UPDATE personProfiles ";
                SQL = SQL + " SET name = ? , Fam = ? ,  PostalCode = ?";
                SQL = SQL + " WHERE economicCode = ?";
                SQL_RUN(SQL, PERSON.Name, PERSON.LastName, PERSON.PostalCode, PERSON.NationalCode);
            }
        }
        /// <summary>
        /// Turns a tagged exception into database side effects and a user message. Bill tags write
        /// to tbl_Error and orderVehicles for Helper.BILPARAMETER.ID, and fish tags update tbl_Fish
        /// for Helper.INSFISH.ID. The tags that process a list read Helper.BLINSRTERR and then set
        /// it to null. When WAIT ends up true, the calling thread sleeps ten seconds after the
        /// report.
        /// </summary>
        private static void CatchError(Exception e)
        {
            string EXP = "";
            bool WAIT = false;
            // An exception without an inner exception only sets WAIT. The report below requires an
            // inner exception, so such an exception is neither shown nor logged, only followed by
            // the pause.
            if (e.InnerException != null)
            {
                // For example, an OleDb failure in Init_Conn arrives with inner message
                // "SABACONN". It shows the fixed connection message, logs "SABACONN " followed by
                // the provider text, and pauses ten seconds.
                switch (e.InnerException.Message)
                {
                    // NOLNC, NOVER, SABACONN and SABAREAD change no rows; they only choose a
                    // message and request the pause.
                    case "NOLNC":
                        WAIT = true;
                        EXP = e.Message;
                        break;
                    case "NOVER":
                        WAIT = true;
                        EXP = "نسخه برنامه و سرویس آنلاین همخوانی ندارد";
                        break;
                    case "SABACONN":
                        WAIT = true;
                        EXP = "عدم ارتباط با سیستم صدور بارنامه";
                        break;
                    case "SABAREAD":
                        WAIT = true;
                        EXP = "اشکال در دریافت اطلاعات بار نامه";
                        break;
                    // ACCF inserts a fixed text row for the bill but leaves TCFlag and Rahgiry
                    // unchanged, then pauses.
                    case "ACCF":
                        SQL_RUN("INSERT tbl_Error  (BLID, DES) VALUES (" + Helper.Helper.BILPARAMETER.ID.ToString() + "," + "'" + "محدودیت دسترسی از سوی سازمان'" + ")");
                        Helper.Helper.BLINSRTERR = null;
                        WAIT = true;
                        EXP = "خطا در سرویس";
                        break;

                    // SIF records the exception message as the bill's error and marks the bill -1
                    // in both TCFlag and Rahgiry, without pausing.
                    case "SIF":

                        SQL_RUN("INSERT tbl_Error  (BLID, DES) VALUES (" + Helper.Helper.BILPARAMETER.ID.ToString() + ",?)", e.Message);
                        SQL_RUN("UPDATE orderVehicles SET TCFlag =  -1  , Rahgiry = -1 WHERE ID = " + Helper.Helper.BILPARAMETER.ID.ToString());
                        Helper.Helper.BLINSRTERR = null;
                        WAIT = false;
                        EXP = "خطا در سرویس";
                        break;

                    // The message holds several errors joined by "#". The bill's old error rows
                    // are deleted and one row is inserted per piece, so "A#B" gives the rows "A"
                    // and "B". StringSplitOptions.None keeps empty pieces, so "A#" also inserts an
                    // empty row.
                    case "SABAERR":
                        string[] SEPARATOR = new string[] { "#" };
                        string[] SPLITED = e.Message.Split(SEPARATOR, StringSplitOptions.None);
                        SQL_RUN("DELETE tbl_Error WHERE BLID = " + Helper.Helper.BILPARAMETER.ID.ToString());
                        foreach (string S in SPLITED)
                        {
                            SQL_RUN("INSERT tbl_Error  (BLID, DES) VALUES (" + Helper.Helper.BILPARAMETER.ID.ToString() + ",?)", S);
                        }

                        SQL_RUN("UPDATE orderVehicles SET TCFlag =  -1  , Rahgiry = -1 WHERE ID = " + Helper.Helper.BILPARAMETER.ID.ToString());
                        Helper.Helper.BLINSRTERR = null;
                        WAIT = false;
                        EXP = "خطا در اطلاعات بارنامه";
                        break;

                    // FAULT does the same as SIF in the opposite order, updating the flags before
                    // inserting the row. WAIT stays at its initial false.
                    case "FAULT":
                        SQL_RUN("UPDATE orderVehicles SET TCFlag =  -1  , Rahgiry = -1 WHERE ID = " + Helper.Helper.BILPARAMETER.ID.ToString());
                        SQL_RUN("INSERT tbl_Error  (BLID, DES) VALUES (" + Helper.Helper.BILPARAMETER.ID.ToString() + ",?)", e.Message);
                        Helper.Helper.BLINSRTERR = null;
                        EXP = "خطا در اطلاعات بارنامه";
                        break;


                    // BLERR clears the old error rows, marks the bill -1, and inserts one row per
                    // BLINSRTERR item as "code :  description". Code 100134 calls SetTRCode, which
                    // sets TCFlag 1 and deletes the bill's error rows, including those inserted so
                    // far in this loop. Codes 400530 and 400590 mark the bill -6 and add a fixed
                    // note. Any of these three codes empties EXP, so no message is shown or
                    // logged.
                    case "BLERR":

                        SQL_RUN("DELETE tbl_Error WHERE BLID = " + Helper.Helper.BILPARAMETER.ID.ToString());
                        EXP = "خطا در اطلاعات بارنامه";
                        SQL_RUN("UPDATE orderVehicles SET TCFlag =  -1  , Rahgiry = -1 WHERE ID = " + Helper.Helper.BILPARAMETER.ID.ToString());
                        foreach (ValidaitonFaultItem Err in Helper.Helper.BLINSRTERR)
                        {
                            SQL_RUN("INSERT tbl_Error  (BLID, DES) VALUES (" + Helper.Helper.BILPARAMETER.ID.ToString() + ",?)", Err.ErrorCode + " :  " + Err.ErrorDescription);
                            switch (Err.ErrorCode.ToString())
                            {
                                case "100134":
                                    SetTRCode(Helper.Helper.BILPARAMETER.Number, Helper.Helper.BILPARAMETER.Serial, Helper.Helper.BILPARAMETER.ID);
                                    EXP = "";
                                    break;
                                case "400530":
                                    SQL_RUN("UPDATE orderVehicles SET TCFlag =  -6  , Rahgiry = -6 WHERE ID = " + Helper.Helper.BILPARAMETER.ID.ToString());
                                    SQL_RUN("INSERT tbl_Error  (BLID, DES) VALUES (" + Helper.Helper.BILPARAMETER.ID.ToString() + "," + "'" + "اطلاعات بارنامه به سرور سازمان ارسال و به علت تاخیر کد رهگیری 0 دریافت کرده است لذا تاکید می گردد این بارنامه دیگر ارسال نشود" + "'" + ")");
                                    EXP = "";
                                    break;
                                case "400590":
                                    SQL_RUN("UPDATE orderVehicles SET TCFlag =  -6 , Rahgiry = -6 WHERE ID = " + Helper.Helper.BILPARAMETER.ID.ToString());
                                    SQL_RUN("INSERT tbl_Error  (BLID, DES) VALUES (" + Helper.Helper.BILPARAMETER.ID.ToString() + "," + "'" + "اطلاعات بارنامه به سرور سازمان ارسال و به علت تاخیر کد رهگیری 100 دریافت کرده است لذا تاکید می گردد این بارنامه دیگر ارسال نشود" + "'" + ")");
                                    EXP = "";
                                    break;
                            }
                        }
                        Helper.Helper.BLINSRTERR = null;
                        break;
                    // INTERR and SRVERR show the exception's own message and pause, without
                    // touching any rows.
                    case "INTERR":
                        WAIT = true;
                        EXP = e.Message;
                        break;
                    case "SRVERR":
                        WAIT = true;
                        EXP = e.Message;
                        break;
                    // FISHERR sets DontSend on the current fish and writes each description to its
                    // Err column. Each update overwrites the last, so only the final item's text
                    // remains.
                    case "FISHERR":
                        SQL_RUN("UPDATE tbl_Fish SET DontSend =  1 WHERE ID = " + Helper.Helper.INSFISH.ID.ToString());
                        foreach (ValidaitonFaultItem Err in Helper.Helper.BLINSRTERR)
                        {
                            SQL_RUN("UPDATE tbl_Fish SET Err = ? WHERE ID = " + Helper.Helper.INSFISH.ID.ToString(), Err.ErrorDescription);
                        }
                        Helper.Helper.BLINSRTERR = null;
                        EXP = "خطا در اطلاعات فیش";
                        break;
                    // FISHACCF, FISHSIF and FISHFAULT only set DontSend and differ just in the
                    // message shown.
                    case "FISHACCF":
                        SQL_RUN("UPDATE tbl_Fish SET DontSend =  1 WHERE ID = " + Helper.Helper.INSFISH.ID.ToString());
                        Helper.Helper.BLINSRTERR = null;
                        EXP = "محدودیت دسترسی از سوی سازمان";
                        break;
                    case "FISHSIF":
                        SQL_RUN("UPDATE tbl_Fish SET DontSend =  1 WHERE ID = " + Helper.Helper.INSFISH.ID.ToString());
                        Helper.Helper.BLINSRTERR = null;
                        EXP = "خطا در اطلاعات فیش";
                        break;
                    case "FISHFAULT":
                        SQL_RUN("UPDATE tbl_Fish SET DontSend =  1 WHERE ID = " + Helper.Helper.INSFISH.ID.ToString());
                        Helper.Helper.BLINSRTERR = null;
                        EXP = "خطا در اطلاعات فیش";
                        break;
                    // DELFISHERR sets DontSend and then deletes the fish row. EXP stays empty, so
                    // nothing is shown or logged.
                    case "DELFISHERR":
                        SQL_RUN("UPDATE tbl_Fish SET DontSend =  1 WHERE ID = " + Helper.Helper.INSFISH.ID.ToString());
                        SQL_RUN("DELETE tbl_Fish WHERE ID = " + Helper.Helper.INSFISH.ID.ToString());
                        Helper.Helper.BLINSRTERR = null;
                        break;
                    // CNCLERR resets the bill through ClearEditStat, which first deletes its error
                    // rows, and then stores each validation item as a new row.
                    case "CNCLERR":
                        ClearEditStat();
                        foreach (ValidaitonFaultItem Err in Helper.Helper.BLINSRTERR)
                        {
                            SQL_RUN("INSERT tbl_Error  (BLID, DES) VALUES (" + Helper.Helper.BILPARAMETER.ID.ToString() + ",?)", Err.ErrorCode + " :  " + Err.ErrorDescription);

                        }
                        Helper.Helper.BLINSRTERR = null;
                        EXP = "خطا در اطلاعات بارنامه ";
                        break;
                    // DAMERR marks the bill -8, stores each item, and builds a message naming the
                    // bill's number and serial.
                    case "DAMERR":
                        SQL_RUN("UPDATE orderVehicles SET TCFlag =  -8 , Rahgiry = -8 WHERE ID = " + Helper.Helper.BILPARAMETER.ID.ToString());
                        foreach (ValidaitonFaultItem Err in Helper.Helper.BLINSRTERR)
                        {
                            SQL_RUN("INSERT tbl_Error  (BLID, DES) VALUES (" + Helper.Helper.BILPARAMETER.ID.ToString() + ",?)", Err.ErrorCode + " :  " + Err.ErrorDescription);
                        }
                        Helper.Helper.BLINSRTERR = null;
                        EXP = "اطلاعات بارنامه شماره" + Helper.Helper.BILPARAMETER.Number + " با سریال " + Helper.Helper.BILPARAMETER.Serial + " باطل نگردید ";
                        break;
                    // Any other tag is handled as a service error for the current bill: one row
                    // holding the message, flags set to -1, and no pause.
                    default:
                        SQL_RUN("INSERT tbl_Error  (BLID, DES) VALUES (" + Helper.Helper.BILPARAMETER.ID.ToString() + ",?)", e.Message);
                        SQL_RUN("UPDATE orderVehicles SET TCFlag =  -1  , Rahgiry = -1 WHERE ID = " + Helper.Helper.BILPARAMETER.ID.ToString());
                        Helper.Helper.BLINSRTERR = null;
                        WAIT = false;
                        EXP = "خطا در سرویس";
                        break;

                }
            }
            else
            {
                EXP = e.Message;
                WAIT = true;
            }
            // A message is reported only when EXP is non-empty and an inner tag exists. The log
            // line is the tag, a space, then the message.
            if (EXP != "" && e.InnerException != null) 
            {
                RALTEVIO.NORTEZO.BLL.BLL.MessageShow(EXP);
                RALTEVIO.NORTEZO.BLL.BLL.WriteLOG(e.InnerException.Message + " " + e.Message);
            }
            // The sleep blocks the calling thread. When called from Replicate, that is the polling
            // loop itself.
            if (WAIT)  System.Threading.Thread.Sleep(10000);
            
        }
        /// <summary>
        /// A reduced handler that only logs the tag and message through WriteCyvelinLOG. Unlike
        /// CatchError it changes no rows, shows nothing and never sleeps; EXP only decides whether
        /// the log line is written.
        /// </summary>
        private static void CyvelinCatchError(Exception e)
        {
            string EXP = "";
            if (e.InnerException != null)
            {
                switch (e.InnerException.Message)
                {
                    case "NOLNC":
                        EXP = e.Message;
                        break;
                    case "SABACONN":
                        EXP = "عدم ارتباط با سیستم صدور بارنامه";
                        break;
                    case "SABAREAD":
                        EXP = "اشکال در دریافت اطلاعات بار نامه";
                        break;
                    case "INTERR":
                        EXP = e.Message;
                        break;
                    case "SRVERR":
                        EXP = e.Message;
                        break;
                    default:
                        EXP = e.Message;
                        break;
                }
            }
            else
            {
                EXP = e.Message;
            }
            if (EXP != "" && e.InnerException != null)
            {

                RALTEVIO.NORTEZO.BLL.BLL.WriteCyvelinLOG(e.InnerException.Message + " " + e.Message);
            }
        }

        /// <summary>
        /// Resets the current bill's row. It deletes the bill's tbl_Error rows and sets isSent,
        /// Rahgiry and isEditing to '0'. TCFlag is also set to '0' unless the in-memory
        /// BILPARAMETER.TCFlag is "2". SQL_RUN reports its own OleDb errors, so a failed statement
        /// does not stop the ones after it.
        /// </summary>
        public static void ClearEditStat()
        {
            SQL_RUN("DELETE tbl_Error WHERE BLID = " + Helper.Helper.BILPARAMETER.ID.ToString());
            SQL_RUN("UPDATE orderVehicles SET isSent = '0' WHERE ID = " + Helper.Helper.BILPARAMETER.ID.ToString());
            if (Helper.Helper.BILPARAMETER.TCFlag != "2")
            {
                SQL_RUN("UPDATE orderVehicles SET TCFlag = '0' WHERE ID = " + Helper.Helper.BILPARAMETER.ID.ToString());
            }
            SQL_RUN("UPDATE orderVehicles SET Rahgiry = '0' WHERE ID = " + Helper.Helper.BILPARAMETER.ID.ToString());
            SQL_RUN("UPDATE orderVehicles SET isEditing = '0' WHERE ID = " + Helper.Helper.BILPARAMETER.ID.ToString());
        }
        /// <summary>
        /// Runs one non-query statement on its own connection. OleDb errors are shown and logged
        /// but not rethrown, so the caller gets no signal of the failure. A connection failure from
        /// Init_Conn is a plain Exception and does propagate.
        /// </summary>
        public static void SQL_RUN(string SQL)
        {
            try
            {
                // The using blocks dispose the connection and the command even when
                // ExecuteNonQuery throws.
                using (OleDbConnection LayerConnection = Init_Conn())
                using (OleDbCommand LayerCommand = LayerConnection.CreateCommand())
                {
                    LayerCommand.CommandType = System.Data.CommandType.Text;
                    LayerCommand.CommandText = SQL;
                    LayerCommand.ExecuteNonQuery();
                    LayerCommand.Connection.Close();
                    LayerCommand.Connection.Dispose();
                    LayerCommand.Dispose();
                }

            }
            catch (OleDbException OleExcept)
            {
                RALTEVIO.NORTEZO.BLL.BLL.MessageShow("خطا در اجرای دستورات " + OleExcept.Message);
                RALTEVIO.NORTEZO.BLL.BLL.WriteLOG("خطا در اجرای دستورات " + OleExcept.Message);
            }
        }
        /// <summary>
        /// The parameterised variant. Each value binds in order to a positional "?" mark, because
        /// OLE DB text commands match parameters by position, not by name. A null value is sent as
        /// an empty string, so a null PostalCode passed from Insert_Valid_Person is stored as "".
        /// </summary>
        internal static void SQL_RUN(string SQL, params object[] Values)
        {
            try
            {
                using (OleDbConnection LayerConnection = Init_Conn())
                using (OleDbCommand LayerCommand = LayerConnection.CreateCommand())
                {
                    LayerCommand.CommandType = System.Data.CommandType.Text;
                    LayerCommand.CommandText = SQL;
                    // Values is null only if a caller passes null explicitly instead of an
                    // argument list. The statement then runs with no parameters.
                    if (Values != null)
                    {
                        foreach (object Value in Values)
                        {
                            LayerCommand.Parameters.AddWithValue("?", Value ?? "");
                        }
                    }
                    LayerCommand.ExecuteNonQuery();
                    LayerCommand.Connection.Close();
                    LayerCommand.Connection.Dispose();
                    LayerCommand.Dispose();
                }

            }
            catch (OleDbException OleExcept)
            {
                RALTEVIO.NORTEZO.BLL.BLL.MessageShow("خطا در اجرای دستورات " + OleExcept.Message);
                RALTEVIO.NORTEZO.BLL.BLL.WriteLOG("خطا در اجرای دستورات " + OleExcept.Message);
            }
        }
        /// <summary>
        /// Calls the STP_InsertDRV stored procedure with the driver's fields. When Permit is false
        /// it calls APPEXIT instead. OleDb errors close the connection and show the message; other
        /// exceptions propagate to the caller.
        /// </summary>
        public static void InsertDrv(DriverInfo DRV)
        {
            OleDbParameter PARAM = new OleDbParameter();
            OleDbCommand LayerCommand = null;
            if (Helper.Helper.Permit)
            {
                try
                {

                    LayerCommand = Init_Conn().CreateCommand();
                    LayerCommand.CommandText = "STP_InsertDRV";
                    LayerCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    LayerCommand.Parameters.Clear();
                    // OLE DB binds stored-procedure parameters by position, so the order of these
                    // Add calls must follow the procedure's parameter list.
                    LayerCommand.Parameters.Add(new OleDbParameter("@livingCity", DRV.BirthCityCode));
                    LayerCommand.Parameters.Add(new OleDbParameter("@NO_KART", DRV.CardNumber));
                    // The card validation date is converted with Convert_Pr_Gr before it is sent.
                    LayerCommand.Parameters.Add(new OleDbParameter("@XDate", RALTEVIO.NORTEZO.WEB.EBLTRNService.Convert_Pr_Gr(DRV.CardValidationDate)));
                    LayerCommand.Parameters.Add(new OleDbParameter("@placeExportDLicence", DRV.CertifcateIssueCityCode));
                    LayerCommand.Parameters.Add(new OleDbParameter("@IDDrivingLicence", DRV.CertifcateNumber));
                    LayerCommand.Parameters.Add(new OleDbParameter("@Lname", DRV.Family));
                    LayerCommand.Parameters.Add(new OleDbParameter("@dadName", DRV.FatherName));
                    LayerCommand.Parameters.Add(new OleDbParameter("@IDNumber", DRV.IdentifierNumber));
                    // Null text fields are replaced by "" on the DriverInfo object itself, so the
                    // caller sees the change.
                    if (DRV.InsuranceId == null) DRV.InsuranceId = "";
                    LayerCommand.Parameters.Add(new OleDbParameter("@IDInsurance", DRV.InsuranceId));
                    if (DRV.InsuranceBranch == null) DRV.InsuranceBranch = "";
                    LayerCommand.Parameters.Add(new OleDbParameter("@INSURANCE_BRANCH", DRV.InsuranceBranch));
                    PARAM.ParameterName = "@mistakes";
                    PARAM.DbType = System.Data.DbType.Int32;
                    PARAM.OleDbType = System.Data.OleDb.OleDbType.Integer;
                    // @mistakes is the inverse of IsActive: an active driver sends 0 and an
                    // inactive one sends 1.
                    if (DRV.IsActive) PARAM.Value = 0; else { PARAM.Value = 1; }
                    LayerCommand.Parameters.Add(PARAM);
                    LayerCommand.Parameters.Add(new OleDbParameter("@Fname", DRV.Name));
                    if (DRV.NationalId == null) DRV.NationalId = "";
                    LayerCommand.Parameters.Add(new OleDbParameter("@nationCode", DRV.NationalId));
                    LayerCommand.ExecuteNonQuery();
                    LayerCommand.Connection.Close();
                    LayerCommand.Connection.Dispose();
                    LayerCommand.Dispose();
                }
                catch (OleDbException OleExcept)
                {
                    LayerCommand.Connection.Close();
                    RALTEVIO.NORTEZO.BLL.BLL.MessageShow(OleExcept.Message);
                }
            }
            else RALTEVIO.NORTEZO.BLL.BLL.APPEXIT();
        }
        /// <summary>
        /// Calls STP_InsertVHL with the vehicle's fields, using the same Permit check, error
        /// handling and positional parameter order as InsertDrv.
        /// </summary>
        public static void InsertVhl(FreighterInfo VHL)
        {
            OleDbParameter PARAM = new OleDbParameter();
            OleDbCommand LayerCommand = null;
            if (Helper.Helper.Permit)
            {
                try
                {
                    LayerCommand = Init_Conn().CreateCommand();
                    LayerCommand.CommandText = "STP_InsertVHL";
                    LayerCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    LayerCommand.Parameters.Clear();
                    LayerCommand.Parameters.Add(new OleDbParameter("@NO_KART", VHL.CardNumber));
                    PARAM.ParameterName = "@mistakes";
                    PARAM.DbType = System.Data.DbType.Int32;
                    PARAM.OleDbType = System.Data.OleDb.OleDbType.Integer;
                    if (VHL.IsActive) PARAM.Value = 0; else { PARAM.Value = 1; }
                    LayerCommand.Parameters.Add(PARAM);
                    LayerCommand.Parameters.Add(new OleDbParameter("@makeYear", VHL.MadeYear));
                    // A plaque city code of 0 is replaced by the constant 99960000, so the
                    // parameter is never sent as 0.
                    if (VHL.PlaqueCityCode != 0)
                        LayerCommand.Parameters.Add(new OleDbParameter("@NVLocation", VHL.PlaqueCityCode));
                    else
                        LayerCommand.Parameters.Add(new OleDbParameter("@NVLocation", 99960000));
                    // The plaque number goes through GetCorrectPlaque. A null serial is sent as ""
                    // and a null VIN as "0", and both replacements are written back onto the
                    // passed object.
                    LayerCommand.Parameters.Add(new OleDbParameter("@vehicleNO", RALTEVIO.NORTEZO.BLL.BLL.GetCorrectPlaque(VHL.PlaqueNumber)));
                    if (VHL.PlaqueSerialNumber == null) VHL.PlaqueSerialNumber = "";
                    LayerCommand.Parameters.Add(new OleDbParameter("@vehicleNo2", VHL.PlaqueSerialNumber));
                    LayerCommand.Parameters.Add(new OleDbParameter("@PLAQUE_TYPE", VHL.PlaqueType));
                    if (VHL.VINCode == null) VHL.VINCode = "0";
                    LayerCommand.Parameters.Add(new OleDbParameter("@AUTOMOTIVE_ID", VHL.VINCode));
                    LayerCommand.ExecuteNonQuery();
                    LayerCommand.Connection.Close();
                    LayerCommand.Connection.Dispose();
                    LayerCommand.Dispose();

                }
                catch (OleDbException OleExcept)
                {
                    LayerCommand.Connection.Close();
                    RALTEVIO.NORTEZO.BLL.BLL.MessageShow(OleExcept.Message);
                }
            }
            else RALTEVIO.NORTEZO.BLL.BLL.APPEXIT();
        }
        /// <summary>
        /// Sends at most one deleted fish in DEL mode and then one inserted fish in INS mode. The
        /// created TRNFISHONLINE objects are not stored. If the first send throws, the inserted
        /// fish is not read in this pass.
        /// </summary>
        private static void ReplicateFish()
        {
            if (ReadDeletedFish())
            {
                new RALTEVIO.NORTEZO.WEB.FISH.TRNFISHONLINE(Helper.Helper.INSFISH, Helper.Helper.LICENSEPARAMS.USERNAME, Helper.Helper.LICENSEPARAMS.PASSWORD, Helper.Helper.ENTITYSTAT.DEL);
                
            }
            if (ReadInsertedFish())
            {
                
                new RALTEVIO.NORTEZO.WEB.FISH.TRNFISHONLINE(Helper.Helper.INSFISH, Helper.Helper.LICENSEPARAMS.USERNAME, Helper.Helper.LICENSEPARAMS.PASSWORD, Helper.Helper.ENTITYSTAT.INS);
            }
        }
        /// <summary>
        /// Sends the current bill in INS mode, then stores the returned tracking code with TCFlag
        /// '1', deletes its error rows and sets isSent to '1'. These updates run only if
        /// INSBILONLINE returns without throwing; otherwise Replicate hands the exception to
        /// CatchError.
        /// </summary>
        private static void ReplicateBL()
        {
           
            if (ReadBL())
            {
                RALTEVIO.NORTEZO.WEB.BIL.TRNBILONLINE.INSBILONLINE(Helper.Helper.BILPARAMETER, Helper.Helper.LICENSEPARAMS.USERNAME, Helper.Helper.LICENSEPARAMS.PASSWORD, "", Helper.Helper.ENTITYSTAT.INS);
                SQL_RUN("UPDATE orderVehicles SET Rahgiry = ? , TCFlag = '1' WHERE ID = " + Helper.Helper.BILPARAMETER.ID.ToString(), RALTEVIO.NORTEZO.WEB.BIL.TRNBILONLINE.TRCODE);
                SQL_RUN("DELETE tbl_Error WHERE BLID = " + Helper.Helper.BILPARAMETER.ID.ToString());
                SQL_RUN("UPDATE orderVehicles SET isSent = '1' WHERE ID = " + Helper.Helper.BILPARAMETER.ID.ToString());

            }
        }
        /// <summary>
        /// Sends one export in INS mode and then one cancellation in CAN mode, with credentials
        /// read from AppSettings, and stores each returned TRCODE in FGTCRahgiry. The second read
        /// replaces SBABIL and BLID, so the second update targets the cancelled bill.
        /// </summary>
        private static void ReplicateCyvelinBL()
        {
           
            if (ReadCyvelinBL(false))
            {
                RALTEVIO.CYVELIN.WEB.BIL.SABABILONLINE.INSBILONLINE(Helper.Helper.SBABIL, System.Configuration.ConfigurationManager.AppSettings["DORLATIAUserName"], System.Configuration.ConfigurationManager.AppSettings["DORLATIAPassword"], Helper.Helper.ENTITYSTAT.INS);
                SQL_RUN("UPDATE orderVehicles SET FGTCRahgiry = ? WHERE ID = " + Helper.Helper.BLID.ToString(), RALTEVIO.CYVELIN.WEB.BIL.SABABILONLINE.TRCODE);
            }
            if (ReadCyvelinBL(true))
            {
                RALTEVIO.CYVELIN.WEB.BIL.SABABILONLINE.INSBILONLINE(Helper.Helper.SBABIL, System.Configuration.ConfigurationManager.AppSettings["DORLATIAUserName"], System.Configuration.ConfigurationManager.AppSettings["DORLATIAPassword"], Helper.Helper.ENTITYSTAT.CAN);
                SQL_RUN("UPDATE orderVehicles SET FGTCRahgiry = ? WHERE ID = " + Helper.Helper.BLID.ToString(), RALTEVIO.CYVELIN.WEB.BIL.SABABILONLINE.TRCODE);
            }
        }
        /// <summary>
        /// Chooses one branch by tracking-code length and PrintStat; the four conditions cover
        /// every case exactly once. A code longer than 3 characters, such as a real tracking code,
        /// takes the first two branches, while "-1" or "0" takes the last two.
        /// </summary>
        private static void ReplicateCancel()
        {
            if (ReadCancledBL())
            {
                if (Helper.Helper.BILPARAMETER.Rahgiry.Length > 3 && Helper.Helper.BILPARAMETER.PrintStat)
                {
                    // ClearEditStat runs between the DEL and CAN calls. The -5 update after the
                    // CAN call then overwrites the TCFlag and Rahgiry values that ClearEditStat
                    // reset to '0'.
                    RALTEVIO.NORTEZO.WEB.BIL.TRNBILONLINE.INSBILONLINE(Helper.Helper.BILPARAMETER, Helper.Helper.LICENSEPARAMS.USERNAME, Helper.Helper.LICENSEPARAMS.PASSWORD, "", Helper.Helper.ENTITYSTAT.DEL);
                    ClearEditStat();
                    RALTEVIO.NORTEZO.WEB.BIL.TRNBILONLINE.INSBILONLINE(Helper.Helper.BILPARAMETER, Helper.Helper.LICENSEPARAMS.USERNAME, Helper.Helper.LICENSEPARAMS.PASSWORD, "", Helper.Helper.ENTITYSTAT.CAN);
                    SQL_RUN("INSERT tbl_Error  (BLID, DES) VALUES (" + Helper.Helper.BILPARAMETER.ID.ToString() + ",'" + "بارنامه باطل گردیده" + "')");
                    SQL_RUN("UPDATE orderVehicles SET TCFlag = -5  , Rahgiry = -5 WHERE ID = " + Helper.Helper.BILPARAMETER.ID.ToString());
                }
                if (Helper.Helper.BILPARAMETER.Rahgiry.Length > 3 && !Helper.Helper.BILPARAMETER.PrintStat)
                {
                    RALTEVIO.NORTEZO.WEB.BIL.TRNBILONLINE.INSBILONLINE(Helper.Helper.BILPARAMETER, Helper.Helper.LICENSEPARAMS.USERNAME, Helper.Helper.LICENSEPARAMS.PASSWORD, "", Helper.Helper.ENTITYSTAT.DEL);
                    ClearEditStat();
                }
                // A code of 3 characters or fewer skips the DEL call, since the bill is cancelled
                // directly with CAN.
                if (Helper.Helper.BILPARAMETER.Rahgiry.Length <= 3 && Helper.Helper.BILPARAMETER.PrintStat)
                {
                    RALTEVIO.NORTEZO.WEB.BIL.TRNBILONLINE.INSBILONLINE(Helper.Helper.BILPARAMETER, Helper.Helper.LICENSEPARAMS.USERNAME, Helper.Helper.LICENSEPARAMS.PASSWORD, "", Helper.Helper.ENTITYSTAT.CAN);
                    ClearEditStat();
                    SQL_RUN("INSERT tbl_Error  (BLID, DES) VALUES (" + Helper.Helper.BILPARAMETER.ID.ToString() + ",'" + "بارنامه باطل گردیده" + "')");
                    SQL_RUN("UPDATE orderVehicles SET TCFlag = -5 , Rahgiry = -5 WHERE ID = " + Helper.Helper.BILPARAMETER.ID.ToString());
                }
                // With no usable code and no print, no service call is made. The bill is only
                // reset, noted and marked -3.
                if (Helper.Helper.BILPARAMETER.Rahgiry.Length <= 3 && !Helper.Helper.BILPARAMETER.PrintStat)
                {
                    ClearEditStat();
                    SQL_RUN("INSERT tbl_Error  (BLID, DES) VALUES (" + Helper.Helper.BILPARAMETER.ID.ToString() + ",'" + "بارنامه مذکور به علت عدم چاپ در سیستم سازمان ثبت نگردید و قابل استفاده مجدد می باشد" + "')");
                    SQL_RUN("UPDATE orderVehicles SET TCFlag = -3 , Rahgiry = -3 WHERE ID = " + Helper.Helper.BILPARAMETER.ID.ToString());
                }
            }
        }

        /// <summary>
        /// A static settable value backed by sLEEP, which starts at 0.
        /// </summary>
        public static int SLEEP { get => sLEEP; set => sLEEP = value; }
        private static int sLEEP = 0;

    }
}
