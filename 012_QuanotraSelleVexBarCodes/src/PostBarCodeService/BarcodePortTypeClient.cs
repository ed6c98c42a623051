/*
 * Wraps the BarcodePortType service contract in a ClientBase-derived proxy. It offers seven
 * operations, each in three calling styles: blocking, Begin/End with IAsyncResult, and event-based
 * Async methods that raise a Completed event. Each public call takes the bare body object and
 * packs it into the matching Request wrapper. It then goes through the explicit interface member,
 * which forwards to base.Channel, and unpacks the Response1 wrapper to its inner response. The
 * event-based path gives three cached delegates to ClientBase.InvokeAsync, which runs OnBegin,
 * later OnEnd, and finally the OnCompleted method that raises the typed event. The only
 * per-instance state is those cached delegates plus the event subscriptions.
 */
namespace Quanotra.SelleVex.BarCodes.PostBarCodeService {
    
    
    /// <summary>
    /// The class both derives from ClientBase and implements BarcodePortType itself. That is why
    /// every operation appears twice: once as an explicit interface member working on
    /// Request/Response1 message wrappers, and once publicly on the unwrapped body types. Being
    /// internal, it can only be constructed from within this assembly.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class BarcodePortTypeClient : System.ServiceModel.ClientBase<BarcodePortType>, BarcodePortType {
        
        /// <summary>
        /// Begin delegate for the event-based ValidateCombination path. It stays null until the
        /// first ValidateCombinationAsync call creates it, then is reused by every later call on
        /// this instance.
        /// </summary>
        private System.ServiceModel.ClientBase<BarcodePortType>.BeginOperationDelegate onBeginValidateCombinationDelegate;
        
        /// <summary>
        /// End delegate paired with the one above; also created lazily on the first
        /// ValidateCombinationAsync call.
        /// </summary>
        private System.ServiceModel.ClientBase<BarcodePortType>.EndOperationDelegate onEndValidateCombinationDelegate;
        
        /// <summary>
        /// Callback that InvokeAsync posts when a ValidateCombination call finishes; it turns the
        /// raw completion args into the typed ValidateCombinationCompleted event.
        /// </summary>
        private System.Threading.SendOrPostCallback onValidateCombinationCompletedDelegate;
        
        /// <summary>
        /// Same begin/end/completed triple as for ValidateCombination, here for GenerateLabel;
        /// filled lazily by GenerateLabelAsync.
        /// </summary>
        private System.ServiceModel.ClientBase<BarcodePortType>.BeginOperationDelegate onBeginGenerateLabelDelegate;
        
        private System.ServiceModel.ClientBase<BarcodePortType>.EndOperationDelegate onEndGenerateLabelDelegate;
        
        private System.Threading.SendOrPostCallback onGenerateLabelCompletedDelegate;
        
        /// <summary>
        /// Delegate triple for ReadServiceGroups, filled lazily by ReadServiceGroupsAsync.
        /// </summary>
        private System.ServiceModel.ClientBase<BarcodePortType>.BeginOperationDelegate onBeginReadServiceGroupsDelegate;
        
        private System.ServiceModel.ClientBase<BarcodePortType>.EndOperationDelegate onEndReadServiceGroupsDelegate;
        
        private System.Threading.SendOrPostCallback onReadServiceGroupsCompletedDelegate;
        
        /// <summary>
        /// Delegate triple for ReadBasicServices, filled lazily by ReadBasicServicesAsync.
        /// </summary>
        private System.ServiceModel.ClientBase<BarcodePortType>.BeginOperationDelegate onBeginReadBasicServicesDelegate;
        
        private System.ServiceModel.ClientBase<BarcodePortType>.EndOperationDelegate onEndReadBasicServicesDelegate;
        
        private System.Threading.SendOrPostCallback onReadBasicServicesCompletedDelegate;
        
        /// <summary>
        /// Delegate triple for ReadAdditionalServices, filled lazily by
        /// ReadAdditionalServicesAsync.
        /// </summary>
        private System.ServiceModel.ClientBase<BarcodePortType>.BeginOperationDelegate onBeginReadAdditionalServicesDelegate;
        
        private System.ServiceModel.ClientBase<BarcodePortType>.EndOperationDelegate onEndReadAdditionalServicesDelegate;
        
        private System.Threading.SendOrPostCallback onReadAdditionalServicesCompletedDelegate;
        
        /// <summary>
        /// Delegate triple for ReadDeliveryInstructions, filled lazily by
        /// ReadDeliveryInstructionsAsync.
        /// </summary>
        private System.ServiceModel.ClientBase<BarcodePortType>.BeginOperationDelegate onBeginReadDeliveryInstructionsDelegate;
        
        private System.ServiceModel.ClientBase<BarcodePortType>.EndOperationDelegate onEndReadDeliveryInstructionsDelegate;
        
        private System.Threading.SendOrPostCallback onReadDeliveryInstructionsCompletedDelegate;
        
        /// <summary>
        /// Delegate triple for ReadLabelLayouts, filled lazily by ReadLabelLayoutsAsync.
        /// </summary>
        private System.ServiceModel.ClientBase<BarcodePortType>.BeginOperationDelegate onBeginReadLabelLayoutsDelegate;
        
        private System.ServiceModel.ClientBase<BarcodePortType>.EndOperationDelegate onEndReadLabelLayoutsDelegate;
        
        private System.Threading.SendOrPostCallback onReadLabelLayoutsCompletedDelegate;

