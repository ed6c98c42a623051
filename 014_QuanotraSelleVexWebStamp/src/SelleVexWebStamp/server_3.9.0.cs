namespace Quanotra.SelleVex.WebStamp.SelleVexWebStamp {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.sso.post.ch/business/soap_v3/literal/user/")]
    public class wsws_cash_on_delivery : object, System.ComponentModel.INotifyPropertyChanged {
        
        private wsws_cash_on_delivery_transaction_type transaction_typeField;

        private string esr_customer_numberField;

        private string ibanField;

        private wsws_address beneficiaryField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public wsws_cash_on_delivery_transaction_type transaction_type {
            get {
                return this.transaction_typeField;
            }
            set {
                this.transaction_typeField = value;
                this.RaisePropertyChanged("transaction_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string esr_customer_number {
            get {
                return this.esr_customer_numberField;
            }
            set {
                this.esr_customer_numberField = value;
                this.RaisePropertyChanged("esr_customer_number");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string iban {
            get {
                return this.ibanField;
            }
            set {
                this.ibanField = value;
                this.RaisePropertyChanged("iban");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public wsws_address beneficiary {
            get {
                return this.beneficiaryField;
            }
            set {
                this.beneficiaryField = value;
                this.RaisePropertyChanged("beneficiary");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged;
                do {
                    propertyChanged = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, handler2, propertyChanged);
                }
                while (((object)handler != (object)propertyChanged));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged;
                do {
                    propertyChanged = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, handler2, propertyChanged);
                }
                while (((object)handler != (object)propertyChanged));
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace Quanotra.SelleVex.WebStamp.SelleVexWebStamp {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.sso.post.ch/business/soap_v3/literal/user/")]
    public class wsws_address : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string organizationField;

        private string titleField;

        private string firstnameField;

        private string lastnameField;

        private string additionField;

        private string streetField;

        private string poboxField;

        private wsws_address_pobox_lang pobox_langField;

        private bool pobox_langFieldSpecified;

        private string pobox_nrField;

        private string zipField;

        private string cityField;

        private string countryField;

        private string referenceField;

        private string contact_personField;

        private string contact_phoneField;

        private string contact_mobileField;

        private string contact_emailField;

        private int pickup_sizeField;

        private string company_additionField;

        private float cash_on_delivery_amountField;

        private string cash_on_delivery_esrField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string organization {
            get {
                return this.organizationField;
            }
            set {
                this.organizationField = value;
                this.RaisePropertyChanged("organization");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
                this.RaisePropertyChanged("title");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string firstname {
            get {
                return this.firstnameField;
            }
            set {
                this.firstnameField = value;
                this.RaisePropertyChanged("firstname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string lastname {
            get {
                return this.lastnameField;
            }
            set {
                this.lastnameField = value;
                this.RaisePropertyChanged("lastname");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string addition {
            get {
                return this.additionField;
            }
            set {
                this.additionField = value;
                this.RaisePropertyChanged("addition");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
                this.RaisePropertyChanged("street");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pobox {
            get {
                return this.poboxField;
            }
            set {
                this.poboxField = value;
                this.RaisePropertyChanged("pobox");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public wsws_address_pobox_lang pobox_lang {
            get {
                return this.pobox_langField;
            }
            set {
                this.pobox_langField = value;
                this.RaisePropertyChanged("pobox_lang");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pobox_langSpecified {
            get {
                return this.pobox_langFieldSpecified;
            }
            set {
                this.pobox_langFieldSpecified = value;
                this.RaisePropertyChanged("pobox_langSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pobox_nr {
            get {
                return this.pobox_nrField;
            }
            set {
                this.pobox_nrField = value;
                this.RaisePropertyChanged("pobox_nr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
                this.RaisePropertyChanged("zip");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
                this.RaisePropertyChanged("city");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
                this.RaisePropertyChanged("country");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
                this.RaisePropertyChanged("reference");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string contact_person {
            get {
                return this.contact_personField;
            }
            set {
                this.contact_personField = value;
                this.RaisePropertyChanged("contact_person");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string contact_phone {
            get {
                return this.contact_phoneField;
            }
            set {
                this.contact_phoneField = value;
                this.RaisePropertyChanged("contact_phone");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string contact_mobile {
            get {
                return this.contact_mobileField;
            }
            set {
                this.contact_mobileField = value;
                this.RaisePropertyChanged("contact_mobile");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string contact_email {
            get {
                return this.contact_emailField;
            }
            set {
                this.contact_emailField = value;
                this.RaisePropertyChanged("contact_email");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int pickup_size {
            get {
                return this.pickup_sizeField;
            }
            set {
                this.pickup_sizeField = value;
                this.RaisePropertyChanged("pickup_size");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string company_addition {
            get {
                return this.company_additionField;
            }
            set {
                this.company_additionField = value;
                this.RaisePropertyChanged("company_addition");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public float cash_on_delivery_amount {
            get {
                return this.cash_on_delivery_amountField;
            }
            set {
                this.cash_on_delivery_amountField = value;
                this.RaisePropertyChanged("cash_on_delivery_amount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cash_on_delivery_esr {
            get {
                return this.cash_on_delivery_esrField;
            }
            set {
                this.cash_on_delivery_esrField = value;
                this.RaisePropertyChanged("cash_on_delivery_esr");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged;
                do {
                    propertyChanged = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, handler2, propertyChanged);
                }
                while (((object)handler != (object)propertyChanged));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged;
                do {
                    propertyChanged = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, handler2, propertyChanged);
                }
                while (((object)handler != (object)propertyChanged));
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace Quanotra.SelleVex.WebStamp.SelleVexWebStamp {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.sso.post.ch/business/soap_v3/literal/user/")]
    public class order_request : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int productField;

        private bool singleField;

        private order_request_file_type file_typeField;

        private order_request_print_zone print_zoneField;

        private bool print_zoneFieldSpecified;

        private int mediaField;

        private bool mediaFieldSpecified;

        private int quantityField;

        private bool quantityFieldSpecified;

        private string license_numberField;

        private wsws_address[] a_addressesField;

        private wsws_address senderField;

        private int media_startposField;

        private bool media_startposFieldSpecified;

        private byte[] imageField;

        private bool post_productField;

        private bool post_productFieldSpecified;

        private string referenceField;

        private string order_commentField;

        private int pickup_placeField;

        private bool pickup_placeFieldSpecified;

        private System.DateTime pickup_dateField;

        private bool pickup_dateFieldSpecified;

        private wsws_address pickup_addressField;

        private wsws_cash_on_delivery cash_on_delivery_infoField;

        private string status_alert_destinationField;

        private wsws_identification identificationField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
                this.RaisePropertyChanged("product");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool single {
            get {
                return this.singleField;
            }
            set {
                this.singleField = value;
                this.RaisePropertyChanged("single");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public order_request_file_type file_type {
            get {
                return this.file_typeField;
            }
            set {
                this.file_typeField = value;
                this.RaisePropertyChanged("file_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public order_request_print_zone print_zone {
            get {
                return this.print_zoneField;
            }
            set {
                this.print_zoneField = value;
                this.RaisePropertyChanged("print_zone");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool print_zoneSpecified {
            get {
                return this.print_zoneFieldSpecified;
            }
            set {
                this.print_zoneFieldSpecified = value;
                this.RaisePropertyChanged("print_zoneSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int media {
            get {
                return this.mediaField;
            }
            set {
                this.mediaField = value;
                this.RaisePropertyChanged("media");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaSpecified {
            get {
                return this.mediaFieldSpecified;
            }
            set {
                this.mediaFieldSpecified = value;
                this.RaisePropertyChanged("mediaSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
                this.RaisePropertyChanged("quantity");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantitySpecified {
            get {
                return this.quantityFieldSpecified;
            }
            set {
                this.quantityFieldSpecified = value;
                this.RaisePropertyChanged("quantitySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string license_number {
            get {
                return this.license_numberField;
            }
            set {
                this.license_numberField = value;
                this.RaisePropertyChanged("license_number");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public wsws_address[] a_addresses {
            get {
                return this.a_addressesField;
            }
            set {
                this.a_addressesField = value;
                this.RaisePropertyChanged("a_addresses");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public wsws_address sender {
            get {
                return this.senderField;
            }
            set {
                this.senderField = value;
                this.RaisePropertyChanged("sender");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int media_startpos {
            get {
                return this.media_startposField;
            }
            set {
                this.media_startposField = value;
                this.RaisePropertyChanged("media_startpos");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool media_startposSpecified {
            get {
                return this.media_startposFieldSpecified;
            }
            set {
                this.media_startposFieldSpecified = value;
                this.RaisePropertyChanged("media_startposSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public byte[] image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
                this.RaisePropertyChanged("image");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool post_product {
            get {
                return this.post_productField;
            }
            set {
                this.post_productField = value;
                this.RaisePropertyChanged("post_product");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool post_productSpecified {
            get {
                return this.post_productFieldSpecified;
            }
            set {
                this.post_productFieldSpecified = value;
                this.RaisePropertyChanged("post_productSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
                this.RaisePropertyChanged("reference");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string order_comment {
            get {
                return this.order_commentField;
            }
            set {
                this.order_commentField = value;
                this.RaisePropertyChanged("order_comment");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int pickup_place {
            get {
                return this.pickup_placeField;
            }
            set {
                this.pickup_placeField = value;
                this.RaisePropertyChanged("pickup_place");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pickup_placeSpecified {
            get {
                return this.pickup_placeFieldSpecified;
            }
            set {
                this.pickup_placeFieldSpecified = value;
                this.RaisePropertyChanged("pickup_placeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime pickup_date {
            get {
                return this.pickup_dateField;
            }
            set {
                this.pickup_dateField = value;
                this.RaisePropertyChanged("pickup_date");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pickup_dateSpecified {
            get {
                return this.pickup_dateFieldSpecified;
            }
            set {
                this.pickup_dateFieldSpecified = value;
                this.RaisePropertyChanged("pickup_dateSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public wsws_address pickup_address {
            get {
                return this.pickup_addressField;
            }
            set {
                this.pickup_addressField = value;
                this.RaisePropertyChanged("pickup_address");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public wsws_cash_on_delivery cash_on_delivery_info {
            get {
                return this.cash_on_delivery_infoField;
            }
            set {
                this.cash_on_delivery_infoField = value;
                this.RaisePropertyChanged("cash_on_delivery_info");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string status_alert_destination {
            get {
                return this.status_alert_destinationField;
            }
            set {
                this.status_alert_destinationField = value;
                this.RaisePropertyChanged("status_alert_destination");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public wsws_identification identification {
            get {
                return this.identificationField;
            }
            set {
                this.identificationField = value;
                this.RaisePropertyChanged("identification");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged;
                do {
                    propertyChanged = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, handler2, propertyChanged);
                }
                while (((object)handler != (object)propertyChanged));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged;
                do {
                    propertyChanged = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, handler2, propertyChanged);
                }
                while (((object)handler != (object)propertyChanged));
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace Quanotra.SelleVex.WebStamp.SelleVexWebStamp {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.sso.post.ch/business/soap_v3/literal/user/")]
    public class wsws_register_user : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string registration_urlField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string registration_url {
            get {
                return this.registration_urlField;
            }
            set {
                this.registration_urlField = value;
                this.RaisePropertyChanged("registration_url");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged;
                do {
                    propertyChanged = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, handler2, propertyChanged);
                }
                while (((object)handler != (object)propertyChanged));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged;
                do {
                    propertyChanged = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, handler2, propertyChanged);
                }
                while (((object)handler != (object)propertyChanged));
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace Quanotra.SelleVex.WebStamp.SelleVexWebStamp {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.sso.post.ch/business/soap_v3/literal/user/")]
    public class register_user_request_pobox_address_type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string textField;

        private string identifierField;

        private string zipField;

        private string cityField;

        private string countryField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
                this.RaisePropertyChanged("text");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string identifier {
            get {
                return this.identifierField;
            }
            set {
                this.identifierField = value;
                this.RaisePropertyChanged("identifier");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
                this.RaisePropertyChanged("zip");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
                this.RaisePropertyChanged("city");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
                this.RaisePropertyChanged("country");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged;
                do {
                    propertyChanged = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, handler2, propertyChanged);
                }
                while (((object)handler != (object)propertyChanged));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged;
                do {
                    propertyChanged = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, handler2, propertyChanged);
                }
                while (((object)handler != (object)propertyChanged));
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace Quanotra.SelleVex.WebStamp.SelleVexWebStamp {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.sso.post.ch/business/soap_v3/literal/user/")]
    public class register_user_request_address_type : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string additionField;

        private string streetField;

        private string zipField;

        private string cityField;

        private string countryField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string addition {
            get {
                return this.additionField;
            }
            set {
                this.additionField = value;
                this.RaisePropertyChanged("addition");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
                this.RaisePropertyChanged("street");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
                this.RaisePropertyChanged("zip");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
                this.RaisePropertyChanged("city");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
                this.RaisePropertyChanged("country");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged;
                do {
                    propertyChanged = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChanged, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, handler2, propertyChanged);
                }
                while (((object)handler != (object)propertyChanged));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChanged;
                do {
                    propertyChanged = handler;
                    System.ComponentModel.PropertyChangedEventHandler handler2 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChanged, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, handler2, propertyChanged);
                }
                while (((object)handler != (object)propertyChanged));
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
