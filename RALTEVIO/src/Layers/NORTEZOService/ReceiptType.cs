#pragma warning disable 1591

namespace Layers.NORTEZOService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReceiptType", Namespace="http://schemas.datacontract.org/2004/07/DALVEREX.NORTEZO.Service.Contracts.Data")]
    public enum ReceiptType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThreePercent = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ZeroDotFivePercent = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TraceCode = 4,
    }
}

#pragma warning restore 1591
