/*
 * Static helpers that validate a licence and format Persian-calendar values, all sharing state on
 * Helper.Helper. ReadLicense decrypts records from a binary file in the system directory, fills
 * LICENSEPARAMS, sets OnLinePermit and DayCounter, and then checks that the major and minor
 * version of an installed executable match this assembly. SET_LICENSE sets Permit, which
 * Convert_Gr_Sh reads, so it must run first or dates come back empty. Messages go to the Windows
 * event log and to a Show_FRMS queue, and logging failures are swallowed.
 */
using System;
using RALTEVIO.NORTEZO.DAL;
using System.Threading;
using Helper;
using NORTEZO_Replication;
using System.IO;
using System.Diagnostics;

namespace RALTEVIO.NORTEZO.BLL
{
    public class BLL
    {
        #region " PUBLIC METHODS "
        #region " CheckOnlineLic "
        /// <summary>
        /// Created unsignaled, so any WaitOne on it blocks until Set is called.
        /// </summary>
        private ManualResetEvent suspendChangedEvent = new ManualResetEvent(false);
        #endregion
        #region " ReadLicense "
        public static void ReadLicense()
        {
            string Val = "";
            string _licId = "";
            // The file is opened before the try block, so a missing licence file throws directly
            // and skips the catch and finally below.
            System.IO.Stream licenseF = System.IO.File.Open(Environment.SystemDirectory + @"\" + "License.bin", System.IO.FileMode.Open);
            System.IO.BinaryReader licenseBR = new System.IO.BinaryReader(licenseF);
            try
            {
                Helper.Helper._COMPANYCODE = RALTEVIO.NORTEZO.DAL.DAL.GET_CompanyCode();
                WriteLOG("کد شرکت :  "+Helper.Helper._COMPANYCODE+" " + DateTime.Now.ToString());
                // CanRead stays true on an open stream, so the loop ends only at the break or when
                // ReadString throws past the last record, which the catch turns into the
                // no-licence exception.
                while (licenseF.CanRead)
                {
                    // Each record is five encrypted strings in a fixed order: company code, user
                    // name, password, active flag and expiry. They must be read in that order.
                    _licId = licenseBR.ReadString();
                    Helper.Helper.LICENSEPARAMS.CMPCODE = SimpleHash.DecryptString(_licId, "LICENSE_KEY_PLACEHOLDER");

                    _licId = licenseBR.ReadString();
                    Helper.Helper.LICENSEPARAMS.USERNAME = SimpleHash.DecryptString(_licId, "LICENSE_KEY_PLACEHOLDER").Trim();
                    _licId = licenseBR.ReadString();
                    Helper.Helper.LICENSEPARAMS.PASSWORD = SimpleHash.DecryptString(_licId, "LICENSE_KEY_PLACEHOLDER").Trim();
                    _licId = licenseBR.ReadString();
                    Helper.Helper.LICENSEPARAMS.ACTIVE = Convert.ToBoolean(SimpleHash.DecryptString(_licId, "LICENSE_KEY_PLACEHOLDER"));
                    _licId = licenseBR.ReadString();
                    Val = SimpleHash.DecryptString(_licId, "LICENSE_KEY_PLACEHOLDER"); 
                    // An empty expiry becomes ten zeros; otherwise only the first ten characters,
                    // the date part, are kept.
                    Val = Val == "" ? "0000000000" : Val.Substring(0, 10);
                    System.Globalization.CultureInfo US = new System.Globalization.CultureInfo("en-GB");
                    if (Val != "0000000000")
                    {
                        // Reorders the slash-separated parts p0/p1/p2 to p2/p0/p1 before parsing
                        // with en-GB culture.
                        Val = Val.Split(new char[] { '/' })[2] + '/' + Val.Split(new char[] { '/' })[0] + '/' + Val.Split(new char[] { '/' })[1];
                        Helper.Helper.LICENSEPARAMS.Valid = Convert.ToDateTime(Val, US);
                    }
                    else
                    {
                        // A missing expiry maps to a fixed past date, so the validity check below
                        // fails.
                        Val = "1999/01/01 00:00:00";
                        Helper.Helper.LICENSEPARAMS.Valid = Convert.ToDateTime(Val);
                    }



                    // A record is accepted only when its decrypted company code equals the code
                    // read from the database. Non-matching records are overwritten by the next
                    // one.
                    if ( Helper.Helper.LICENSEPARAMS.CMPCODE == Helper.Helper._COMPANYCODE )
                    {
                        WriteLOG("کد شرکت ثبت شده " + DateTime.Now.ToString());
                        break;
                    }
                }
                if (Helper.Helper.LICENSEPARAMS.CMPCODE != "" && Helper.Helper.LICENSEPARAMS.ACTIVE == true && Helper.Helper.LICENSEPARAMS.Valid >= DateTime.Now)
                {
                    // Whole days left, truncated. An expiry 10.75 days ahead gives "10".
                    Helper.Helper.DayCounter = Convert.ToString(Math.Truncate(Convert.ToDateTime(Helper.Helper.LICENSEPARAMS.Valid).ToOADate() - DateTime.Now.ToOADate()));
                    Helper.Helper.OnLinePermit = true;
                    WriteLOG("شرکت دارای مجوز می باشد " + DateTime.Now.ToString());
                }
                else
                {
                    Helper.Helper.OnLinePermit = false;
                    ClearUSers();

                    // This throw and the version one below are caught by the catch here, so
                    // callers always see an outer no-licence message with inner message "NOLNC".
                    throw new Exception("شرکت دارای مجوز نمی باشد", new Exception("NOLNC"));
                }




                System.Diagnostics.FileVersionInfo myFileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.IO.Directory.GetDirectoryRoot(Environment.SystemDirectory) + "\\Program Files\\Cyvelin Transport\\Transport.exe");
                string FileVer = myFileVersionInfo.ProductVersion;
                // Joins the major part with the minor part parsed as a number, so parts 2 and 07
                // give "27". This matches the assembly's "2.7" form below.
                FileVer = FileVer.Split('.')[0] + Convert.ToInt16(FileVer.Split('.')[1]).ToString();
                System.Reflection.Assembly assem = System.Reflection.Assembly.GetExecutingAssembly();
                System.Reflection.AssemblyName assemName = new System.Reflection.AssemblyName(assem.FullName);
                string ver = assemName.Version.ToString();
                ver = ver.Split('.')[0] + ver.Split('.')[1];
                if (FileVer != ver)
                {
                    throw new Exception("نسخه برنامه و سرویس آنلاین همخوانی ندارد", new Exception("NOVER"));
                }
            }
            catch (Exception ex)
            {
                ClearUSers();
                // Val is appended, so the message carries the decrypted expiry text of the last
                // record read.
                throw new Exception("شرکت دارای مجوز نمی باشد " + Val + ex.Message, new Exception("NOLNC"));
            }
            finally
            {
                // Runs on success and failure alike, releasing the licence file handle.
                licenseBR.Close();
                licenseF.Close();
                licenseF.Dispose();

                licenseBR = null;
                licenseF = null;
            }
        }
        #endregion
        #region " ClearUSers "
        /// <summary>
        /// Resets the licence fields to empty, inactive and the same past date used for a missing
        /// expiry.
        /// </summary>
        private static void ClearUSers()
        {
            Helper.Helper.LICENSEPARAMS.CMPCODE = "";
            Helper.Helper.LICENSEPARAMS.USERNAME = "";
            Helper.Helper.LICENSEPARAMS.PASSWORD = "";
            Helper.Helper.LICENSEPARAMS.ACTIVE = false;
            Helper.Helper.LICENSEPARAMS.Valid = Convert.ToDateTime("1999/01/01 00:00:00");
        }
        #endregion

