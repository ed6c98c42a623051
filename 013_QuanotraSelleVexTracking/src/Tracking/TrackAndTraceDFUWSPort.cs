namespace Quanotra.SelleVex.Tracking.Tracking {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.post.ch/DFU/v0220")]
    public class EnvelopeType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private FileInfosType fileInfosField;
        
        private ProviderType[] dataField;
        
        private string versionField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public FileInfosType FileInfos {
            get {
                return this.fileInfosField;
            }
            set {
                this.fileInfosField = value;
                this.RaisePropertyChanged("FileInfos");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Provider", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public ProviderType[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
                this.RaisePropertyChanged("Data");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
                this.RaisePropertyChanged("Version");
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


namespace Quanotra.SelleVex.Tracking.Tracking {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.post.ch/npp/trackandtracews/v02/shipmentssearch/req")]
    public class ShipmentNumbersType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string shipmentNumberField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string ShipmentNumber {
            get {
                return this.shipmentNumberField;
            }
            set {
                this.shipmentNumberField = value;
                this.RaisePropertyChanged("ShipmentNumber");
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


namespace Quanotra.SelleVex.Tracking.Tracking {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ShipmentsSearchDFURes", WrapperNamespace="http://www.post.ch/npp/trackandtracedfuws/v02/shipmentssearchdfu/res", IsWrapped=true)]
    internal class ShipmentsSearchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.post.ch/npp/trackandtracedfuws/v02/shipmentssearchdfu/res", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Envelope", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EnvelopeType[] Envelope;
        
        public ShipmentsSearchResponse() {
        }
        
        public ShipmentsSearchResponse(EnvelopeType[] Envelope) {
            this.Envelope = Envelope;
        }
    }

}


namespace Quanotra.SelleVex.Tracking.Tracking {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetShipmentImage", WrapperNamespace="http://www.post.ch/npp/trackandtracews/v02/getshipmentimage/req", IsWrapped=true)]
    internal class GetShipmentImageRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.post.ch/npp/trackandtracews/v02/getshipmentimage/req", Order=0)]
        public string ImageId;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.post.ch/npp/trackandtracews/v02/getshipmentimage/req", Order=1)]
        public string Identity;
        
        public GetShipmentImageRequest() {
        }
        
        public GetShipmentImageRequest(string ImageId, string Identity) {
            this.ImageId = ImageId;
            this.Identity = Identity;
        }
    }

}


namespace Quanotra.SelleVex.Tracking.Tracking {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetShipmentImageRes", WrapperNamespace="http://www.post.ch/npp/trackandtracews/v02/getshipmentimage/res", IsWrapped=true)]
    internal class GetShipmentImageResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.post.ch/npp/trackandtracews/v02/getshipmentimage/res", Order=0)]
        public ImageType Image;
        
        public GetShipmentImageResponse() {
        }
        
        public GetShipmentImageResponse(ImageType Image) {
            this.Image = Image;
        }
    }

}


namespace Quanotra.SelleVex.Tracking.Tracking {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetShipmentSignature", WrapperNamespace="http://www.post.ch/npp/trackandtracews/v02/getshipmentsignature/req", IsWrapped=true)]
    internal class GetShipmentSignatureRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.post.ch/npp/trackandtracews/v02/getshipmentsignature/req", Order=0)]
        public string SignatureId;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.post.ch/npp/trackandtracews/v02/getshipmentsignature/req", Order=1)]
        public string Identity;
        
        public GetShipmentSignatureRequest() {
        }
        
        public GetShipmentSignatureRequest(string SignatureId, string Identity) {
            this.SignatureId = SignatureId;
            this.Identity = Identity;
        }
    }

}


namespace Quanotra.SelleVex.Tracking.Tracking {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetShipmentSignatureRes", WrapperNamespace="http://www.post.ch/npp/trackandtracews/v02/getshipmentsignature/res", IsWrapped=true)]
    internal class GetShipmentSignatureResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.post.ch/npp/trackandtracews/v02/getshipmentsignature/res", Order=0)]
        public FileType Image;
        
        public GetShipmentSignatureResponse() {
        }
        
        public GetShipmentSignatureResponse(FileType Image) {
            this.Image = Image;
        }
    }

}


namespace Quanotra.SelleVex.Tracking.Tracking {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTransportDocument", WrapperNamespace="http://www.post.ch/npp/trackandtracews/v02/gettransportdocument/req", IsWrapped=true)]
    internal class GetTransportDocumentRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.post.ch/npp/trackandtracews/v02/gettransportdocument/req", Order=0)]
        public string TransportDocumentId;
        
        public GetTransportDocumentRequest() {
        }
        
        public GetTransportDocumentRequest(string TransportDocumentId) {
            this.TransportDocumentId = TransportDocumentId;
        }
    }

}


