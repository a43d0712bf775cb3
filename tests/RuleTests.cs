/*
 * Checks rules that need no database: licence matching, Persian date conversion, string and plaque
 * reshaping, error wrapping and SimpleHash. Helper.Permit is static and most conversions return
 * empty values without it, so any test that sets it relies on Dispose to clear it again.
 */
using System;
using System.Net;
using Layers.NORTEZOService;
using NORTEZO_Replication;
using RALTEVIO.NORTEZO.BLL;
using RALTEVIO.NORTEZO.DAL;
using RALTEVIO.NORTEZO.WEB;
using RALTEVIO.NORTEZO.WEB.BIL;
using RALTEVIO.NORTEZO.WEB.DRV;
using RALTEVIO.NORTEZO.WEB.FISH;
using RALTEVIO.NORTEZO.WEB.VHL;
using Xunit;

public class RuleTests : IDisposable
{
    const string One = "پايه يك";
    const string Two99 = "پايه دو تبصره 99";
    const string Two = "پايه دو";
    /// <summary>
    /// GetMatchDrvVHL returns this text word for word, '#' included, on a mismatch, and '' on a
    /// match.
    /// </summary>
    const string NotAllowed = "راننده # مجاز به رانندگی با ناوگان انتخابی نمی باشد";

    public void Dispose()
    {
        Helper.Helper.Permit = false;
    }

    [Fact]
    public void DriverLicenceMustMatchTheVehicle()
    {
        // The cases form a table: One drives anything; Two99 drives Two99 or Two but not One; Two
        // drives only Two; an unlisted licence is never refused.
        Assert.Equal("", Helper.Helper.GetMatchDrvVHL(One, "anything"));
        Assert.Equal("", Helper.Helper.GetMatchDrvVHL(Two99, Two99));
        Assert.Equal("", Helper.Helper.GetMatchDrvVHL(Two99, Two));
        Assert.Equal(NotAllowed, Helper.Helper.GetMatchDrvVHL(Two99, One));
        Assert.Equal("", Helper.Helper.GetMatchDrvVHL(Two, Two));
        Assert.Equal(NotAllowed, Helper.Helper.GetMatchDrvVHL(Two, Two99));
        Assert.Equal("", Helper.Helper.GetMatchDrvVHL("unlisted", One));
    }

    [Fact]
    public void PersianDatesConvertBothWaysOnlyWithPermit()
    {
        // 2025-03-19 is 29 Esfand 1403, as the half of this test run with Permit asserts.
        DateTime lastOfEsfand = new DateTime(2025, 3, 19);
        PersianDate empty = Helper.Helper.Convert_GR_NORTEZO(lastOfEsfand);
        // Without Permit, conversion yields Year 0 and Day 0, the reverse conversion gives today,
        // and Convert_Gr_Sh gives ''.
        Assert.Equal(0, empty.Year);
        Assert.Equal(0, empty.Day);
        Assert.Equal(DateTime.Today, Helper.Helper.Convert_SH_NORTEZO(new PersianDate { Year = 1403, Month = PersianMonth.Esfand, Day = 29 }));
        Assert.Equal("", BLL.Convert_Gr_Sh(lastOfEsfand));

        Helper.Helper.Permit = true;
        PersianDate shamsi = Helper.Helper.Convert_GR_NORTEZO(lastOfEsfand);
        Assert.Equal(1403, shamsi.Year);
        Assert.Equal(PersianMonth.Esfand, shamsi.Month);
        Assert.Equal(29, shamsi.Day);
        Assert.Equal(lastOfEsfand, Helper.Helper.Convert_SH_NORTEZO(shamsi));
        Assert.Equal(DateTime.Today, Helper.Helper.Convert_SH_NORTEZO(null));
        // A null date and a day past the month's end both fall back to today instead of throwing.
        Assert.Equal(DateTime.Today, Helper.Helper.Convert_SH_NORTEZO(new PersianDate { Year = 1403, Month = PersianMonth.Esfand, Day = 31 }));
        // Month and day are padded to two digits, as is each part of the time below.
        Assert.Equal("1403/12/29", BLL.Convert_Gr_Sh(lastOfEsfand));
        Assert.Equal("09:05:07", BLL.Get_Time(new DateTime(2025, 3, 19, 9, 5, 7)));
    }

