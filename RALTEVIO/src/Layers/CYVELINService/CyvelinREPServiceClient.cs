using System.ServiceModel;
using System.ServiceModel.Channels;
namespace Layers.CYVELINService
{
    #region " CyvelinREPServiceClient "
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class CyvelinREPServiceClient : ClientBase<ICyvelinREPService>, ICyvelinREPService
    {
        public CyvelinREPServiceClient(Binding binding, EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public string InsertBL(LayersBILPARAMS BIL)
        {
            return base.Channel.InsertBL(BIL);
        }

        public string InsertCancledBL(LayersBILPARAMS BIL)
        {
            return base.Channel.InsertCancledBL(BIL);
        }

        public void InsertElam(LayersELAMPARAMS ELAM)
        {
            base.Channel.InsertElam(ELAM);
        }

        public System.Data.DataTable GetBindGridView(string GRDName, string Params, bool WITH_SUMMERY)
        {
            return base.Channel.GetBindGridView(GRDName, Params, WITH_SUMMERY);
        }

        public LocCombo BindLocCombo(string SQL)
        {
            return base.Channel.BindLocCombo(SQL);
        }
    }
    #endregion
}
