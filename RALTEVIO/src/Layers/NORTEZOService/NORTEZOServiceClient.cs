using System.ServiceModel;
using System.ServiceModel.Channels;
namespace Layers.NORTEZOService
{
    #region " NORTEZOServiceClient "
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class NORTEZOServiceClient : ClientBase<ITRNService>, ITRNService
    {
        public NORTEZOServiceClient()
        {
        }

        public NORTEZOServiceClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public InquiryResponse InsertBillOfLading(BillOfLading BillOfLading)
        {
            return base.Channel.InsertBillOfLading(BillOfLading);
        }

        public bool CancelBillOfLadingForm(string traceCode)
        {
            return base.Channel.CancelBillOfLadingForm(traceCode);
        }

        public bool RegisterBillOfLadingFormAsDamaged(string serial, long number)
        {
            return base.Channel.RegisterBillOfLadingFormAsDamaged(serial, number);
        }

        public BillOfLadingFullInfo LoadBillOfLadingByNumber(string serial, long number)
        {
            return base.Channel.LoadBillOfLadingByNumber(serial, number);
        }

        public DriverInfo GetDriverBySmartCardNo(string code)
        {
            return base.Channel.GetDriverBySmartCardNo(code);
        }

        public FreighterInfo GetFreighterBySmartCardNo(string CardNo)
        {
            return base.Channel.GetFreighterBySmartCardNo(CardNo);
        }

        public FreighterInfoFull GetFreighterBySmartCardNoFull(string CardNo)
        {
            return base.Channel.GetFreighterBySmartCardNoFull(CardNo);
        }

        public BillOfLadingFullInfo[] LoadAllBillOfLadingByNumber(string serial, long number)
        {
            return base.Channel.LoadAllBillOfLadingByNumber(serial, number);
        }

        public long RegisterReceipt(Receipt receipt)
        {
            return base.Channel.RegisterReceipt(receipt);
        }

        public bool DeleteReceiptByID(long ReceiptID)
        {
            return base.Channel.DeleteReceiptByID(ReceiptID);
        }

        public BillOfLadingInfo GetBillOfLadingByFreighterCardNumberInToday(string CardNumber)
        {
            return base.Channel.GetBillOfLadingByFreighterCardNumberInToday(CardNumber);
        }
    }
    #endregion
}
