/*
 * Checks that constructing Service1 with Helper.Helper.Permit set to false leaves an entry in the
 * NORTEZOServiceLog event log that starts with a fixed message.
 */
using System.Diagnostics;
using System.Linq;
using NORTEZO_Replication;
using RALTEVIO.NORTEZO.BLL;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
    [Fact]
    public void WithoutLicenceTheServiceLogsThatThereIsNone()
    {
        BLL.CreateLog("NORTEZOServiceLog", "NORTEZOServiceSourse");
        // Set before new Service1(), because the entry is checked right after construction.
        Helper.Helper.Permit = false;

        using (new Service1())
        using (EventLog log = new EventLog("NORTEZOServiceLog"))
        {
            // Scans every entry in the log, so a matching entry left by an earlier run also
            // passes.
            Assert.Contains(log.Entries.Cast<EventLogEntry>(),
                e => e.Message.StartsWith("مجوز استفاده از برنامه بارنامه برخط وجود ندارد "));
        }
    }
}
