/*
 * Maps the service's messages to C# types for DataContractSerializer. A BillOfLading nests
 * PersianDate and PersonInfo values and a GoodInfo array, DriverInfo and FreighterInfo hold lookup
 * results, and Receipt carries a deposit slip. The fault classes arrive as the Detail of a
 * FaultException<T>. Wire names come from the Name arguments and, for members, from the property
 * names exactly as written, so spellings such as ValidaitonFaultItems or secondDriverCardNumber
 * must stay as they are to match the service.
 */
using System;
using System.Runtime.Serialization;

namespace Layers.NORTEZOService
{
    // The data and fault contracts of ITRNService, holding the members that this program sets and reads.

    [DataContract(Name = "PersianMonth", Namespace = "http://schemas.datacontract.org/2004/07/DALVEREX.NORTEZO.Service.Contracts.Data")]
    public enum PersianMonth : int
    {
        /// <summary>
        /// No values are given, so Farvardin is 0 and Esfand is 11, one less than the month number:
        /// '1403/07/15' parses to Mehr, value 6. An EnumMember without a Value puts the name, not
        /// the number, on the wire.
        /// </summary>
        [EnumMember] Farvardin,
        [EnumMember] Ordibehesht,
        [EnumMember] Khordaad,
        [EnumMember] Tir,
        [EnumMember] Mordaad,
        [EnumMember] Shahrivar,
        [EnumMember] Mehr,
        [EnumMember] Abban,
        [EnumMember] Aazar,
        [EnumMember] Day,
        [EnumMember] Bahman,
        [EnumMember] Esfand,
    }

    [DataContract(Name = "PersianDate", Namespace = "http://schemas.datacontract.org/2004/07/DALVEREX.NORTEZO.Service.Contracts.Data")]
    public class PersianDate
    {
        /// <summary>
        /// Nothing here checks ranges. A new PersianDate is Year 0, Farvardin, Day 0, and Day 31 of
        /// Esfand can be built; RuleTests show Helper.Convert_SH_NORTEZO turning that date into
        /// today.
        /// </summary>
        [DataMember] public int Year { get; set; }
        [DataMember] public PersianMonth Month { get; set; }
        [DataMember] public int Day { get; set; }
    }

