namespace Layers.WSCompany {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RcwIntroduceCnt : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int havalehTypeField;
        
        private byte anbTypeField;
        
        private string anbCodeField;
        
        private string karteHooshmandRanandeField;
        
        private int plateSerialField;
        
        private string plateNoField;
        
        private int bargirPlateSerialField;
        
        private string bargirPlateNoField;
        
        private string shomareSanadField;
        
        private string tarikheSanadField;
        
        private string mobileRanandehField;
        
        private string shomareMelliFerestandehField;
        
        private string nameFerestandehField;
        
        private string famileFerestandehField;
        
        private string shomareMelliGirandehField;
        
        private string nameGirandehField;
        
        private string famileGirandehField;
        
        private int codeMabdaaField;
        
        private int codeMaghsadField;
        
        private string codePostiMaghsadField;
        
        private string adreseMaghsadField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int HavalehType {
            get {
                return this.havalehTypeField;
            }
            set {
                this.havalehTypeField = value;
                this.RaisePropertyChanged("HavalehType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public byte AnbType {
            get {
                return this.anbTypeField;
            }
            set {
                this.anbTypeField = value;
                this.RaisePropertyChanged("AnbType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string AnbCode {
            get {
                return this.anbCodeField;
            }
            set {
                this.anbCodeField = value;
                this.RaisePropertyChanged("AnbCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string KarteHooshmandRanande {
            get {
                return this.karteHooshmandRanandeField;
            }
            set {
                this.karteHooshmandRanandeField = value;
                this.RaisePropertyChanged("KarteHooshmandRanande");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int PlateSerial {
            get {
                return this.plateSerialField;
            }
            set {
                this.plateSerialField = value;
                this.RaisePropertyChanged("PlateSerial");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string PlateNo {
            get {
                return this.plateNoField;
            }
            set {
                this.plateNoField = value;
                this.RaisePropertyChanged("PlateNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int BargirPlateSerial {
            get {
                return this.bargirPlateSerialField;
            }
            set {
                this.bargirPlateSerialField = value;
                this.RaisePropertyChanged("BargirPlateSerial");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string BargirPlateNo {
            get {
                return this.bargirPlateNoField;
            }
            set {
                this.bargirPlateNoField = value;
                this.RaisePropertyChanged("BargirPlateNo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string ShomareSanad {
            get {
                return this.shomareSanadField;
            }
            set {
                this.shomareSanadField = value;
                this.RaisePropertyChanged("ShomareSanad");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string TarikheSanad {
            get {
                return this.tarikheSanadField;
            }
            set {
                this.tarikheSanadField = value;
                this.RaisePropertyChanged("TarikheSanad");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string MobileRanandeh {
            get {
                return this.mobileRanandehField;
            }
            set {
                this.mobileRanandehField = value;
                this.RaisePropertyChanged("MobileRanandeh");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string ShomareMelliFerestandeh {
            get {
                return this.shomareMelliFerestandehField;
            }
            set {
                this.shomareMelliFerestandehField = value;
                this.RaisePropertyChanged("ShomareMelliFerestandeh");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string NameFerestandeh {
            get {
                return this.nameFerestandehField;
            }
            set {
                this.nameFerestandehField = value;
                this.RaisePropertyChanged("NameFerestandeh");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string FamileFerestandeh {
            get {
                return this.famileFerestandehField;
            }
            set {
                this.famileFerestandehField = value;
                this.RaisePropertyChanged("FamileFerestandeh");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string ShomareMelliGirandeh {
            get {
                return this.shomareMelliGirandehField;
            }
            set {
                this.shomareMelliGirandehField = value;
                this.RaisePropertyChanged("ShomareMelliGirandeh");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string NameGirandeh {
            get {
                return this.nameGirandehField;
            }
            set {
                this.nameGirandehField = value;
                this.RaisePropertyChanged("NameGirandeh");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string FamileGirandeh {
            get {
                return this.famileGirandehField;
            }
            set {
                this.famileGirandehField = value;
                this.RaisePropertyChanged("FamileGirandeh");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public int CodeMabdaa {
            get {
                return this.codeMabdaaField;
            }
            set {
                this.codeMabdaaField = value;
                this.RaisePropertyChanged("CodeMabdaa");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public int CodeMaghsad {
            get {
                return this.codeMaghsadField;
            }
            set {
                this.codeMaghsadField = value;
                this.RaisePropertyChanged("CodeMaghsad");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string CodePostiMaghsad {
            get {
                return this.codePostiMaghsadField;
            }
            set {
                this.codePostiMaghsadField = value;
                this.RaisePropertyChanged("CodePostiMaghsad");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string AdreseMaghsad {
            get {
                return this.adreseMaghsadField;
            }
            set {
                this.adreseMaghsadField = value;
                this.RaisePropertyChanged("AdreseMaghsad");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1015")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class BijakInfoCnt : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string codeBijakField;
        
        private string codeSanadField;
        
        private string tarikhSanadField;
        
        private int shomareGhalamField;
        
        private int codeVahedeShomareshField;
        
        private string vahedeShomareshField;
        
        private string sharheKalaField;
        
        private string codeKalaField;
        
        private double tedadField;
        
        private string noeBastebandiField;
        
        private long arzesheGhalameKalaField;
        
        private double vazneKhalesField;
        
        private double vazneNaKhalesField;
        
        private string shomareKantinarField;
        
        private string andazeKantinerField;
        
        private string zamaneSabtField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CodeBijak {
            get {
                return this.codeBijakField;
            }
            set {
                this.codeBijakField = value;
                this.RaisePropertyChanged("CodeBijak");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string CodeSanad {
            get {
                return this.codeSanadField;
            }
            set {
                this.codeSanadField = value;
                this.RaisePropertyChanged("CodeSanad");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string TarikhSanad {
            get {
                return this.tarikhSanadField;
            }
            set {
                this.tarikhSanadField = value;
                this.RaisePropertyChanged("TarikhSanad");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int ShomareGhalam {
            get {
                return this.shomareGhalamField;
            }
            set {
                this.shomareGhalamField = value;
                this.RaisePropertyChanged("ShomareGhalam");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int CodeVahedeShomaresh {
            get {
                return this.codeVahedeShomareshField;
            }
            set {
                this.codeVahedeShomareshField = value;
                this.RaisePropertyChanged("CodeVahedeShomaresh");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string VahedeShomaresh {
            get {
                return this.vahedeShomareshField;
            }
            set {
                this.vahedeShomareshField = value;
                this.RaisePropertyChanged("VahedeShomaresh");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string SharheKala {
            get {
                return this.sharheKalaField;
            }
            set {
                this.sharheKalaField = value;
                this.RaisePropertyChanged("SharheKala");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string CodeKala {
            get {
                return this.codeKalaField;
            }
            set {
                this.codeKalaField = value;
                this.RaisePropertyChanged("CodeKala");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public double Tedad {
            get {
                return this.tedadField;
            }
            set {
                this.tedadField = value;
                this.RaisePropertyChanged("Tedad");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string NoeBastebandi {
            get {
                return this.noeBastebandiField;
            }
            set {
                this.noeBastebandiField = value;
                this.RaisePropertyChanged("NoeBastebandi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public long ArzesheGhalameKala {
            get {
                return this.arzesheGhalameKalaField;
            }
            set {
                this.arzesheGhalameKalaField = value;
                this.RaisePropertyChanged("ArzesheGhalameKala");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public double VazneKhales {
            get {
                return this.vazneKhalesField;
            }
            set {
                this.vazneKhalesField = value;
                this.RaisePropertyChanged("VazneKhales");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public double VazneNaKhales {
            get {
                return this.vazneNaKhalesField;
            }
            set {
                this.vazneNaKhalesField = value;
                this.RaisePropertyChanged("VazneNaKhales");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string ShomareKantinar {
            get {
                return this.shomareKantinarField;
            }
            set {
                this.shomareKantinarField = value;
                this.RaisePropertyChanged("ShomareKantinar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string AndazeKantiner {
            get {
                return this.andazeKantinerField;
            }
            set {
                this.andazeKantinerField = value;
                this.RaisePropertyChanged("AndazeKantiner");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string ZamaneSabt {
            get {
                return this.zamaneSabtField;
            }
            set {
                this.zamaneSabtField = value;
                this.RaisePropertyChanged("ZamaneSabt");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WSCompany.WSCompanySoap")]
    public interface WSCompanySoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/InsertNewIntroduce", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string InsertNewIntroduce(string UserID, string Password, RcwIntroduceCnt h);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateIntroduce", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void UpdateIntroduce(string UserID, string Password, string TraceCode, RcwIntroduceCnt h);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CancelIntroduce", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CancelIntroduce(string UserID, string Password, string traceCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBijakInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BijakInfoCnt[] GetBijakInfo(string UserID, string Password, string traceCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCurrentState", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GetCurrentState(string UserID, string Password, string traceCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSourcePlaceName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetSourcePlaceName(string UserID, string Password, string postCode, int cityCode);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class WSCompanySoapClient : System.ServiceModel.ClientBase<WSCompanySoap>, WSCompanySoap {
        
        public WSCompanySoapClient() {
        }
        
        public WSCompanySoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WSCompanySoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSCompanySoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSCompanySoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string InsertNewIntroduce(string UserID, string Password, RcwIntroduceCnt h) {
            return base.Channel.InsertNewIntroduce(UserID, Password, h);
        }
        
        public void UpdateIntroduce(string UserID, string Password, string TraceCode, RcwIntroduceCnt h) {
            base.Channel.UpdateIntroduce(UserID, Password, TraceCode, h);
        }
        
        public void CancelIntroduce(string UserID, string Password, string traceCode) {
            base.Channel.CancelIntroduce(UserID, Password, traceCode);
        }
        
        public BijakInfoCnt[] GetBijakInfo(string UserID, string Password, string traceCode) {
            return base.Channel.GetBijakInfo(UserID, Password, traceCode);
        }
        
        public int GetCurrentState(string UserID, string Password, string traceCode) {
            return base.Channel.GetCurrentState(UserID, Password, traceCode);
        }
        
        public string GetSourcePlaceName(string UserID, string Password, string postCode, int cityCode) {
            return base.Channel.GetSourcePlaceName(UserID, Password, postCode, cityCode);
        }
    }
}