        /// <summary>
        /// Raised once for each ValidateCombinationAsync call that ends, whether it succeeded,
        /// failed or was cancelled. It is raised only if a handler is attached when the call
        /// completes; a call finishing with no subscriber loses its result and any error.
        /// </summary>
        public event System.EventHandler<ValidateCombinationCompletedEventArgs> ValidateCombinationCompleted;

        /// <summary>
        /// Completion event for GenerateLabelAsync; same rules as ValidateCombinationCompleted.
        /// </summary>
        public event System.EventHandler<GenerateLabelCompletedEventArgs> GenerateLabelCompleted;

        /// <summary>
        /// Completion event for ReadServiceGroupsAsync; handlers attached after the call ends see
        /// nothing for it.
        /// </summary>
        public event System.EventHandler<ReadServiceGroupsCompletedEventArgs> ReadServiceGroupsCompleted;

        /// <summary>
        /// Completion event for ReadBasicServicesAsync.
        /// </summary>
        public event System.EventHandler<ReadBasicServicesCompletedEventArgs> ReadBasicServicesCompleted;

        /// <summary>
        /// Completion event for ReadAdditionalServicesAsync.
        /// </summary>
        public event System.EventHandler<ReadAdditionalServicesCompletedEventArgs> ReadAdditionalServicesCompleted;

        /// <summary>
        /// Completion event for ReadDeliveryInstructionsAsync.
        /// </summary>
        public event System.EventHandler<ReadDeliveryInstructionsCompletedEventArgs> ReadDeliveryInstructionsCompleted;

        /// <summary>
        /// Completion event for ReadLabelLayoutsAsync.
        /// </summary>
        public event System.EventHandler<ReadLabelLayoutsCompletedEventArgs> ReadLabelLayoutsCompleted;

        /// <summary>
        /// Relies on ClientBase to find the endpoint for this contract in the application
        /// configuration, so a matching endpoint element must be present there.
        /// </summary>
        public BarcodePortTypeClient() {
        }