namespace Quanotra.SelleVex.Tracking.Tracking {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSignatureDocument", WrapperNamespace="http://www.post.ch/npp/trackandtracews/v02/getsignaturedocument/req", IsWrapped=true)]
    internal class GetSignatureDocumentRequest {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.post.ch/npp/trackandtracews/v02/getsignaturedocument/req", Order=0)]
        public string ShipmentNumber;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.post.ch/npp/trackandtracews/v02/getsignaturedocument/req", Order=1)]
        public LanguageType Language;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.post.ch/npp/trackandtracews/v02/getsignaturedocument/req", Order=2)]
        public string BarcodeNumber;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.post.ch/npp/trackandtracews/v02/getsignaturedocument/req", Order=3)]
        public bool PostHeader;
        
        public GetSignatureDocumentRequest() {
        }
        
        public GetSignatureDocumentRequest(string ShipmentNumber, LanguageType Language, string BarcodeNumber, bool PostHeader) {
            this.ShipmentNumber = ShipmentNumber;
            this.Language = Language;
            this.BarcodeNumber = BarcodeNumber;
            this.PostHeader = PostHeader;
        }
    }

}

namespace Quanotra.SelleVex.Tracking.Tracking {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class TrackAndTraceDFUWSPortClient : System.ServiceModel.ClientBase<TrackAndTraceDFUWSPort>, TrackAndTraceDFUWSPort {
        
        public TrackAndTraceDFUWSPortClient() {
        }
        
        public TrackAndTraceDFUWSPortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TrackAndTraceDFUWSPortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TrackAndTraceDFUWSPortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TrackAndTraceDFUWSPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quanotra.SelleVex.Tracking.Tracking.ShipmentsSearchResponse Quanotra.SelleVex.Tracking.Tracking.TrackAndTraceDFUWSPort.ShipmentsSearch(Quanotra.SelleVex.Tracking.Tracking.ShipmentsSearchRequest request) {
            return base.Channel.ShipmentsSearch(request);
        }
        
