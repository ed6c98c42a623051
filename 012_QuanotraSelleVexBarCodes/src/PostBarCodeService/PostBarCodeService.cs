namespace Quanotra.SelleVex.BarCodes.PostBarCodeService {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.mypostbusiness.ch/wsbc/barcode/v2_0/types")]
    public enum Language {
        
        /// <remarks/>
        de,
        
        /// <remarks/>
        fr,
        
        /// <remarks/>
        it,
        
        /// <remarks/>
        en,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://www.mypostbusiness.ch/wsbc/barcode/v2_0/types")]
    public enum PrintAddressesType {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        OnlyRecipient,
        
        /// <remarks/>
        RecipientAndCustomer,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://www.mypostbusiness.ch/wsbc/barcode/v2_0", ConfigurationName="PostBarCodeService.BarcodePortType")]
    internal interface BarcodePortType {
        
        // CODEGEN: Generating message contract since the operation ValidateCombination is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="ValidateCombination", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quanotra.SelleVex.BarCodes.PostBarCodeService.ValidateCombinationResponse1 ValidateCombination(Quanotra.SelleVex.BarCodes.PostBarCodeService.ValidateCombinationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="ValidateCombination", ReplyAction="*")]
        System.IAsyncResult BeginValidateCombination(Quanotra.SelleVex.BarCodes.PostBarCodeService.ValidateCombinationRequest request, System.AsyncCallback callback, object asyncState);
        
        Quanotra.SelleVex.BarCodes.PostBarCodeService.ValidateCombinationResponse1 EndValidateCombination(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation GenerateLabel is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="GenerateLabel", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quanotra.SelleVex.BarCodes.PostBarCodeService.GenerateLabelResponse1 GenerateLabel(Quanotra.SelleVex.BarCodes.PostBarCodeService.GenerateLabelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="GenerateLabel", ReplyAction="*")]
        System.IAsyncResult BeginGenerateLabel(Quanotra.SelleVex.BarCodes.PostBarCodeService.GenerateLabelRequest request, System.AsyncCallback callback, object asyncState);
        
        Quanotra.SelleVex.BarCodes.PostBarCodeService.GenerateLabelResponse1 EndGenerateLabel(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation ReadServiceGroups is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="ReadServiceGroups", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quanotra.SelleVex.BarCodes.PostBarCodeService.ReadServiceGroupsResponse1 ReadServiceGroups(Quanotra.SelleVex.BarCodes.PostBarCodeService.ReadServiceGroupsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="ReadServiceGroups", ReplyAction="*")]
        System.IAsyncResult BeginReadServiceGroups(Quanotra.SelleVex.BarCodes.PostBarCodeService.ReadServiceGroupsRequest request, System.AsyncCallback callback, object asyncState);
        
        Quanotra.SelleVex.BarCodes.PostBarCodeService.ReadServiceGroupsResponse1 EndReadServiceGroups(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation ReadBasicServices is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="ReadBasicServices", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quanotra.SelleVex.BarCodes.PostBarCodeService.ReadBasicServicesResponse1 ReadBasicServices(Quanotra.SelleVex.BarCodes.PostBarCodeService.ReadBasicServicesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="ReadBasicServices", ReplyAction="*")]
        System.IAsyncResult BeginReadBasicServices(Quanotra.SelleVex.BarCodes.PostBarCodeService.ReadBasicServicesRequest request, System.AsyncCallback callback, object asyncState);
        
        Quanotra.SelleVex.BarCodes.PostBarCodeService.ReadBasicServicesResponse1 EndReadBasicServices(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation ReadAdditionalServices is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="ReadAdditionalServices", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quanotra.SelleVex.BarCodes.PostBarCodeService.ReadAdditionalServicesResponse1 ReadAdditionalServices(Quanotra.SelleVex.BarCodes.PostBarCodeService.ReadAdditionalServicesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="ReadAdditionalServices", ReplyAction="*")]
        System.IAsyncResult BeginReadAdditionalServices(Quanotra.SelleVex.BarCodes.PostBarCodeService.ReadAdditionalServicesRequest request, System.AsyncCallback callback, object asyncState);
        
        Quanotra.SelleVex.BarCodes.PostBarCodeService.ReadAdditionalServicesResponse1 EndReadAdditionalServices(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation ReadDeliveryInstructions is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="ReadDeliveryInstructions", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quanotra.SelleVex.BarCodes.PostBarCodeService.ReadDeliveryInstructionsResponse1 ReadDeliveryInstructions(Quanotra.SelleVex.BarCodes.PostBarCodeService.ReadDeliveryInstructionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="ReadDeliveryInstructions", ReplyAction="*")]
        System.IAsyncResult BeginReadDeliveryInstructions(Quanotra.SelleVex.BarCodes.PostBarCodeService.ReadDeliveryInstructionsRequest request, System.AsyncCallback callback, object asyncState);
        
        Quanotra.SelleVex.BarCodes.PostBarCodeService.ReadDeliveryInstructionsResponse1 EndReadDeliveryInstructions(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation ReadLabelLayouts is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="ReadLabelLayouts", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MessageType))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Quanotra.SelleVex.BarCodes.PostBarCodeService.ReadLabelLayoutsResponse1 ReadLabelLayouts(Quanotra.SelleVex.BarCodes.PostBarCodeService.ReadLabelLayoutsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="ReadLabelLayouts", ReplyAction="*")]
        System.IAsyncResult BeginReadLabelLayouts(Quanotra.SelleVex.BarCodes.PostBarCodeService.ReadLabelLayoutsRequest request, System.AsyncCallback callback, object asyncState);
        
        Quanotra.SelleVex.BarCodes.PostBarCodeService.ReadLabelLayoutsResponse1 EndReadLabelLayouts(System.IAsyncResult result);
    }
}