        /// <summary>
        /// Selects the named endpoint element from configuration and uses both its binding and its
        /// address.
        /// </summary>
        public BarcodePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        /// <summary>
        /// Takes the binding and behaviours from the named endpoint element but replaces its
        /// address with remoteAddress, given as a URI string.
        /// </summary>
        public BarcodePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        /// <summary>
        /// Like the string overload, but the address is an EndpointAddress, which can also carry
        /// identity and headers.
        /// </summary>
        public BarcodePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        /// <summary>
        /// Builds the client entirely from code with no configuration lookup. Binding and address
        /// must both be supplied; the contract comes from the generic argument.
        /// </summary>
        public BarcodePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Explicit contract member working on message wrappers. base.Channel is created by
        /// ClientBase on first access, and the client opens on its first call, so the first call of
        /// any operation on a new instance may also pay for channel setup.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidateCombinationResponse1 BarcodePortType.ValidateCombination(ValidateCombinationRequest request) {
            return base.Channel.ValidateCombination(request);
        }
        
        /// <summary>
        /// Blocking call; it returns only after the reply arrives. Service faults and communication
        /// errors surface here as exceptions thrown from the channel.
        /// </summary>
        public ValidateCombinationResponse ValidateCombination(ValidateCombination ValidateCombination1) {
            // A fresh wrapper per call, so concurrent calls never share request objects.
            ValidateCombinationRequest inValue = new ValidateCombinationRequest();
            inValue.ValidateCombination = ValidateCombination1;
            // The cast to BarcodePortType is the only way to reach the explicit member, which is
            // not public on the class itself.
            ValidateCombinationResponse1 retVal = ((BarcodePortType)(this)).ValidateCombination(inValue);
            // Unwraps the body, so callers never see the ValidateCombinationResponse1 envelope.
            return retVal.ValidateCombinationResponse;
        }
        
        /// <summary>
        /// Passes callback and asyncState straight through, so the channel invokes the caller's own
        /// callback on completion.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult BarcodePortType.BeginValidateCombination(ValidateCombinationRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateCombination(request, callback, asyncState);
        }
        
        /// <summary>
        /// The returned IAsyncResult must be handed to EndValidateCombination to obtain the reply
        /// or its exception. asyncState comes back unchanged as IAsyncResult.AsyncState.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::System.IAsyncResult BeginValidateCombination(ValidateCombination ValidateCombination, global::System.AsyncCallback callback, object asyncState) {
            ValidateCombinationRequest inValue = new ValidateCombinationRequest();
            inValue.ValidateCombination = ValidateCombination;
            return ((BarcodePortType)(this)).BeginValidateCombination(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit end member; the IAsyncResult must be the one returned by the matching begin
        /// call on this client.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidateCombinationResponse1 BarcodePortType.EndValidateCombination(global::System.IAsyncResult result) {
            return base.Channel.EndValidateCombination(result);
        }
        
        /// <summary>
        /// A failure of the remote call is thrown here, not from the begin call, so callers of the
        /// Begin/End pair must guard this call.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public ValidateCombinationResponse EndValidateCombination(global::System.IAsyncResult result) {
            ValidateCombinationResponse1 retVal = ((BarcodePortType)(this)).EndValidateCombination(result);
            return retVal.ValidateCombinationResponse;
        }
        
        /// <summary>
        /// Adapter matching ClientBase.BeginOperationDelegate. InvokeAsync hands back the array
        /// built in ValidateCombinationAsync, whose single element is the body, so index 0 is cast
        /// back. The callback and state here belong to InvokeAsync, not to the user.
        /// </summary>
        private global::System.IAsyncResult OnBeginValidateCombination(object[] inValues, global::System.AsyncCallback callback, object asyncState) {
            ValidateCombination inObj0 = ((ValidateCombination)(inValues[0]));
            return this.BeginValidateCombination(inObj0, callback, asyncState);
        }
        
        /// <summary>
        /// Adapter for EndOperationDelegate. It returns the response as a one-element array, which
        /// InvokeAsync exposes as Results on the completion args. An exception from
        /// EndValidateCombination is caught by InvokeAsync and delivered as Error rather than
        /// thrown.
        /// </summary>
        private object[] OnEndValidateCombination(global::System.IAsyncResult result) {
            ValidateCombinationResponse retVal = this.EndValidateCombination(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted through the SynchronizationContext that InvokeAsync captured when the call began,
        /// so in a UI application handlers run on the thread that started the call.
        /// </summary>
        private void OnValidateCombinationCompleted(object state) {
            if ((this.ValidateCombinationCompleted != null)) {
                // The state is the InvokeAsyncCompletedEventArgs built by InvokeAsync. Its
                // Results, Error, Cancelled and UserState are copied into the typed args in that
                // order.
                System.ServiceModel.ClientBase<BarcodePortType>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<BarcodePortType>.InvokeAsyncCompletedEventArgs)(state));
                this.ValidateCombinationCompleted(this, new ValidateCombinationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload; handlers will see a null UserState.
        /// </summary>
        public void ValidateCombinationAsync(ValidateCombination ValidateCombination) {
            this.ValidateCombinationAsync(ValidateCombination, null);
        }
        
        /// <summary>
        /// Starts the call and returns at once; the outcome arrives only through
        /// ValidateCombinationCompleted. userState travels unchanged to the event's UserState, so a
        /// handler can tell overlapping calls apart by it.
        /// </summary>
        public void ValidateCombinationAsync(ValidateCombination ValidateCombination, object userState) {
            // The three delegates are created on first use and kept in fields, so repeated calls
            // reuse the same delegate objects instead of allocating new ones.
            if ((this.onBeginValidateCombinationDelegate == null)) {
                this.onBeginValidateCombinationDelegate = new System.ServiceModel.ClientBase<BarcodePortType>.BeginOperationDelegate(this.OnBeginValidateCombination);
            }
            if ((this.onEndValidateCombinationDelegate == null)) {
                this.onEndValidateCombinationDelegate = new System.ServiceModel.ClientBase<BarcodePortType>.EndOperationDelegate(this.OnEndValidateCombination);
            }
            if ((this.onValidateCombinationCompletedDelegate == null)) {
                this.onValidateCombinationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidateCombinationCompleted);
            }
            // This argument array is what OnBeginValidateCombination later indexes at position 0.
            // Adding a parameter means growing this array and that cast together.
            base.InvokeAsync(this.onBeginValidateCombinationDelegate, new object[] {
                        ValidateCombination}, this.onEndValidateCombinationDelegate, this.onValidateCombinationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit GenerateLabel member on the wrappers; a direct pass-through to the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateLabelResponse1 BarcodePortType.GenerateLabel(GenerateLabelRequest request) {
            return base.Channel.GenerateLabel(request);
        }
        
        /// <summary>
        /// Blocking GenerateLabel: it wraps the body into a GenerateLabelRequest, calls through the
        /// explicit member, and returns the inner GenerateLabelResponse. Any channel exception
        /// propagates to the caller.
        /// </summary>
        public GenerateLabelResponse GenerateLabel(GenerateLabel GenerateLabel1) {
            GenerateLabelRequest inValue = new GenerateLabelRequest();
            inValue.GenerateLabel = GenerateLabel1;
            // The cast reaches the explicit member that talks to base.Channel.
            GenerateLabelResponse1 retVal = ((BarcodePortType)(this)).GenerateLabel(inValue);
            return retVal.GenerateLabelResponse;
        }
        
        /// <summary>
        /// Forwards callback and asyncState untouched to the channel's begin call.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult BarcodePortType.BeginGenerateLabel(GenerateLabelRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateLabel(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public begin variant; pair it with EndGenerateLabel using the returned IAsyncResult.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::System.IAsyncResult BeginGenerateLabel(GenerateLabel GenerateLabel, global::System.AsyncCallback callback, object asyncState) {
            GenerateLabelRequest inValue = new GenerateLabelRequest();
            inValue.GenerateLabel = GenerateLabel;
            return ((BarcodePortType)(this)).BeginGenerateLabel(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit end member; returns the wrapper holding the reply.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateLabelResponse1 BarcodePortType.EndGenerateLabel(global::System.IAsyncResult result) {
            return base.Channel.EndGenerateLabel(result);
        }
        
        /// <summary>
        /// Throws any failure from the remote GenerateLabel call; otherwise returns the unwrapped
        /// response.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public GenerateLabelResponse EndGenerateLabel(global::System.IAsyncResult result) {
            GenerateLabelResponse1 retVal = ((BarcodePortType)(this)).EndGenerateLabel(result);
            return retVal.GenerateLabelResponse;
        }
        
        /// <summary>
        /// Index 0 holds the body placed there by GenerateLabelAsync; the cast fails if that array
        /// is built differently.
        /// </summary>
        private global::System.IAsyncResult OnBeginGenerateLabel(object[] inValues, global::System.AsyncCallback callback, object asyncState) {
            GenerateLabel inObj0 = ((GenerateLabel)(inValues[0]));
            return this.BeginGenerateLabel(inObj0, callback, asyncState);
        }
        
        /// <summary>
        /// One-element result array that becomes Results in the completion args passed to
        /// OnGenerateLabelCompleted.
        /// </summary>
        private object[] OnEndGenerateLabel(global::System.IAsyncResult result) {
            GenerateLabelResponse retVal = this.EndGenerateLabel(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GenerateLabelCompleted on the captured synchronization context; it does nothing
        /// when no handler is attached.
        /// </summary>
        private void OnGenerateLabelCompleted(object state) {
            if ((this.GenerateLabelCompleted != null)) {
                System.ServiceModel.ClientBase<BarcodePortType>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<BarcodePortType>.InvokeAsyncCompletedEventArgs)(state));
                this.GenerateLabelCompleted(this, new GenerateLabelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null user state.
        /// </summary>
        public void GenerateLabelAsync(GenerateLabel GenerateLabel) {
            this.GenerateLabelAsync(GenerateLabel, null);
        }
        
        /// <summary>
        /// Non-blocking GenerateLabel; results, errors and cancellation all arrive through
        /// GenerateLabelCompleted.
        /// </summary>
        public void GenerateLabelAsync(GenerateLabel GenerateLabel, object userState) {
            // The delegates are created once per client instance and reused afterwards.
            if ((this.onBeginGenerateLabelDelegate == null)) {
                this.onBeginGenerateLabelDelegate = new System.ServiceModel.ClientBase<BarcodePortType>.BeginOperationDelegate(this.OnBeginGenerateLabel);
            }
            if ((this.onEndGenerateLabelDelegate == null)) {
                this.onEndGenerateLabelDelegate = new System.ServiceModel.ClientBase<BarcodePortType>.EndOperationDelegate(this.OnEndGenerateLabel);
            }
            if ((this.onGenerateLabelCompletedDelegate == null)) {
                this.onGenerateLabelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerateLabelCompleted);
            }
            // The body travels inside this one-element array to OnBeginGenerateLabel.
            base.InvokeAsync(this.onBeginGenerateLabelDelegate, new object[] {
                        GenerateLabel}, this.onEndGenerateLabelDelegate, this.onGenerateLabelCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit ReadServiceGroups member; forwards the wrapper to the channel unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReadServiceGroupsResponse1 BarcodePortType.ReadServiceGroups(ReadServiceGroupsRequest request) {
            return base.Channel.ReadServiceGroups(request);
        }
        
        /// <summary>
        /// Blocking ReadServiceGroups: it builds the request wrapper, calls through the interface,
        /// and unwraps ReadServiceGroupsResponse. Errors propagate as exceptions.
        /// </summary>
        public ReadServiceGroupsResponse ReadServiceGroups(ReadServiceGroups ReadServiceGroups1) {
            ReadServiceGroupsRequest inValue = new ReadServiceGroupsRequest();
            inValue.ReadServiceGroups = ReadServiceGroups1;
            ReadServiceGroupsResponse1 retVal = ((BarcodePortType)(this)).ReadServiceGroups(inValue);
            return retVal.ReadServiceGroupsResponse;
        }
        
        /// <summary>
        /// Begin side on the wrappers; the caller's callback and state are passed straight through.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult BarcodePortType.BeginReadServiceGroups(ReadServiceGroupsRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReadServiceGroups(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the body before starting the call; the result must later go to
        /// EndReadServiceGroups.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::System.IAsyncResult BeginReadServiceGroups(ReadServiceGroups ReadServiceGroups, global::System.AsyncCallback callback, object asyncState) {
            ReadServiceGroupsRequest inValue = new ReadServiceGroupsRequest();
            inValue.ReadServiceGroups = ReadServiceGroups;
            return ((BarcodePortType)(this)).BeginReadServiceGroups(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit end member returning the raw response wrapper.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReadServiceGroupsResponse1 BarcodePortType.EndReadServiceGroups(global::System.IAsyncResult result) {
            return base.Channel.EndReadServiceGroups(result);
        }
        
        /// <summary>
        /// Completes the begin call; a remote failure is thrown here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public ReadServiceGroupsResponse EndReadServiceGroups(global::System.IAsyncResult result) {
            ReadServiceGroupsResponse1 retVal = ((BarcodePortType)(this)).EndReadServiceGroups(result);
            return retVal.ReadServiceGroupsResponse;
        }
        
        /// <summary>
        /// Recovers the ReadServiceGroups body from slot 0 of the array that ReadServiceGroupsAsync
        /// built.
        /// </summary>
        private global::System.IAsyncResult OnBeginReadServiceGroups(object[] inValues, global::System.AsyncCallback callback, object asyncState) {
            ReadServiceGroups inObj0 = ((ReadServiceGroups)(inValues[0]));
            return this.BeginReadServiceGroups(inObj0, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the single response for InvokeAsync, which passes it on as Results.
        /// </summary>
        private object[] OnEndReadServiceGroups(global::System.IAsyncResult result) {
            ReadServiceGroupsResponse retVal = this.EndReadServiceGroups(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds ReadServiceGroupsCompletedEventArgs from the raw args; it is skipped when nobody
        /// is subscribed.
        /// </summary>
        private void OnReadServiceGroupsCompleted(object state) {
            if ((this.ReadServiceGroupsCompleted != null)) {
                System.ServiceModel.ClientBase<BarcodePortType>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<BarcodePortType>.InvokeAsyncCompletedEventArgs)(state));
                this.ReadServiceGroupsCompleted(this, new ReadServiceGroupsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null-state overload of the event-based call.
        /// </summary>
        public void ReadServiceGroupsAsync(ReadServiceGroups ReadServiceGroups) {
            this.ReadServiceGroupsAsync(ReadServiceGroups, null);
        }
        
        /// <summary>
        /// Starts ReadServiceGroups without blocking; watch ReadServiceGroupsCompleted for the
        /// outcome.
        /// </summary>
        public void ReadServiceGroupsAsync(ReadServiceGroups ReadServiceGroups, object userState) {
            // The cached delegates are built only on the first event-based call for this
            // operation.
            if ((this.onBeginReadServiceGroupsDelegate == null)) {
                this.onBeginReadServiceGroupsDelegate = new System.ServiceModel.ClientBase<BarcodePortType>.BeginOperationDelegate(this.OnBeginReadServiceGroups);
            }
            if ((this.onEndReadServiceGroupsDelegate == null)) {
                this.onEndReadServiceGroupsDelegate = new System.ServiceModel.ClientBase<BarcodePortType>.EndOperationDelegate(this.OnEndReadServiceGroups);
            }
            if ((this.onReadServiceGroupsCompletedDelegate == null)) {
                this.onReadServiceGroupsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReadServiceGroupsCompleted);
            }
            // InvokeAsync drives begin, end and the completion post for this call.
            base.InvokeAsync(this.onBeginReadServiceGroupsDelegate, new object[] {
                        ReadServiceGroups}, this.onEndReadServiceGroupsDelegate, this.onReadServiceGroupsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit ReadBasicServices member forwarding the wrapper to the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReadBasicServicesResponse1 BarcodePortType.ReadBasicServices(ReadBasicServicesRequest request) {
            return base.Channel.ReadBasicServices(request);
        }
        
        /// <summary>
        /// Blocking ReadBasicServices: it wraps the body, calls through the explicit member, and
        /// returns the inner ReadBasicServicesResponse.
        /// </summary>
        public ReadBasicServicesResponse ReadBasicServices(ReadBasicServices ReadBasicServices1) {
            ReadBasicServicesRequest inValue = new ReadBasicServicesRequest();
            inValue.ReadBasicServices = ReadBasicServices1;
            ReadBasicServicesResponse1 retVal = ((BarcodePortType)(this)).ReadBasicServices(inValue);
            return retVal.ReadBasicServicesResponse;
        }
        
        /// <summary>
        /// Begin side on the wrappers; callback and state go to the channel unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult BarcodePortType.BeginReadBasicServices(ReadBasicServicesRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReadBasicServices(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public begin variant; complete it with EndReadBasicServices.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::System.IAsyncResult BeginReadBasicServices(ReadBasicServices ReadBasicServices, global::System.AsyncCallback callback, object asyncState) {
            ReadBasicServicesRequest inValue = new ReadBasicServicesRequest();
            inValue.ReadBasicServices = ReadBasicServices;
            return ((BarcodePortType)(this)).BeginReadBasicServices(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit end member returning the response wrapper.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReadBasicServicesResponse1 BarcodePortType.EndReadBasicServices(global::System.IAsyncResult result) {
            return base.Channel.EndReadBasicServices(result);
        }
        
        /// <summary>
        /// Unwraps the reply; exceptions from the remote call are thrown here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public ReadBasicServicesResponse EndReadBasicServices(global::System.IAsyncResult result) {
            ReadBasicServicesResponse1 retVal = ((BarcodePortType)(this)).EndReadBasicServices(result);
            return retVal.ReadBasicServicesResponse;
        }
        
        /// <summary>
        /// Slot 0 of the array from ReadBasicServicesAsync holds the body.
        /// </summary>
        private global::System.IAsyncResult OnBeginReadBasicServices(object[] inValues, global::System.AsyncCallback callback, object asyncState) {
            ReadBasicServices inObj0 = ((ReadBasicServices)(inValues[0]));
            return this.BeginReadBasicServices(inObj0, callback, asyncState);
        }
        
        /// <summary>
        /// The one-element array becomes Results for the completion callback.
        /// </summary>
        private object[] OnEndReadBasicServices(global::System.IAsyncResult result) {
            ReadBasicServicesResponse retVal = this.EndReadBasicServices(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the raw args into ReadBasicServicesCompletedEventArgs and raises the event if a
        /// handler exists.
        /// </summary>
        private void OnReadBasicServicesCompleted(object state) {
            if ((this.ReadBasicServicesCompleted != null)) {
                System.ServiceModel.ClientBase<BarcodePortType>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<BarcodePortType>.InvokeAsyncCompletedEventArgs)(state));
                this.ReadBasicServicesCompleted(this, new ReadBasicServicesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null user state.
        /// </summary>
        public void ReadBasicServicesAsync(ReadBasicServices ReadBasicServices) {
            this.ReadBasicServicesAsync(ReadBasicServices, null);
        }
        
        /// <summary>
        /// Event-based ReadBasicServices; returns immediately and reports through
        /// ReadBasicServicesCompleted.
        /// </summary>
        public void ReadBasicServicesAsync(ReadBasicServices ReadBasicServices, object userState) {
            // Each delegate is created lazily once, then kept for later calls.
            if ((this.onBeginReadBasicServicesDelegate == null)) {
                this.onBeginReadBasicServicesDelegate = new System.ServiceModel.ClientBase<BarcodePortType>.BeginOperationDelegate(this.OnBeginReadBasicServices);
            }
            if ((this.onEndReadBasicServicesDelegate == null)) {
                this.onEndReadBasicServicesDelegate = new System.ServiceModel.ClientBase<BarcodePortType>.EndOperationDelegate(this.OnEndReadBasicServices);
            }
            if ((this.onReadBasicServicesCompletedDelegate == null)) {
                this.onReadBasicServicesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReadBasicServicesCompleted);
            }
            // The single-element argument array must stay in step with the index used in
            // OnBeginReadBasicServices.
            base.InvokeAsync(this.onBeginReadBasicServicesDelegate, new object[] {
                        ReadBasicServices}, this.onEndReadBasicServicesDelegate, this.onReadBasicServicesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit ReadAdditionalServices member forwarding to the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReadAdditionalServicesResponse1 BarcodePortType.ReadAdditionalServices(ReadAdditionalServicesRequest request) {
            return base.Channel.ReadAdditionalServices(request);
        }
        
        /// <summary>
        /// Blocking ReadAdditionalServices: request wrapper in, inner
        /// ReadAdditionalServicesResponse out, and channel exceptions pass through.
        /// </summary>
        public ReadAdditionalServicesResponse ReadAdditionalServices(ReadAdditionalServices ReadAdditionalServices1) {
            ReadAdditionalServicesRequest inValue = new ReadAdditionalServicesRequest();
            inValue.ReadAdditionalServices = ReadAdditionalServices1;
            ReadAdditionalServicesResponse1 retVal = ((BarcodePortType)(this)).ReadAdditionalServices(inValue);
            return retVal.ReadAdditionalServicesResponse;
        }
        
        /// <summary>
        /// Begin side on the wrappers; no argument is altered.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult BarcodePortType.BeginReadAdditionalServices(ReadAdditionalServicesRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReadAdditionalServices(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the body and starts the call; finish it with EndReadAdditionalServices.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::System.IAsyncResult BeginReadAdditionalServices(ReadAdditionalServices ReadAdditionalServices, global::System.AsyncCallback callback, object asyncState) {
            ReadAdditionalServicesRequest inValue = new ReadAdditionalServicesRequest();
            inValue.ReadAdditionalServices = ReadAdditionalServices;
            return ((BarcodePortType)(this)).BeginReadAdditionalServices(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit end member returning the wrapper.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReadAdditionalServicesResponse1 BarcodePortType.EndReadAdditionalServices(global::System.IAsyncResult result) {
            return base.Channel.EndReadAdditionalServices(result);
        }
        
        /// <summary>
        /// Unwraps the response; a failed call throws here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public ReadAdditionalServicesResponse EndReadAdditionalServices(global::System.IAsyncResult result) {
            ReadAdditionalServicesResponse1 retVal = ((BarcodePortType)(this)).EndReadAdditionalServices(result);
            return retVal.ReadAdditionalServicesResponse;
        }
        
        /// <summary>
        /// Takes the body back out of the array built by ReadAdditionalServicesAsync.
        /// </summary>
        private global::System.IAsyncResult OnBeginReadAdditionalServices(object[] inValues, global::System.AsyncCallback callback, object asyncState) {
            ReadAdditionalServices inObj0 = ((ReadAdditionalServices)(inValues[0]));
            return this.BeginReadAdditionalServices(inObj0, callback, asyncState);
        }
        
        /// <summary>
        /// Hands InvokeAsync a one-element result array.
        /// </summary>
        private object[] OnEndReadAdditionalServices(global::System.IAsyncResult result) {
            ReadAdditionalServicesResponse retVal = this.EndReadAdditionalServices(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ReadAdditionalServicesCompleted with the copied result, error, cancel flag and
        /// user state, but only if subscribed.
        /// </summary>
        private void OnReadAdditionalServicesCompleted(object state) {
            if ((this.ReadAdditionalServicesCompleted != null)) {
                System.ServiceModel.ClientBase<BarcodePortType>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<BarcodePortType>.InvokeAsyncCompletedEventArgs)(state));
                this.ReadAdditionalServicesCompleted(this, new ReadAdditionalServicesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null-state overload.
        /// </summary>
        public void ReadAdditionalServicesAsync(ReadAdditionalServices ReadAdditionalServices) {
            this.ReadAdditionalServicesAsync(ReadAdditionalServices, null);
        }
        
        /// <summary>
        /// Non-blocking ReadAdditionalServices; the outcome arrives only through
        /// ReadAdditionalServicesCompleted.
        /// </summary>
        public void ReadAdditionalServicesAsync(ReadAdditionalServices ReadAdditionalServices, object userState) {
            // Lazy, once-per-instance creation of the three delegates.
            if ((this.onBeginReadAdditionalServicesDelegate == null)) {
                this.onBeginReadAdditionalServicesDelegate = new System.ServiceModel.ClientBase<BarcodePortType>.BeginOperationDelegate(this.OnBeginReadAdditionalServices);
            }
            if ((this.onEndReadAdditionalServicesDelegate == null)) {
                this.onEndReadAdditionalServicesDelegate = new System.ServiceModel.ClientBase<BarcodePortType>.EndOperationDelegate(this.OnEndReadAdditionalServices);
            }
            if ((this.onReadAdditionalServicesCompletedDelegate == null)) {
                this.onReadAdditionalServicesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReadAdditionalServicesCompleted);
            }
            // InvokeAsync captures the current synchronization context here for the later
            // completion post.
            base.InvokeAsync(this.onBeginReadAdditionalServicesDelegate, new object[] {
                        ReadAdditionalServices}, this.onEndReadAdditionalServicesDelegate, this.onReadAdditionalServicesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit ReadDeliveryInstructions member forwarding to the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReadDeliveryInstructionsResponse1 BarcodePortType.ReadDeliveryInstructions(ReadDeliveryInstructionsRequest request) {
            return base.Channel.ReadDeliveryInstructions(request);
        }
        
        /// <summary>
        /// Blocking ReadDeliveryInstructions: it wraps the body, calls the explicit member, and
        /// returns the inner ReadDeliveryInstructionsResponse.
        /// </summary>
        public ReadDeliveryInstructionsResponse ReadDeliveryInstructions(ReadDeliveryInstructions ReadDeliveryInstructions1) {
            ReadDeliveryInstructionsRequest inValue = new ReadDeliveryInstructionsRequest();
            inValue.ReadDeliveryInstructions = ReadDeliveryInstructions1;
            ReadDeliveryInstructionsResponse1 retVal = ((BarcodePortType)(this)).ReadDeliveryInstructions(inValue);
            return retVal.ReadDeliveryInstructionsResponse;
        }
        
        /// <summary>
        /// Begin side on the wrappers; callback and state pass through.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult BarcodePortType.BeginReadDeliveryInstructions(ReadDeliveryInstructionsRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReadDeliveryInstructions(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public begin variant; the returned IAsyncResult goes to EndReadDeliveryInstructions.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::System.IAsyncResult BeginReadDeliveryInstructions(ReadDeliveryInstructions ReadDeliveryInstructions, global::System.AsyncCallback callback, object asyncState) {
            ReadDeliveryInstructionsRequest inValue = new ReadDeliveryInstructionsRequest();
            inValue.ReadDeliveryInstructions = ReadDeliveryInstructions;
            return ((BarcodePortType)(this)).BeginReadDeliveryInstructions(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit end member returning the wrapper.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReadDeliveryInstructionsResponse1 BarcodePortType.EndReadDeliveryInstructions(global::System.IAsyncResult result) {
            return base.Channel.EndReadDeliveryInstructions(result);
        }
        
        /// <summary>
        /// Unwraps the reply; remote failures are thrown here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public ReadDeliveryInstructionsResponse EndReadDeliveryInstructions(global::System.IAsyncResult result) {
            ReadDeliveryInstructionsResponse1 retVal = ((BarcodePortType)(this)).EndReadDeliveryInstructions(result);
            return retVal.ReadDeliveryInstructionsResponse;
        }
        
        /// <summary>
        /// Body recovered from slot 0 of the array built by ReadDeliveryInstructionsAsync.
        /// </summary>
        private global::System.IAsyncResult OnBeginReadDeliveryInstructions(object[] inValues, global::System.AsyncCallback callback, object asyncState) {
            ReadDeliveryInstructions inObj0 = ((ReadDeliveryInstructions)(inValues[0]));
            return this.BeginReadDeliveryInstructions(inObj0, callback, asyncState);
        }
        
        /// <summary>
        /// Single response wrapped in an array for InvokeAsync.
        /// </summary>
        private object[] OnEndReadDeliveryInstructions(global::System.IAsyncResult result) {
            ReadDeliveryInstructionsResponse retVal = this.EndReadDeliveryInstructions(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ReadDeliveryInstructionsCompleted on the captured context when a handler is
        /// attached.
        /// </summary>
        private void OnReadDeliveryInstructionsCompleted(object state) {
            if ((this.ReadDeliveryInstructionsCompleted != null)) {
                System.ServiceModel.ClientBase<BarcodePortType>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<BarcodePortType>.InvokeAsyncCompletedEventArgs)(state));
                this.ReadDeliveryInstructionsCompleted(this, new ReadDeliveryInstructionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that supplies a null user state.
        /// </summary>
        public void ReadDeliveryInstructionsAsync(ReadDeliveryInstructions ReadDeliveryInstructions) {
            this.ReadDeliveryInstructionsAsync(ReadDeliveryInstructions, null);
        }
        
        /// <summary>
        /// Event-based ReadDeliveryInstructions; returns at once and reports through
        /// ReadDeliveryInstructionsCompleted.
        /// </summary>
        public void ReadDeliveryInstructionsAsync(ReadDeliveryInstructions ReadDeliveryInstructions, object userState) {
            // The delegates are created on first use and reused by later calls.
            if ((this.onBeginReadDeliveryInstructionsDelegate == null)) {
                this.onBeginReadDeliveryInstructionsDelegate = new System.ServiceModel.ClientBase<BarcodePortType>.BeginOperationDelegate(this.OnBeginReadDeliveryInstructions);
            }
            if ((this.onEndReadDeliveryInstructionsDelegate == null)) {
                this.onEndReadDeliveryInstructionsDelegate = new System.ServiceModel.ClientBase<BarcodePortType>.EndOperationDelegate(this.OnEndReadDeliveryInstructions);
            }
            if ((this.onReadDeliveryInstructionsCompletedDelegate == null)) {
                this.onReadDeliveryInstructionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReadDeliveryInstructionsCompleted);
            }
            // The body is wrapped in a one-element array for OnBeginReadDeliveryInstructions.
            base.InvokeAsync(this.onBeginReadDeliveryInstructionsDelegate, new object[] {
                        ReadDeliveryInstructions}, this.onEndReadDeliveryInstructionsDelegate, this.onReadDeliveryInstructionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit ReadLabelLayouts member forwarding to the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReadLabelLayoutsResponse1 BarcodePortType.ReadLabelLayouts(ReadLabelLayoutsRequest request) {
            return base.Channel.ReadLabelLayouts(request);
        }
        
        /// <summary>
        /// Blocking ReadLabelLayouts: it wraps the body, calls through the explicit member, and
        /// unwraps ReadLabelLayoutsResponse.
        /// </summary>
        public ReadLabelLayoutsResponse ReadLabelLayouts(ReadLabelLayouts ReadLabelLayouts1) {
            ReadLabelLayoutsRequest inValue = new ReadLabelLayoutsRequest();
            inValue.ReadLabelLayouts = ReadLabelLayouts1;
            ReadLabelLayoutsResponse1 retVal = ((BarcodePortType)(this)).ReadLabelLayouts(inValue);
            return retVal.ReadLabelLayoutsResponse;
        }
        
        /// <summary>
        /// Begin side on the wrappers with callback and state unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult BarcodePortType.BeginReadLabelLayouts(ReadLabelLayoutsRequest request, global::System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReadLabelLayouts(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public begin variant; complete it with EndReadLabelLayouts.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public global::System.IAsyncResult BeginReadLabelLayouts(ReadLabelLayouts ReadLabelLayouts, global::System.AsyncCallback callback, object asyncState) {
            ReadLabelLayoutsRequest inValue = new ReadLabelLayoutsRequest();
            inValue.ReadLabelLayouts = ReadLabelLayouts;
            return ((BarcodePortType)(this)).BeginReadLabelLayouts(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Explicit end member returning the wrapper.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ReadLabelLayoutsResponse1 BarcodePortType.EndReadLabelLayouts(global::System.IAsyncResult result) {
            return base.Channel.EndReadLabelLayouts(result);
        }
        
        /// <summary>
        /// Unwraps the reply; a failed call throws from here.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public ReadLabelLayoutsResponse EndReadLabelLayouts(global::System.IAsyncResult result) {
            ReadLabelLayoutsResponse1 retVal = ((BarcodePortType)(this)).EndReadLabelLayouts(result);
            return retVal.ReadLabelLayoutsResponse;
        }
        
        /// <summary>
        /// Slot 0 holds the body placed there by ReadLabelLayoutsAsync.
        /// </summary>
        private global::System.IAsyncResult OnBeginReadLabelLayouts(object[] inValues, global::System.AsyncCallback callback, object asyncState) {
            ReadLabelLayouts inObj0 = ((ReadLabelLayouts)(inValues[0]));
            return this.BeginReadLabelLayouts(inObj0, callback, asyncState);
        }
        
        /// <summary>
        /// The response goes into a one-element array that InvokeAsync exposes as Results.
        /// </summary>
        private object[] OnEndReadLabelLayouts(global::System.IAsyncResult result) {
            ReadLabelLayoutsResponse retVal = this.EndReadLabelLayouts(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds ReadLabelLayoutsCompletedEventArgs and raises the event only if someone is
        /// subscribed.
        /// </summary>
        private void OnReadLabelLayoutsCompleted(object state) {
            if ((this.ReadLabelLayoutsCompleted != null)) {
                System.ServiceModel.ClientBase<BarcodePortType>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<BarcodePortType>.InvokeAsyncCompletedEventArgs)(state));
                this.ReadLabelLayoutsCompleted(this, new ReadLabelLayoutsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null user state.
        /// </summary>
        public void ReadLabelLayoutsAsync(ReadLabelLayouts ReadLabelLayouts) {
            this.ReadLabelLayoutsAsync(ReadLabelLayouts, null);
        }
        
        /// <summary>
        /// Non-blocking ReadLabelLayouts; results, errors and cancellation come through
        /// ReadLabelLayoutsCompleted.
        /// </summary>
        public void ReadLabelLayoutsAsync(ReadLabelLayouts ReadLabelLayouts, object userState) {
            // Lazily builds the delegate triple once for this client instance.
            if ((this.onBeginReadLabelLayoutsDelegate == null)) {
                this.onBeginReadLabelLayoutsDelegate = new System.ServiceModel.ClientBase<BarcodePortType>.BeginOperationDelegate(this.OnBeginReadLabelLayouts);
            }
            if ((this.onEndReadLabelLayoutsDelegate == null)) {
                this.onEndReadLabelLayoutsDelegate = new System.ServiceModel.ClientBase<BarcodePortType>.EndOperationDelegate(this.OnEndReadLabelLayouts);
            }
            if ((this.onReadLabelLayoutsCompletedDelegate == null)) {
                this.onReadLabelLayoutsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReadLabelLayoutsCompleted);
            }
            // Hands the delegates, the one-element argument array and userState to InvokeAsync,
            // which runs the whole call.
            base.InvokeAsync(this.onBeginReadLabelLayoutsDelegate, new object[] {
                        ReadLabelLayouts}, this.onEndReadLabelLayoutsDelegate, this.onReadLabelLayoutsCompletedDelegate, userState);
        }
    }
}
