using System;
using System.ServiceModel;
namespace Layers.CYVELINService
{
    #region " ICyvelinREPService "
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "CYVELINService.ICyvelinREPService")]
    public interface ICyvelinREPService
    {
        #region " InsertBL "
        [OperationContract(Action = "http://tempuri.org/ICyvelinREPService/InsertBL", ReplyAction = "http://tempuri.org/ICyvelinREPService/InsertBLResponse")]
        string InsertBL(Layers.CYVELINService.LayersBILPARAMS BIL);
        #endregion
        #region " InsertCancledBL "
        [OperationContract(Action = "http://tempuri.org/ICyvelinREPService/InsertCancledBL", ReplyAction = "http://tempuri.org/ICyvelinREPService/InsertCancledBLResponse")]
        string InsertCancledBL(Layers.CYVELINService.LayersBILPARAMS BIL);
        #endregion
        #region " InsertElam "
        [OperationContract(Action = "http://tempuri.org/ICyvelinREPService/InsertElam", ReplyAction = "http://tempuri.org/ICyvelinREPService/InsertElamResponse")]
        void InsertElam(Layers.CYVELINService.LayersELAMPARAMS ELAM);
        #endregion
        #region " GetBindGridView "
        [OperationContract(Action = "http://tempuri.org/ICyvelinREPService/GetBindGridView", ReplyAction = "http://tempuri.org/ICyvelinREPService/GetBindGridViewResponse")]
        System.Data.DataTable GetBindGridView(string GRDName, string Params, bool WITH_SUMMERY);
        #endregion
        #region " BindLocCombo "
        [OperationContract(Action = "http://tempuri.org/ICyvelinREPService/BindLocCombo", ReplyAction = "http://tempuri.org/ICyvelinREPService/BindLocComboResponse")]
        Layers.CYVELINService.LocCombo BindLocCombo(string SQL);
        #endregion
    }
    #endregion
}
