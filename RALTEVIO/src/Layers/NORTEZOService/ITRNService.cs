using System;
using System.ServiceModel;
namespace Layers.NORTEZOService
{
    #region " ITRNService "
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "NORTEZOService.ITRNService")]
    public interface ITRNService
    {
         
        [OperationContract(Action = "http://tempuri.org/ITRNService/InsertBillOfLading", ReplyAction = "http://tempuri.org/ITRNService/InsertBillOfLadingResponse")]
        [FaultContract(typeof(string), Action = "http://tempuri.org/ITRNService/InsertBillOfLadingStringFault", Name = "string", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/")]
        [FaultContract(typeof(AccessControlFault), Action = "http://tempuri.org/ITRNService/InsertBillOfLadingAccessControlFaultFault", Name = "AccessControlFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Common.FaultContract")]        
        [FaultContract(typeof(PersonInquiryFault), Action = "http://tempuri.org/ITRNService/InsertBillOfLadingPersonInquiryFaultFault", Name = "PersonInquiryFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        [FaultContract(typeof(ValidationFault), Action = "http://tempuri.org/ITRNService/InsertBillOfLadingValidationFaultFault", Name = "ValidationFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        [FaultContract(typeof(ServiceInternalFault), Action = "http://tempuri.org/ITRNService/InsertBillOfLadingServiceInternalFaultFault", Name = "ServiceInternalFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        Layers.NORTEZOService.InquiryResponse InsertBillOfLading(BillOfLading BillOfLading);       

        [OperationContract(Action = "http://tempuri.org/ITRNService/CancelBillOfLadingForm", ReplyAction = "http://tempuri.org/ITRNService/CancelBillOfLadingFormResponse")]
        [FaultContract(typeof(string), Action = "http://tempuri.org/ITRNService/CancelBillOfLadingFormStringFault", Name = "string", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/")]
        [FaultContract(typeof(AccessControlFault), Action = "http://tempuri.org/ITRNService/CancelBillOfLadingFormAccessControlFaultFault", Name = "AccessControlFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Common.FaultContract")]
        [FaultContract(typeof(ValidationFault), Action = "http://tempuri.org/ITRNService/CancelBillOfLadingFormValidationFaultFault", Name = "ValidationFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        [FaultContract(typeof(ServiceInternalFault), Action = "http://tempuri.org/ITRNService/CancelBillOfLadingFormServiceInternalFaultFault", Name = "ServiceInternalFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        bool CancelBillOfLadingForm(string traceCode);
        
        [OperationContract(Action = "http://tempuri.org/ITRNService/RegisterBillOfLadingFormAsDamaged", ReplyAction = "http://tempuri.org/ITRNService/RegisterBillOfLadingFormAsDamagedResponse")]
        [FaultContract(typeof(string), Action = "http://tempuri.org/ITRNService/RegisterBillOfLadingFormAsDamagedStringFault", Name = "string", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/")]
        [FaultContract(typeof(AccessControlFault), Action = "http://tempuri.org/ITRNService/RegisterBillOfLadingFormAsDamagedAccessControlFaultFault", Name = "AccessControlFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Common.FaultContract")]
        [FaultContract(typeof(ValidationFault), Action = "http://tempuri.org/ITRNService/RegisterBillOfLadingFormAsDamagedValidationFaultFault", Name = "ValidationFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        [FaultContract(typeof(ServiceInternalFault), Action = "http://tempuri.org/ITRNService/RegisterBillOfLadingFormAsDamagedServiceInternalFaultFault", Name = "ServiceInternalFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        bool RegisterBillOfLadingFormAsDamaged(string serial, long number);
               
        [OperationContract(Action = "http://tempuri.org/ITRNService/LoadBillOfLadingByNumber", ReplyAction = "http://tempuri.org/ITRNService/LoadBillOfLadingByNumberResponse")]
        [FaultContract(typeof(string), Action = "http://tempuri.org/ITRNService/LoadBillOfLadingByNumberStringFault", Name = "string", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/")]
        [FaultContract(typeof(AccessControlFault), Action = "http://tempuri.org/ITRNService/LoadBillOfLadingByNumberAccessControlFaultFault", Name = "AccessControlFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Common.FaultContract")]
        [FaultContract(typeof(ValidationFault), Action = "http://tempuri.org/ITRNService/LoadBillOfLadingByNumberValidationFaultFault", Name = "ValidationFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        [FaultContract(typeof(ServiceInternalFault), Action = "http://tempuri.org/ITRNService/LoadBillOfLadingByNumberServiceInternalFaultFault", Name = "ServiceInternalFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        BillOfLadingFullInfo LoadBillOfLadingByNumber(string serial, long number);

        [OperationContract(Action = "http://tempuri.org/ITRNService/GetDriverBySmartCardNo", ReplyAction = "http://tempuri.org/ITRNService/GetDriverBySmartCardNoResponse")]
        [FaultContract(typeof(string), Action = "http://tempuri.org/ITRNService/GetDriverBySmartCardNoStringFault", Name = "string", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/")]
        [FaultContract(typeof(AccessControlFault), Action = "http://tempuri.org/ITRNService/GetDriverBySmartCardNoAccessControlFaultFault", Name = "AccessControlFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Common.FaultContract")]
        [FaultContract(typeof(ValidationFault), Action = "http://tempuri.org/ITRNService/GetDriverBySmartCardNoValidationFaultFault", Name = "ValidationFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        [FaultContract(typeof(ServiceInternalFault), Action = "http://tempuri.org/ITRNService/GetDriverBySmartCardNoServiceInternalFaultFault", Name = "ServiceInternalFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        DriverInfo GetDriverBySmartCardNo(string code);
        
        [OperationContract(Action = "http://tempuri.org/ITRNService/GetFreighterBySmartCardNo", ReplyAction = "http://tempuri.org/ITRNService/GetFreighterBySmartCardNoResponse")]
        [FaultContract(typeof(string), Action = "http://tempuri.org/ITRNService/GetFreighterBySmartCardNoStringFault", Name = "string", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/")]
        [FaultContract(typeof(AccessControlFault), Action = "http://tempuri.org/ITRNService/GetFreighterBySmartCardNoAccessControlFaultFault", Name = "AccessControlFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Common.FaultContract")]
        [FaultContract(typeof(ValidationFault), Action = "http://tempuri.org/ITRNService/GetFreighterBySmartCardNoValidationFaultFault", Name = "ValidationFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        [FaultContract(typeof(ServiceInternalFault), Action = "http://tempuri.org/ITRNService/GetFreighterBySmartCardNoServiceInternalFaultFault", Name = "ServiceInternalFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        FreighterInfo GetFreighterBySmartCardNo(string CardNo);

        [OperationContract(Action = "http://tempuri.org/ITRNService/GetFreighterBySmartCardNoFull", ReplyAction = "http://tempuri.org/ITRNService/GetFreighterBySmartCardNoFullResponse")]
        [FaultContract(typeof(string), Action = "http://tempuri.org/ITRNService/GetFreighterBySmartCardNoFullStringFault", Name = "string", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/")]
        [FaultContract(typeof(AccessControlFault), Action = "http://tempuri.org/ITRNService/GetFreighterBySmartCardNoFullAccessControlFaultFault", Name = "AccessControlFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Common.FaultContract")]
        [FaultContract(typeof(ValidationFault), Action = "http://tempuri.org/ITRNService/GetFreighterBySmartCardNoFullValidationFaultFault", Name = "ValidationFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        [FaultContract(typeof(ServiceInternalFault), Action = "http://tempuri.org/ITRNService/GetFreighterBySmartCardNoFullServiceInternalFaultFault", Name = "ServiceInternalFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        FreighterInfoFull GetFreighterBySmartCardNoFull(string CardNo);

        [OperationContract(Action = "http://tempuri.org/ITRNService/LoadAllBillOfLadingByNumber", ReplyAction = "http://tempuri.org/ITRNService/LoadAllBillOfLadingByNumberResponse")]
        [FaultContract(typeof(string), Action = "http://tempuri.org/ITRNService/LoadAllBillOfLadingByNumberStringFault", Name = "string", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/")]
        [FaultContract(typeof(AccessControlFault), Action = "http://tempuri.org/ITRNService/LoadAllBillOfLadingByNumberAccessControlFaultFault", Name = "AccessControlFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Common.FaultContract")]
        [FaultContract(typeof(ValidationFault), Action = "http://tempuri.org/ITRNService/LoadAllBillOfLadingByNumberValidationFaultFault", Name = "ValidationFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        [FaultContract(typeof(ServiceInternalFault), Action = "http://tempuri.org/ITRNService/LoadAllBillOfLadingByNumberServiceInternalFaultFault", Name = "ServiceInternalFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        BillOfLadingFullInfo[] LoadAllBillOfLadingByNumber(string serial, long number);

        [OperationContract(Action = "http://tempuri.org/ITRNService/RegisterReceipt", ReplyAction = "http://tempuri.org/ITRNService/RegisterReceiptResponse")]
        [FaultContract(typeof(string), Action = "http://tempuri.org/ITRNService/RegisterReceiptStringFault", Name = "string", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/")]
        [FaultContract(typeof(AccessControlFault), Action = "http://tempuri.org/ITRNService/RegisterReceiptAccessControlFaultFault", Name = "AccessControlFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Common.FaultContract")]
        [FaultContract(typeof(ValidationFault), Action = "http://tempuri.org/ITRNService/RegisterReceiptValidationFaultFault", Name = "ValidationFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        [FaultContract(typeof(ServiceInternalFault), Action = "http://tempuri.org/ITRNService/RegisterReceiptServiceInternalFaultFault", Name = "ServiceInternalFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        long RegisterReceipt(Receipt receipt);
       
        [OperationContract(Action = "http://tempuri.org/ITRNService/DeleteReceiptByID", ReplyAction = "http://tempuri.org/ITRNService/DeleteReceiptByIDResponse")]
        [FaultContract(typeof(string), Action = "http://tempuri.org/ITRNService/DeleteReceiptByIDStringFault", Name = "string", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/")]
        [FaultContract(typeof(AccessControlFault), Action = "http://tempuri.org/ITRNService/DeleteReceiptByIDAccessControlFaultFault", Name = "AccessControlFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Common.FaultContract")]
        [FaultContract(typeof(ValidationFault), Action = "http://tempuri.org/ITRNService/DeleteReceiptByIDValidationFaultFault", Name = "ValidationFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        [FaultContract(typeof(ServiceInternalFault), Action = "http://tempuri.org/ITRNService/DeleteReceiptByIDServiceInternalFaultFault", Name = "ServiceInternalFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        bool DeleteReceiptByID(long ReceiptID);

        [OperationContract(Action = "http://tempuri.org/ITRNService/GetBillOfLadingByFreighterCardNumberInToday", ReplyAction = "http://tempuri.org/ITRNService/GetBillOfLadingByFreighterCardNumberInTodayResponse")]
        [FaultContract(typeof(string), Action = "http://tempuri.org/ITRNService/GetBillOfLadingByFreighterCardNumberInTodayStringFault", Name = "string", Namespace = "http://schemas.microsoft.com/2003/10/Serialization/")]
        [FaultContract(typeof(AccessControlFault), Action = "http://tempuri.org/ITRNService/GetBillOfLadingByFreighterCardNumberInTodayAccessControlFaultFault", Name = "AccessControlFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Common.FaultContract")]
        [FaultContract(typeof(ValidationFault), Action = "http://tempuri.org/ITRNService/GetBillOfLadingByFreighterCardNumberInTodayValidationFaultFault", Name = "ValidationFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        [FaultContract(typeof(ServiceInternalFault), Action = "http://tempuri.org/ITRNService/GetBillOfLadingByFreighterCardNumberInTodayServiceInternalFaultFault", Name = "ServiceInternalFault", Namespace = "http://schemas.datacontract.org/2004/07/IGS.NORTEZO.Service.Contracts.Data.FaultContract")]
        BillOfLadingInfo GetBillOfLadingByFreighterCardNumberInToday(string CardNumber);
    }
    #endregion
}
