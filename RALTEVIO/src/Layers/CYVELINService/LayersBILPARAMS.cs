namespace Layers.CYVELINService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Layers.BILPARAMS", Namespace="http://schemas.datacontract.org/2004/07/Cyvelin_Replication")]
    [System.SerializableAttribute()]
    public class LayersBILPARAMS : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int BIMEHField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCancleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int KOMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PAYANEHField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Layers.CYVELINService.LayersPERSON ReceiverField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Layers.CYVELINService.LayersPERSON SenderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string wAUXILIARYField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int wBARGIRCODEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int wBARNOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string wBARSERField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string wBLUSERField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int wBSTECODEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int wCMPCODEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long wCOSTField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int wDRIVER1_CARDNOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string wDRIVER1_LICNUMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int wDRIVER2_CARDNOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string wDRIVER2_LICNUMField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long wINSURANCE_COSTField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string wINSURANCE_NOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string wIRKALACODEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string wISSUDATEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string wISSUTIMEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int wKALACODEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int wPLACKCODEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string wPLACKNOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int wPLACKSERField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int wRISK_TYPEField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string wTCode_SAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string wVALUE_KALAField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int wVEHICLE_CARDNOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int wWEIGHTField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BIMEH {
            get {
                return this.BIMEHField;
            }
            set {
                if ((this.BIMEHField.Equals(value) != true)) {
                    this.BIMEHField = value;
                    this.RaisePropertyChanged("BIMEH");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCancle {
            get {
                return this.IsCancleField;
            }
            set {
                if ((this.IsCancleField.Equals(value) != true)) {
                    this.IsCancleField = value;
                    this.RaisePropertyChanged("IsCancle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int KOM {
            get {
                return this.KOMField;
            }
            set {
                if ((this.KOMField.Equals(value) != true)) {
                    this.KOMField = value;
                    this.RaisePropertyChanged("KOM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PAYANEH {
            get {
                return this.PAYANEHField;
            }
            set {
                if ((this.PAYANEHField.Equals(value) != true)) {
                    this.PAYANEHField = value;
                    this.RaisePropertyChanged("PAYANEH");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Layers.CYVELINService.LayersPERSON Receiver {
            get {
                return this.ReceiverField;
            }
            set {
                if ((object.ReferenceEquals(this.ReceiverField, value) != true)) {
                    this.ReceiverField = value;
                    this.RaisePropertyChanged("Receiver");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Layers.CYVELINService.LayersPERSON Sender {
            get {
                return this.SenderField;
            }
            set {
                if ((object.ReferenceEquals(this.SenderField, value) != true)) {
                    this.SenderField = value;
                    this.RaisePropertyChanged("Sender");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string wAUXILIARY {
            get {
                return this.wAUXILIARYField;
            }
            set {
                if ((object.ReferenceEquals(this.wAUXILIARYField, value) != true)) {
                    this.wAUXILIARYField = value;
                    this.RaisePropertyChanged("wAUXILIARY");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int wBARGIRCODE {
            get {
                return this.wBARGIRCODEField;
            }
            set {
                if ((this.wBARGIRCODEField.Equals(value) != true)) {
                    this.wBARGIRCODEField = value;
                    this.RaisePropertyChanged("wBARGIRCODE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int wBARNO {
            get {
                return this.wBARNOField;
            }
            set {
                if ((this.wBARNOField.Equals(value) != true)) {
                    this.wBARNOField = value;
                    this.RaisePropertyChanged("wBARNO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string wBARSER {
            get {
                return this.wBARSERField;
            }
            set {
                if ((object.ReferenceEquals(this.wBARSERField, value) != true)) {
                    this.wBARSERField = value;
                    this.RaisePropertyChanged("wBARSER");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string wBLUSER {
            get {
                return this.wBLUSERField;
            }
            set {
                if ((object.ReferenceEquals(this.wBLUSERField, value) != true)) {
                    this.wBLUSERField = value;
                    this.RaisePropertyChanged("wBLUSER");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int wBSTECODE {
            get {
                return this.wBSTECODEField;
            }
            set {
                if ((this.wBSTECODEField.Equals(value) != true)) {
                    this.wBSTECODEField = value;
                    this.RaisePropertyChanged("wBSTECODE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int wCMPCODE {
            get {
                return this.wCMPCODEField;
            }
            set {
                if ((this.wCMPCODEField.Equals(value) != true)) {
                    this.wCMPCODEField = value;
                    this.RaisePropertyChanged("wCMPCODE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long wCOST {
            get {
                return this.wCOSTField;
            }
            set {
                if ((this.wCOSTField.Equals(value) != true)) {
                    this.wCOSTField = value;
                    this.RaisePropertyChanged("wCOST");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int wDRIVER1_CARDNO {
            get {
                return this.wDRIVER1_CARDNOField;
            }
            set {
                if ((this.wDRIVER1_CARDNOField.Equals(value) != true)) {
                    this.wDRIVER1_CARDNOField = value;
                    this.RaisePropertyChanged("wDRIVER1_CARDNO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string wDRIVER1_LICNUM {
            get {
                return this.wDRIVER1_LICNUMField;
            }
            set {
                if ((object.ReferenceEquals(this.wDRIVER1_LICNUMField, value) != true)) {
                    this.wDRIVER1_LICNUMField = value;
                    this.RaisePropertyChanged("wDRIVER1_LICNUM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int wDRIVER2_CARDNO {
            get {
                return this.wDRIVER2_CARDNOField;
            }
            set {
                if ((this.wDRIVER2_CARDNOField.Equals(value) != true)) {
                    this.wDRIVER2_CARDNOField = value;
                    this.RaisePropertyChanged("wDRIVER2_CARDNO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string wDRIVER2_LICNUM {
            get {
                return this.wDRIVER2_LICNUMField;
            }
            set {
                if ((object.ReferenceEquals(this.wDRIVER2_LICNUMField, value) != true)) {
                    this.wDRIVER2_LICNUMField = value;
                    this.RaisePropertyChanged("wDRIVER2_LICNUM");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long wINSURANCE_COST {
            get {
                return this.wINSURANCE_COSTField;
            }
            set {
                if ((this.wINSURANCE_COSTField.Equals(value) != true)) {
                    this.wINSURANCE_COSTField = value;
                    this.RaisePropertyChanged("wINSURANCE_COST");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string wINSURANCE_NO {
            get {
                return this.wINSURANCE_NOField;
            }
            set {
                if ((object.ReferenceEquals(this.wINSURANCE_NOField, value) != true)) {
                    this.wINSURANCE_NOField = value;
                    this.RaisePropertyChanged("wINSURANCE_NO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string wIRKALACODE {
            get {
                return this.wIRKALACODEField;
            }
            set {
                if ((object.ReferenceEquals(this.wIRKALACODEField, value) != true)) {
                    this.wIRKALACODEField = value;
                    this.RaisePropertyChanged("wIRKALACODE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string wISSUDATE {
            get {
                return this.wISSUDATEField;
            }
            set {
                if ((object.ReferenceEquals(this.wISSUDATEField, value) != true)) {
                    this.wISSUDATEField = value;
                    this.RaisePropertyChanged("wISSUDATE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string wISSUTIME {
            get {
                return this.wISSUTIMEField;
            }
            set {
                if ((object.ReferenceEquals(this.wISSUTIMEField, value) != true)) {
                    this.wISSUTIMEField = value;
                    this.RaisePropertyChanged("wISSUTIME");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int wKALACODE {
            get {
                return this.wKALACODEField;
            }
            set {
                if ((this.wKALACODEField.Equals(value) != true)) {
                    this.wKALACODEField = value;
                    this.RaisePropertyChanged("wKALACODE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int wPLACKCODE {
            get {
                return this.wPLACKCODEField;
            }
            set {
                if ((this.wPLACKCODEField.Equals(value) != true)) {
                    this.wPLACKCODEField = value;
                    this.RaisePropertyChanged("wPLACKCODE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string wPLACKNO {
            get {
                return this.wPLACKNOField;
            }
            set {
                if ((object.ReferenceEquals(this.wPLACKNOField, value) != true)) {
                    this.wPLACKNOField = value;
                    this.RaisePropertyChanged("wPLACKNO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int wPLACKSER {
            get {
                return this.wPLACKSERField;
            }
            set {
                if ((this.wPLACKSERField.Equals(value) != true)) {
                    this.wPLACKSERField = value;
                    this.RaisePropertyChanged("wPLACKSER");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int wRISK_TYPE {
            get {
                return this.wRISK_TYPEField;
            }
            set {
                if ((this.wRISK_TYPEField.Equals(value) != true)) {
                    this.wRISK_TYPEField = value;
                    this.RaisePropertyChanged("wRISK_TYPE");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string wTCode_SA {
            get {
                return this.wTCode_SAField;
            }
            set {
                if ((object.ReferenceEquals(this.wTCode_SAField, value) != true)) {
                    this.wTCode_SAField = value;
                    this.RaisePropertyChanged("wTCode_SA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string wVALUE_KALA {
            get {
                return this.wVALUE_KALAField;
            }
            set {
                if ((object.ReferenceEquals(this.wVALUE_KALAField, value) != true)) {
                    this.wVALUE_KALAField = value;
                    this.RaisePropertyChanged("wVALUE_KALA");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int wVEHICLE_CARDNO {
            get {
                return this.wVEHICLE_CARDNOField;
            }
            set {
                if ((this.wVEHICLE_CARDNOField.Equals(value) != true)) {
                    this.wVEHICLE_CARDNOField = value;
                    this.RaisePropertyChanged("wVEHICLE_CARDNO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int wWEIGHT {
            get {
                return this.wWEIGHTField;
            }
            set {
                if ((this.wWEIGHTField.Equals(value) != true)) {
                    this.wWEIGHTField = value;
                    this.RaisePropertyChanged("wWEIGHT");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