    [Fact]
    public void ServiceDatesConvertFromTextAndToGregorian()
    {
        // The time after the space is ignored, and month 07 maps to Mehr.
        PersianDate mehr = EBLTRNService.Convert_Nortezo_Sh("1403/07/15 10:20:00");
        Assert.Equal(1403, mehr.Year);
        Assert.Equal(PersianMonth.Mehr, mehr.Month);
        Assert.Equal(15, mehr.Day);
        Assert.Equal(new DateTime(2024, 10, 6), EBLTRNService.Convert_Pr_Gr(mehr));
        Assert.Equal(DateTime.Today, EBLTRNService.Convert_Pr_Gr(null));

        System.Globalization.PersianCalendar calendar = new System.Globalization.PersianCalendar();
        // Text without slashes gives today's Persian date, not the year 1403, while month 13
        // throws.
        PersianDate today = EBLTRNService.Convert_Nortezo_Sh("1403");
        Assert.Equal(calendar.GetYear(DateTime.Now), today.Year);
        Assert.Equal(calendar.GetDayOfMonth(DateTime.Now), today.Day);
        Assert.Throws<IndexOutOfRangeException>(() => EBLTRNService.Convert_Nortezo_Sh("1403/13/01"));
    }

    [Fact]
    public void CardNumbersArePaddedOrCutAndSerialsSwapped()
    {
        // LimitLength left-pads with zeros up to the length and otherwise keeps the first
        // characters; the copy in the other namespace behaves the same way.
        Assert.Equal("0000123", "123".LimitLength(7));
        Assert.Equal("1234567", "12345678".LimitLength(7));
        Assert.Equal("1234567", "123456789012345".LimitLength(7));
        Assert.Equal("1234567", RALTEVIO.CYVELIN.WEB.BIL.StringExtensions.LimitLength("12345678", 7));
        // Reverse swaps the parts on either side of '/', and throws when there is no '/'.
        Assert.Equal("ab/12", StringExtensions.Reverse("12/ab"));
        Assert.Throws<IndexOutOfRangeException>(() => StringExtensions.Reverse("12ab"));
    }

    [Fact]
    public void PlaqueNumberIsReorderedOnlyWhenItsSecondPartIsLong()
    {
        // Only the first plaque changes. The third has the same part lengths with another letter
        // and stays as it is, so the letter counts too; null passes through unchanged.
        Assert.Equal("345ع12", BLL.GetCorrectPlaque("12ع345"));
        Assert.Equal("123ع45", BLL.GetCorrectPlaque("123ع45"));
        Assert.Equal("12ب345", BLL.GetCorrectPlaque("12ب345"));
        Assert.Null(BLL.GetCorrectPlaque(null));
    }

    [Fact]
    public void AFailureWithoutTagReachesTheCallerWithItsOwnMessage()
    {
        // Off Windows there is no wininet.dll, so the connection check itself fails, untagged.
        string message = Assert.Throws<DllNotFoundException>(() => EBLTRNService.IsConnectedToInternet()).Message;
        // Each entry point turns that untagged failure into a WebException with the same message.
        Assert.Equal(message, Assert.Throws<WebException>(() => TRNBILONLINE.INSBILONLINE(new Helper.Helper.BILPARAMS(), "user", "password", "", Helper.Helper.ENTITYSTAT.DEL)).Message);
        Assert.Equal(message, Assert.Throws<WebException>(() => new TRNDRVONLINEClass("1234567", "user", "password")).Message);
        Assert.Equal(message, Assert.Throws<WebException>(() => new TRNVHLONLINEClass("7654321", "user", "password")).Message);
        Assert.Equal(message, Assert.Throws<WebException>(() => new TRNFISHONLINE(new Helper.Helper.FISH(), "user", "password", Helper.Helper.ENTITYSTAT.DEL)).Message);
    }

    [Fact]
    public void SimpleHashRoundTripsOnlyWithItsPassphrase()
    {
        string secret = SimpleHash.EncryptString("message", "passphrase");
        Assert.Equal("message", SimpleHash.DecryptString(secret, "passphrase"));
        // A wrong passphrase gives '' rather than an exception.
        Assert.Equal("", SimpleHash.DecryptString(secret, "another"));
    }
}
