/*
 * Gives each test its own SQLite file in the temp folder, built from transport.sql in the
 * constructor and named in OLEDB_SQLITE_DB. DAL's OleDb calls therefore land in that file, while
 * Execute and Row seed and read it directly. xUnit creates a new instance for each test and calls
 * Dispose afterwards, which clears the variable and deletes the file. Private invokes DAL's
 * non-public static methods by reflection, so ReplicateCancel and CatchError run unchanged.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using Layers.NORTEZOService;
using Mono.Data.Sqlite;
using RALTEVIO.NORTEZO.BLL;
using RALTEVIO.NORTEZO.DAL;
using RALTEVIO.NORTEZO.DAL.SQLCONSTANT;
using Xunit;

// Runs DAL's own code against a fresh stand-in database made from stubs/transport.sql, behind the
// licence check: each test sets Permit and the licence's user itself.
public class DataTests : IDisposable
{
    /// <summary>
    /// These are texts that DAL writes to tbl_Error, compared word for word; any change to DAL's
    /// wording must be made here too.
    /// </summary>
    const string CanBeUsedAgain = "بارنامه مذکور به علت عدم چاپ در سیستم سازمان ثبت نگردید و قابل استفاده مجدد می باشد";
    const string NeverSendAgain = "اطلاعات بارنامه به سرور سازمان ارسال و به علت تاخیر کد رهگیری 0 دریافت کرده است لذا تاکید می گردد این بارنامه دیگر ارسال نشود";

    /// <summary>
    /// A fresh Guid for each instance keeps every test's database apart.
    /// </summary>
    readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

    public DataTests()
    {
        // This connection has no FailIfMissing, so it creates the file. The OleDb layer's
        // connection refuses a missing file, which DatabaseThatCannotBeOpenedIsTaggedSABACONN
        // depends on.
        Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "transport.sql")));
        Environment.SetEnvironmentVariable("OLEDB_SQLITE_DB", file);
        Helper.Helper.Permit = true;
        Helper.Helper.LICENSEPARAMS.USERNAME = "user";
        Helper.Helper.LICENSEPARAMS.PASSWORD = "password";
    }

    public void Dispose()
    {
        Helper.Helper.Permit = false;
        Environment.SetEnvironmentVariable("OLEDB_SQLITE_DB", null);
        File.Delete(file);
    }

    /// <summary>
    /// Each value binds to the next '?' in order, and a new connection per call leaves nothing open
    /// between steps.
    /// </summary>
    void Execute(string sql, params object[] values)
    {
        using (SqliteConnection connection = new SqliteConnection("Data Source=" + file))
        using (SqliteCommand command = connection.CreateCommand())
        {
            connection.Open();
            command.CommandText = sql;
            foreach (object value in values)
                command.Parameters.Add(new SqliteParameter { Value = value });
            command.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Returns the first row and fails the test if there is none. SQLite hands integers back as
    /// long, hence the 0L and 1L in the expected values.
    /// </summary>
    object[] Row(string sql)
    {
        using (SqliteConnection connection = new SqliteConnection("Data Source=" + file))
        using (SqliteCommand command = connection.CreateCommand())
        {
            connection.Open();
            command.CommandText = sql;
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                Assert.True(reader.Read());
                object[] values = new object[reader.FieldCount];
                reader.GetValues(values);
                return values;
            }
        }
    }

    static void Private(string name, params object[] args)
    {
        // GetMethod finds the method by name alone, and Invoke wraps anything it throws in a
        // TargetInvocationException.
        typeof(DAL).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
    }

    [Fact]
    public void CancelledWaybillNeverPrintedWithoutTraceCodeIsOnlyMarkedLocally()
    {
        Execute("INSERT INTO orderVehicles (ID, BLNo, BLSerial, BLDate, TCFlag, Rahgiry, isCanceled, PrintStat, isSent, isEditing) VALUES (7, 1234, '12/ab', ?, '2', '100', 1, 0, 1, 1)", DateTime.Now);
        Execute("INSERT INTO tbl_Error (BLID, DES) VALUES (7, 'old')");

        Private("ReplicateCancel");

        // With isCanceled 1 and PrintStat 0, the waybill ends with TCFlag and Rahgiry both '-3'
        // and isSent and isEditing 0. Its 'old' error is replaced by the single CanBeUsedAgain
        // row.
        Assert.Equal(new object[] { "-3", "-3", 0L, 0L }, Row("SELECT TCFlag, Rahgiry, isSent, isEditing FROM orderVehicles WHERE ID = 7"));
        Assert.Equal(new object[] { 1L, CanBeUsedAgain }, Row("SELECT COUNT(*), MAX(DES) FROM tbl_Error WHERE BLID = 7"));
    }

    [Fact]
    public void DriverAndVehicleAreStoredAsTheProceduresExpect()
    {
        DAL.InsertDrv(new DriverInfo
        {
            BirthCityCode = 11, CardNumber = "1234567", CardValidationDate = new PersianDate { Year = 1403, Month = PersianMonth.Mehr, Day = 15 },
            CertifcateIssueCityCode = 12, CertifcateNumber = "98765", Family = "Family", FatherName = "Father", IdentifierNumber = "55",
            IsActive = true, Name = "Name",
        });
        // STP_InsertDRV is a table that receives one row of the procedure's parameters in
        // DriverInfo's member order. There, 1403 Mehr 15 becomes 2024-10-06, unset strings become
        // '', and IsActive true is stored as 0.
        Assert.Equal(new object[] { 11L, "1234567", new DateTime(2024, 10, 6), 12L, "98765", "Family", "Father", "55", "", "", 0L, "Name", "" },
            Row("SELECT * FROM STP_InsertDRV"));

        DAL.InsertVhl(new FreighterInfo { CardNumber = "7654321", IsActive = false, MadeYear = 1398, PlaqueNumber = "12\u0639345", PlaqueType = 2 });
        // For the vehicle, IsActive false is stored as 1 and the plaque 12ع345 is reordered to
        // 345ع12.
        Assert.Equal(new object[] { "7654321", 1L, 1398L, 99960000L, "345\u063912", "", 2L, "0" }, Row("SELECT * FROM STP_InsertVHL"));
    }

    [Fact]
    public void WithoutPermitNoDriverOrVehicleIsStored()
    {
        Helper.Helper.Permit = false;
        DAL.InsertDrv(new DriverInfo());
        DAL.InsertVhl(new FreighterInfo());
        // Both tables must stay empty, so the sum of their counts is 0.
        Assert.Equal(new object[] { 0L }, Row("SELECT (SELECT COUNT(*) FROM STP_InsertDRV) + (SELECT COUNT(*) FROM STP_InsertVHL)"));
    }

    [Fact]
    public void TruckTypeIsLookedUpByCode()
    {
        Execute("INSERT INTO vehicleTypes VALUES (5, 'Trailer', 25000, 10000, 'T1')");

        Helper.Helper.TruckTypes known = DAL.GetTruckType(5);
        Assert.Equal(new object[] { "Trailer", 25000, 10000, "T1" }, new object[] { known.vehicleTypeName, known.maxWeight, known.minWeight, known.LOADER_LINK_TYPE });

        Helper.Helper.TruckTypes unknown = DAL.GetTruckType(6);
        // An unknown code gives back an empty TruckTypes, with null and 0 fields, rather than an
        // exception.
        Assert.Equal(new object[] { null, 0, 0, null }, new object[] { unknown.vehicleTypeName, unknown.maxWeight, unknown.minWeight, unknown.LOADER_LINK_TYPE });
    }

    [Fact]
    public void DatabaseThatCannotBeOpenedIsTaggedSABACONN()
    {
        Environment.SetEnvironmentVariable("OLEDB_SQLITE_DB", file + ".missing");
        // Assert.Throws requires exactly Exception, not a subclass, and the tag travels as the
        // inner exception's message.
        Exception e = Assert.Throws<Exception>(() => DAL.SQL_RUN("DELETE tbl_Error"));
        Assert.Equal("SABACONN", e.InnerException.Message);
    }

    [Fact]
    public void EachRefusedInitStatementIsLoggedAndTheNextStillRuns()
    {
        BLL.CreateLog("NORTEZOServiceLog", "NORTEZOServiceSourse");
        using (EventLog log = new EventLog("NORTEZOServiceLog"))
        {
            log.Clear();
            SQLCONSTANT.SQLINIT();
            // Clearing the log first makes the count cover only this run. Each statement the
            // database refuses leaves one entry with this leading text, and 34 such entries show
            // the run went on after each refusal.
            Assert.Equal(34, log.Entries.Cast<EventLogEntry>().Count(e => e.Message.StartsWith("خطا در اجرای دستورات ")));
        }
    }

    [Fact]
    public void FailedSendsAreMarkedOnTheWaybill()
    {
        Execute("INSERT INTO orderVehicles (ID, TCFlag, Rahgiry) VALUES (8, '0', '0')");
        Execute("INSERT INTO tbl_Error (BLID, DES) VALUES (8, 'old')");
        Helper.Helper.BILPARAMETER = new Helper.Helper.BILPARAMS { ID = 8 };

        Private("CatchError", new WebException("first#second", new Exception("SABAERR")));
        // SABAERR sets both flags to '-1' and splits the message at '#' into one error row per
        // part, replacing the 'old' row.
        Assert.Equal(new object[] { "-1", "-1", "first,second" }, Row("SELECT TCFlag, Rahgiry, (SELECT group_concat(DES) FROM tbl_Error WHERE BLID = 8) FROM orderVehicles WHERE ID = 8"));

        Helper.Helper.BLINSRTERR = new[] { new ValidaitonFaultItem { ErrorCode = 400530, ErrorDescription = "zero" } };
        Private("CatchError", new WebException("fault", new Exception("BLERR")));
        // BLERR with the fault item coded 400530 sets '-6', writes the item as code and
        // description followed by the NeverSendAgain row, and clears BLINSRTERR.
        Assert.Equal(new object[] { "-6", "-6", "400530 :  zero," + NeverSendAgain }, Row("SELECT TCFlag, Rahgiry, (SELECT group_concat(DES) FROM tbl_Error WHERE BLID = 8) FROM orderVehicles WHERE ID = 8"));
        Assert.Null(Helper.Helper.BLINSRTERR);
    }

    [Fact]
    public void RefusedDepositSlipIsHeldBackAndARefusedDeleteDropsIt()
    {
        Execute("INSERT INTO tbl_Fish (ID, Deleted) VALUES (3, 0), (4, 1)");

        Helper.Helper.INSFISH = new Helper.Helper.FISH { ID = 3 };
        Helper.Helper.BLINSRTERR = new[] { new ValidaitonFaultItem { ErrorDescription = "first" }, new ValidaitonFaultItem { ErrorDescription = "last" } };
        Private("CatchError", new WebException("fault", new Exception("FISHERR")));
        // FISHERR marks slip 3 with DontSend 1 and stores only the last fault item's description.
        Assert.Equal(new object[] { 1L, "last" }, Row("SELECT DontSend, Err FROM tbl_Fish WHERE ID = 3"));

        Helper.Helper.INSFISH = new Helper.Helper.FISH { ID = 4 };
        Private("CatchError", new WebException("fault", new Exception("DELFISHERR")));
        // DELFISHERR removes the already-deleted slip 4 outright.
        Assert.Equal(new object[] { 0L }, Row("SELECT COUNT(*) FROM tbl_Fish WHERE ID = 4"));
    }
}