        public Quanotra.SelleVex.Tracking.Tracking.EnvelopeType[] ShipmentsSearch(Quanotra.SelleVex.Tracking.Tracking.LanguageType language, Quanotra.SelleVex.Tracking.Tracking.ShipmentNumbersType ShipmentNumbers, string Identity) {
            Quanotra.SelleVex.Tracking.Tracking.ShipmentsSearchRequest inValue = new Quanotra.SelleVex.Tracking.Tracking.ShipmentsSearchRequest();
            inValue.language = language;
            inValue.ShipmentNumbers = ShipmentNumbers;
            inValue.Identity = Identity;
            Quanotra.SelleVex.Tracking.Tracking.ShipmentsSearchResponse retVal = ((Quanotra.SelleVex.Tracking.Tracking.TrackAndTraceDFUWSPort)(this)).ShipmentsSearch(inValue);
            return retVal.Envelope;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quanotra.SelleVex.Tracking.Tracking.GetShipmentImageResponse Quanotra.SelleVex.Tracking.Tracking.TrackAndTraceDFUWSPort.GetShipmentImage(Quanotra.SelleVex.Tracking.Tracking.GetShipmentImageRequest request) {
            return base.Channel.GetShipmentImage(request);
        }
        
        public Quanotra.SelleVex.Tracking.Tracking.ImageType GetShipmentImage(string ImageId, string Identity) {
            Quanotra.SelleVex.Tracking.Tracking.GetShipmentImageRequest inValue = new Quanotra.SelleVex.Tracking.Tracking.GetShipmentImageRequest();
            inValue.ImageId = ImageId;
            inValue.Identity = Identity;
            Quanotra.SelleVex.Tracking.Tracking.GetShipmentImageResponse retVal = ((Quanotra.SelleVex.Tracking.Tracking.TrackAndTraceDFUWSPort)(this)).GetShipmentImage(inValue);
            return retVal.Image;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quanotra.SelleVex.Tracking.Tracking.GetShipmentSignatureResponse Quanotra.SelleVex.Tracking.Tracking.TrackAndTraceDFUWSPort.GetShipmentSignature(Quanotra.SelleVex.Tracking.Tracking.GetShipmentSignatureRequest request) {
            return base.Channel.GetShipmentSignature(request);
        }
        
        public Quanotra.SelleVex.Tracking.Tracking.FileType GetShipmentSignature(string SignatureId, string Identity) {
            Quanotra.SelleVex.Tracking.Tracking.GetShipmentSignatureRequest inValue = new Quanotra.SelleVex.Tracking.Tracking.GetShipmentSignatureRequest();
            inValue.SignatureId = SignatureId;
            inValue.Identity = Identity;
            Quanotra.SelleVex.Tracking.Tracking.GetShipmentSignatureResponse retVal = ((Quanotra.SelleVex.Tracking.Tracking.TrackAndTraceDFUWSPort)(this)).GetShipmentSignature(inValue);
            return retVal.Image;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quanotra.SelleVex.Tracking.Tracking.GetTransportDocumentResponse Quanotra.SelleVex.Tracking.Tracking.TrackAndTraceDFUWSPort.GetTransportDocument(Quanotra.SelleVex.Tracking.Tracking.GetTransportDocumentRequest request) {
            return base.Channel.GetTransportDocument(request);
        }
        
        public Quanotra.SelleVex.Tracking.Tracking.FileType GetTransportDocument(string TransportDocumentId) {
            Quanotra.SelleVex.Tracking.Tracking.GetTransportDocumentRequest inValue = new Quanotra.SelleVex.Tracking.Tracking.GetTransportDocumentRequest();
            inValue.TransportDocumentId = TransportDocumentId;
            Quanotra.SelleVex.Tracking.Tracking.GetTransportDocumentResponse retVal = ((Quanotra.SelleVex.Tracking.Tracking.TrackAndTraceDFUWSPort)(this)).GetTransportDocument(inValue);
            return retVal.Document;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Quanotra.SelleVex.Tracking.Tracking.GetSignatureDocumentResponse Quanotra.SelleVex.Tracking.Tracking.TrackAndTraceDFUWSPort.GetSignatureDocument(Quanotra.SelleVex.Tracking.Tracking.GetSignatureDocumentRequest request) {
            return base.Channel.GetSignatureDocument(request);
        }
        
        public Quanotra.SelleVex.Tracking.Tracking.FileType GetSignatureDocument(string ShipmentNumber, Quanotra.SelleVex.Tracking.Tracking.LanguageType Language, string BarcodeNumber, bool PostHeader) {
            Quanotra.SelleVex.Tracking.Tracking.GetSignatureDocumentRequest inValue = new Quanotra.SelleVex.Tracking.Tracking.GetSignatureDocumentRequest();
            inValue.ShipmentNumber = ShipmentNumber;
            inValue.Language = Language;
            inValue.BarcodeNumber = BarcodeNumber;
            inValue.PostHeader = PostHeader;
            Quanotra.SelleVex.Tracking.Tracking.GetSignatureDocumentResponse retVal = ((Quanotra.SelleVex.Tracking.Tracking.TrackAndTraceDFUWSPort)(this)).GetSignatureDocument(inValue);
            return retVal.Document;
        }
    }
}