    [DataContract(Name = "ValidationFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
    public class ValidationFault
    {
        /// <summary>
        /// TRNFISHONLINE copies these items into Helper.BLINSRTERR. DAL.CatchError later writes
        /// each one as code and description, so 400530 with 'zero' becomes '400530 :  zero'.
        /// </summary>
        [DataMember] public ValidaitonFaultItem[] ValidaitonFaultItems { get; set; }
    }

    [DataContract(Name = "ValidaitonFaultItem", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
    public class ValidaitonFaultItem
    {
        [DataMember] public int ErrorCode { get; set; }
        [DataMember] public string ErrorDescription { get; set; }
    }

    /// <summary>
    /// Declares no members: only its type counts, because the type chooses the catch clause that
    /// tags the failure FISHACCF in TRNFISHONLINE.
    /// </summary>
    [DataContract(Name = "AccessControlFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Common.FaultContract")]
    public class AccessControlFault
    {
    }

    /// <summary>
    /// Also memberless; it is caught by type and tagged FISHSIF.
    /// </summary>
    [DataContract(Name = "ServiceInternalFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
    public class ServiceInternalFault
    {
    }

    [DataContract(Name = "PersonInquiryFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
    public class PersonInquiryFault
    {
    }

    [DataContract(Name = "InquiryResponse", Namespace = "http://schemas.datacontract.org/2004/07/DALVEREX.NORTEZO.Service.Contracts.Data")]
    public class InquiryResponse
    {
        /// <summary>
        /// InsertBillOfLading returns this, and the trace code is the one member read from the
        /// reply.
        /// </summary>
        [DataMember] public string TraceCode { get; set; }
    }

    [DataContract(Name = "BillOfLadingFullInfo", Namespace = "http://schemas.datacontract.org/2004/07/DALVEREX.NORTEZO.Service.Contracts.Data")]
    public class BillOfLadingFullInfo
    {
        /// <summary>
        /// Returned by LoadBillOfLadingByNumber and, as an array, by LoadAllBillOfLadingByNumber
        /// for the same serial and number.
        /// </summary>
        [DataMember] public string TraceCode { get; set; }
    }

    /// <summary>
    /// No members are declared, so the serializer skips every element of the reply and the caller
    /// learns only whether an object came back.
    /// </summary>
    [DataContract(Name = "BillOfLadingInfo", Namespace = "http://schemas.datacontract.org/2004/07/DALVEREX.NORTEZO.Service.Contracts.Data")]
    public class BillOfLadingInfo
    {
    }

    [DataContract(Name = "FreighterInfoFull", Namespace = "http://schemas.datacontract.org/2004/07/DALVEREX.NORTEZO.Service.Contracts.Data")]
    public class FreighterInfoFull
    {
    }

    [DataContract(Name = "BillOfLading", Namespace = "http://schemas.datacontract.org/2004/07/DALVEREX.NORTEZO.Service.Contracts.Data")]
    public class BillOfLading
    {
        [DataMember] public int Number { get; set; }
        [DataMember] public string Serial { get; set; }
        [DataMember] public PersianDate IssueDate { get; set; }
        /// <summary>
        /// The three amounts are long and are carried as given; nothing here ties TotalCost to Cost
        /// or CompanyCommission.
        /// </summary>
        [DataMember] public long Cost { get; set; }
        [DataMember] public long TotalCost { get; set; }
        [DataMember] public long CompanyCommission { get; set; }
        /// <summary>
        /// Sender and Receiver share the PersonInfo type, and either may hold a LegalPerson or a
        /// RealPerson.
        /// </summary>
        [DataMember] public PersonInfo Sender { get; set; }
        [DataMember] public PersonInfo Receiver { get; set; }
        [DataMember] public int OriginCityCode { get; set; }
        [DataMember] public int DestinationCityCode { get; set; }
        [DataMember] public string FirstDriverCardNumber { get; set; }
        [DataMember] public string secondDriverCardNumber { get; set; }
        [DataMember] public string FreighterCardNumber { get; set; }
        [DataMember] public int LanderTypeCode { get; set; }
        [DataMember] public int TransitTypecode { get; set; }
        /// <summary>
        /// Goods are sent as an array: a null list goes out as nil, and an empty one as an empty
        /// element.
        /// </summary>
        [DataMember] public GoodInfo[] GoodInfoList { get; set; }
    }

    [DataContract(Name = "GoodInfo", Namespace = "http://schemas.datacontract.org/2004/07/DALVEREX.NORTEZO.Service.Contracts.Data")]
    public class GoodInfo
    {
        [DataMember] public int GoodTypeCode { get; set; }
        [DataMember] public int PackingTypeCode { get; set; }
        [DataMember] public int Weight { get; set; }
        [DataMember] public long Value { get; set; }
        [DataMember] public string IranCode { get; set; }
    }

    /// <summary>
    /// The KnownType attributes let a LegalPerson or RealPerson stand where PersonInfo is declared.
    /// The serializer writes the subtype's contract name with the value, so the service can tell
    /// the two kinds apart.
    /// </summary>
    [DataContract(Name = "PersonInfo", Namespace = "http://schemas.datacontract.org/2004/07/DALVEREX.NORTEZO.Service.Contracts.Data")]
    [KnownType(typeof(LegalPerson))]
    [KnownType(typeof(RealPerson))]
    public class PersonInfo
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public string LastName { get; set; }
        [DataMember] public string PostalCode { get; set; }
        [DataMember] public string NationalCode { get; set; }
    }

    /// <summary>
    /// Adds no members; it differs from RealPerson only in the type name that is sent.
    /// </summary>
    [DataContract(Name = "LegalPerson", Namespace = "http://schemas.datacontract.org/2004/07/DALVEREX.NORTEZO.Service.Contracts.Data")]
    public class LegalPerson : PersonInfo
    {
    }

    [DataContract(Name = "RealPerson", Namespace = "http://schemas.datacontract.org/2004/07/DALVEREX.NORTEZO.Service.Contracts.Data")]
    public class RealPerson : PersonInfo
    {
    }

    [DataContract(Name = "DriverInfo", Namespace = "http://schemas.datacontract.org/2004/07/DALVEREX.NORTEZO.Service.Contracts.Data")]
    public class DriverInfo
    {
        [DataMember] public int BirthCityCode { get; set; }
        [DataMember] public string CardNumber { get; set; }
        /// <summary>
        /// This is a Persian date, while LicenseEndTime is a DateTime. DAL.InsertDrv stores 1403
        /// Mehr 15 as 2024-10-06.
        /// </summary>
        [DataMember] public PersianDate CardValidationDate { get; set; }
        [DataMember] public int CertifcateIssueCityCode { get; set; }
        [DataMember] public string CertifcateNumber { get; set; }
        [DataMember] public string Family { get; set; }
        [DataMember] public string FatherName { get; set; }
        [DataMember] public string IdentifierNumber { get; set; }
        [DataMember] public string InsuranceId { get; set; }
        [DataMember] public string InsuranceBranch { get; set; }
        [DataMember] public bool IsActive { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string NationalId { get; set; }
        [DataMember] public string Driver_Type { get; set; }
        [DataMember] public string NOVE_GAVAHINAMEH { get; set; }
        [DataMember] public DateTime LicenseEndTime { get; set; }
    }

    [DataContract(Name = "FreighterInfo", Namespace = "http://schemas.datacontract.org/2004/07/DALVEREX.NORTEZO.Service.Contracts.Data")]
    public class FreighterInfo
    {
        [DataMember] public string CardNumber { get; set; }
        [DataMember] public bool IsActive { get; set; }
        [DataMember] public int MadeYear { get; set; }
        [DataMember] public int PlaqueCityCode { get; set; }
        /// <summary>
        /// Held in the service's order; BLL.GetCorrectPlaque reorders it on storing, so 12ع345 is
        /// saved as 345ع12.
        /// </summary>
        [DataMember] public string PlaqueNumber { get; set; }
        [DataMember] public string PlaqueSerialNumber { get; set; }
        [DataMember] public int PlaqueType { get; set; }
        [DataMember] public string VINCode { get; set; }
        [DataMember] public string NOVE_GAVAHINAMEH { get; set; }
        [DataMember] public string LOADER_LINK_TYPE { get; set; }
        [DataMember] public DateTime LicenseEndTime { get; set; }
    }

    [DataContract(Name = "Receipt", Namespace = "http://schemas.datacontract.org/2004/07/DALVEREX.NORTEZO.Service.Contracts.Data")]
    public class Receipt
    {
        [DataMember] public long Number { get; set; }
        [DataMember] public string Serial { get; set; }
        [DataMember] public long Cost { get; set; }
        /// <summary>
        /// Filled by Helper.Convert_GR_NORTEZO, which gives Year 0 and Day 0 when Helper.Permit is
        /// off.
        /// </summary>
        [DataMember] public PersianDate DepositDate { get; set; }
        [DataMember] public ReceiptType Type { get; set; }
    }
}
