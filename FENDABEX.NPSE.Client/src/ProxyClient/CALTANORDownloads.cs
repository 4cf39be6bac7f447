namespace FENDABEX.NPSE.Client.ProxyClient {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CALTANORDownloads", Namespace="http://schemas.datacontract.org/2004/07/BRSWCF")]
    [System.SerializableAttribute()]
    public class CALTANORDownloads : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FENDABEX.NPSE.Client.ProxyClient.Disability[] DisabilitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResponseCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResponseMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FENDABEX.NPSE.Client.ProxyClient.SubjectPaper[] SubjectPapersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FENDABEX.NPSE.Client.ProxyClient.SystemSetting SystemSettingsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FENDABEX.NPSE.Client.ProxyClient.CALTANOR_Applicant[] CALTANORApplicantsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FENDABEX.NPSE.Client.ProxyClient.School_Caltanor CALTANORShoolsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FENDABEX.NPSE.Client.ProxyClient.Subject_CALTANOR[] CALTANORSubjectsField;
        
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
        public FENDABEX.NPSE.Client.ProxyClient.Disability[] Disabilities {
            get {
                return this.DisabilitiesField;
            }
            set {
                if ((object.ReferenceEquals(this.DisabilitiesField, value) != true)) {
                    this.DisabilitiesField = value;
                    this.RaisePropertyChanged("Disabilities");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseCode {
            get {
                return this.ResponseCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ResponseCodeField, value) != true)) {
                    this.ResponseCodeField = value;
                    this.RaisePropertyChanged("ResponseCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseMessage {
            get {
                return this.ResponseMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.ResponseMessageField, value) != true)) {
                    this.ResponseMessageField = value;
                    this.RaisePropertyChanged("ResponseMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FENDABEX.NPSE.Client.ProxyClient.SubjectPaper[] SubjectPapers {
            get {
                return this.SubjectPapersField;
            }
            set {
                if ((object.ReferenceEquals(this.SubjectPapersField, value) != true)) {
                    this.SubjectPapersField = value;
                    this.RaisePropertyChanged("SubjectPapers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FENDABEX.NPSE.Client.ProxyClient.SystemSetting SystemSettings {
            get {
                return this.SystemSettingsField;
            }
            set {
                if ((object.ReferenceEquals(this.SystemSettingsField, value) != true)) {
                    this.SystemSettingsField = value;
                    this.RaisePropertyChanged("SystemSettings");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FENDABEX.NPSE.Client.ProxyClient.CALTANOR_Applicant[] CALTANORApplicants {
            get {
                return this.CALTANORApplicantsField;
            }
            set {
                if ((object.ReferenceEquals(this.CALTANORApplicantsField, value) != true)) {
                    this.CALTANORApplicantsField = value;
                    this.RaisePropertyChanged("CALTANORApplicants");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FENDABEX.NPSE.Client.ProxyClient.School_Caltanor CALTANORShools {
            get {
                return this.CALTANORShoolsField;
            }
            set {
                if ((object.ReferenceEquals(this.CALTANORShoolsField, value) != true)) {
                    this.CALTANORShoolsField = value;
                    this.RaisePropertyChanged("CALTANORShools");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FENDABEX.NPSE.Client.ProxyClient.Subject_CALTANOR[] CALTANORSubjects {
            get {
                return this.CALTANORSubjectsField;
            }
            set {
                if ((object.ReferenceEquals(this.CALTANORSubjectsField, value) != true)) {
                    this.CALTANORSubjectsField = value;
                    this.RaisePropertyChanged("CALTANORSubjects");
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