        #region " GetCorrectPlaque "
        /// <summary>
        /// When the text after the first 'ع' is longer than two characters, the two sides are
        /// swapped, so "12ع345" becomes "345ع12". Null, empty or shorter cases return the input
        /// unchanged.
        /// </summary>
        public static string GetCorrectPlaque(string Plaque)
        {
            
            string PPlaque = Plaque;   

            if (CHKNull(Plaque).ToString().Trim() != "")
                if (Plaque.Split('ع').Length > 1 && Plaque.Split('ع')[1].Length > 2)
                    PPlaque = Plaque.Split('ع')[1] + "ع" + Plaque.Split('ع')[0];
                else
                    PPlaque = Plaque;
            return PPlaque;
        }
        #endregion

        #region " CHKNull "
        /// <summary>
        /// Null, DBNull and bare object instances all become an empty string, so callers can safely
        /// call ToString on the result.
        /// </summary>
        public static object CHKNull(object Value)
        {
            if (Value == null || Value == DBNull.Value || Value.GetType().ToString() == "System.Object")
                return "";
            else
                return Value;
        }
        #endregion

        #region " SET_LICENSE "
        /// <summary>
        /// Permit becomes true only on an exact CompareTo match with the expected code. A null
        /// argument throws.
        /// </summary>
        public static void SET_LICENSE(string _LICENSE)
        {
            if (_LICENSE.CompareTo("LICENSE_CODE_PLACEHOLDER") != 0)
            {
                Helper.Helper.Permit = false;
            }
            else
            {
                Helper.Helper.Permit = true;
            }
        }
        #endregion
        #region " APPEXIT "
        public static void APPEXIT()
        {            
            MessageShow("مجوز استفاده از برنامه بارنامه برخط وجود ندارد");
         WriteLOG("مجوز استفاده از برنامه بارنامه برخط وجود ندارد " + DateTime.Now.ToString());
        }        
        #endregion
        #region "_Close "
        public static void _Close()
        {
            MessageShow("عملیات ارسال برخط به اتمام رسید");
            WriteLOG("عملیات ارسال برخط به اتمام رسید " + DateTime.Now.ToString());
        }
        #endregion
        #region "_FGTCClose "
        private static void _FGTCClose()
        {
            WriteCyvelinLOG("عملیات ارسال برخط به اتمام رسید " + DateTime.Now.ToString());
        }
        #endregion
        #region " WriteCyvelinLOG "
        /// <summary>
        /// Writes only when the named log already exists. Any exception is discarded, so logging
        /// never interrupts a caller.
        /// </summary>
        public static void WriteCyvelinLOG(string LOG)
        {
            try
            {
                if (EventLog.Exists("DORLATIAServiceLog"))
                {
                    EventLog Sabalog = new EventLog();
                    Sabalog.Source = "DORLATIAServiceSourse";
                    Sabalog.WriteEntry(LOG, System.Diagnostics.EventLogEntryType.Information);
                    Sabalog.Close();
                    Sabalog.Dispose();
                }
            }
            catch
            { }
        }
        #endregion
        #region " WriteLOG "
        /// <summary>
        /// Same pattern as WriteCyvelinLOG, but with a different log and source name.
        /// </summary>
        public static void WriteLOG(string LOG)
        {
            try
            {
                if (EventLog.Exists("NORTEZOServiceLog"))
                {
                    EventLog log = new EventLog();
                    log.Source = "NORTEZOServiceSourse";
                    log.WriteEntry(LOG, System.Diagnostics.EventLogEntryType.Information);
                    log.Close();
                    log.Dispose();  
                }
            }
            catch
            { }
        } 
        #endregion
        #region " Get_Time "
        /// <summary>
        /// Returns zero-padded "HH:mm:ss", for example 9:05:07 gives "09:05:07". If reading the
        /// given value throws, it uses the current time instead.
        /// </summary>
        public static string Get_Time(DateTime GR)
        {
            System.Globalization.PersianCalendar pr = new System.Globalization.PersianCalendar();
            string _shamsiDate = "";
            string _hour = "";
            string _minute = "";
            string _second = "";
            try
            {
                _hour = pr.GetHour(GR).ToString("00");
                _minute = pr.GetMinute(GR).ToString("00");
                _second = pr.GetSecond(GR).ToString("00");
                _shamsiDate = _hour + ":" + _minute + ":" + _second;
            }
            catch
            {
                _hour = pr.GetHour(DateTime.Now).ToString("00");
                _minute = pr.GetMinute(DateTime.Now).ToString("00");
                _second = pr.GetSecond(DateTime.Now).ToString("00");
                _shamsiDate = _hour + ":" + _minute + ":" + _second;
            }
            return _shamsiDate;
        } 
        #endregion
        #region " Convert_Gr_Sh "
        /// <summary>
        /// Returns Persian-calendar "year/MM/DD" with month and day padded to two digits. It
        /// returns an empty string while Permit is false.
        /// </summary>
        public static string Convert_Gr_Sh(DateTime GR)
        {
            System.Globalization.PersianCalendar pr = new System.Globalization.PersianCalendar();
            string _shamsiDate = "";
            string _month = "";
            string _day = "";
            string _year = "";
            if (Helper.Helper.Permit)
            {
                try
                {
                    _month = pr.GetMonth(GR).ToString("00");
                    _day = pr.GetDayOfMonth(GR).ToString("00");
                    _year = pr.GetYear(GR).ToString();
                    _shamsiDate = _year + "/" + _month + "/" + _day;
                }
                catch
                {
                    _month = pr.GetMonth(DateTime.Now).ToString("00");
                    _day = pr.GetDayOfMonth(DateTime.Now).ToString("00");
                    _year = pr.GetYear(DateTime.Now).ToString();
                    _shamsiDate = _year + "/" + _month + "/" + _day;
                }
            }
            return _shamsiDate;
        } 
        #endregion
        #region " CreateLog "
        /// <summary>
        /// Returns true without creating anything when the log exists. It returns false if creating
        /// the source throws, for example on missing rights.
        /// </summary>
        public static bool CreateLog(string strLogName, string strSource)
        {
            bool blnResult;

            try
            {
                // Create the source, if it does not already exist.
                if (!EventLog.Exists(strLogName))
                    EventLog.CreateEventSource(strSource, strLogName);

                blnResult = true;
            }
            catch
            {
                blnResult = false;
            }

            return blnResult;
        } 
        #endregion
        #region " MessageShow "
        public static void MessageShow(string MSG)
        {
            // A new Show_FRMS is created per call, so each message goes into its own queue before
            // START.
            Show_FRMS SF = new Show_FRMS();
            SF.MSG.Enqueue(MSG);
            SF.START();
        } 
        #endregion
        #endregion     
    }
}
