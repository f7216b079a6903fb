namespace uk.co.RenbeFen.KeyServer {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="IKeyServerbinding", Namespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(TJobInformation))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(TKeyInformation))]
    public partial class IKeyServerservice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetNextKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback ListKeysOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeptOperationCompleted;

        private System.Threading.SendOrPostCallback GetLocnOperationCompleted;

        private System.Threading.SendOrPostCallback getcurrentOperationCompleted;
        
        private System.Threading.SendOrPostCallback getcurrent2OperationCompleted;
        
        private System.Threading.SendOrPostCallback getactivityOperationCompleted;
        
        private System.Threading.SendOrPostCallback getactivity2OperationCompleted;
        
        private System.Threading.SendOrPostCallback getbookingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getpartsOperationCompleted;
        
        private System.Threading.SendOrPostCallback gettimesOperationCompleted;
        
        private System.Threading.SendOrPostCallback gettimes2OperationCompleted;
        
        private System.Threading.SendOrPostCallback gettimes3OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTimesIOSOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetjobinfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback Getjobinfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback Getjobinfo3OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControlOperationCompleted;
        
        private System.Threading.SendOrPostCallback server_validOperationCompleted;
        
        private System.Threading.SendOrPostCallback IOSserver_validOperationCompleted;
        
        private System.Threading.SendOrPostCallback IOSserver_valid1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback IOSserver_valid1_2OperationCompleted;
        
        private System.Threading.SendOrPostCallback IOSserver_valid1_3OperationCompleted;
        
        private System.Threading.SendOrPostCallback IOSserver_valid1_4OperationCompleted;
        
        private System.Threading.SendOrPostCallback IOSserver_valid1_5OperationCompleted;
        
        private System.Threading.SendOrPostCallback DigitalClockOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDigitalClockOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEmployeesOperationCompleted;
        
        private System.Threading.SendOrPostCallback EmployeeDetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback EmployeeDets_HighlightOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClockonOperationCompleted;
        
        private System.Threading.SendOrPostCallback supp_requestOperationCompleted;
        
        private System.Threading.SendOrPostCallback ios_supp_requestOperationCompleted;
        
        private System.Threading.SendOrPostCallback upd_frvOperationCompleted;
        
        private System.Threading.SendOrPostCallback ios_upd_frvOperationCompleted;
        
        private System.Threading.SendOrPostCallback upd_locnOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback can_clockOperationCompleted;
        
        private System.Threading.SendOrPostCallback nclockoffOperationCompleted;
        
        private System.Threading.SendOrPostCallback nclockonOperationCompleted;
        
        private System.Threading.SendOrPostCallback nclockOperationCompleted;
        
        private System.Threading.SendOrPostCallback getbookableOperationCompleted;
        
        private System.Threading.SendOrPostCallback getbookings2OperationCompleted;
        
        private System.Threading.SendOrPostCallback getBookingsIOSOperationCompleted;
        
        private System.Threading.SendOrPostCallback getimagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getallocatedOperationCompleted;
        
        private System.Threading.SendOrPostCallback getallocated2OperationCompleted;
        
        private System.Threading.SendOrPostCallback getallocated2_highlightOperationCompleted;
        
        private System.Threading.SendOrPostCallback Getjobinfo4OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSuppManOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSuppJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetImageNotesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIOSjoblistOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIOSjoblistWSOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIOSjobOperationCompleted;
        
        private System.Threading.SendOrPostCallback updIOSjobOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUserslistOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIOSEmployeeslistOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIOSEmployeeslistExtraOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIOSEmployeeslistWSOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIOSEmployeeslistExtraWSOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIOSEmployeeDetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIOSStagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIOSStages_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback getJobNotesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getJobNotes_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback addJobNotesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUserRemindersOperationCompleted;
        
        private System.Threading.SendOrPostCallback setReminderDoneOperationCompleted;
        
        private System.Threading.SendOrPostCallback setNewReminderOperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadeventdataOperationCompleted;
        
        private System.Threading.SendOrPostCallback downloadjobeventdataOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadImageOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadCCPDFOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCCPDFOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetImageConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIOSImageListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIOSImageListNTOperationCompleted;
        
        private System.Threading.SendOrPostCallback validateIOSUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback updIOSJobHoursOperationCompleted;
        
        private System.Threading.SendOrPostCallback updIOSJobStageOperationCompleted;
        
        private System.Threading.SendOrPostCallback updIOSJobStage_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback downloadTextOperationCompleted;
        
        private System.Threading.SendOrPostCallback downloadImageOperationCompleted;
        
        private System.Threading.SendOrPostCallback getIOSPartsOperationCompleted;
        
        private System.Threading.SendOrPostCallback IOSUpdateContactedDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback IOSUpdateContactedDate1_1OperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintWorkshopImageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCCarImagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback IOSRemovePushIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback IOSAddImageViewedCommentOperationCompleted;
        
        private System.Threading.SendOrPostCallback IOSAllDiaryEntriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback IOSManualDiaryEntriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback IOSGetCCarNotesOperationCompleted;
        
        private System.Threading.SendOrPostCallback IOSGetDefaultStageListOperationCompleted;
        
        private System.Threading.SendOrPostCallback IOSTestDocServerOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadImageResultOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadImageResultSuppOperationCompleted;

        private System.Threading.SendOrPostCallback PrintDocOperationCompleted;

        private System.Threading.SendOrPostCallback SendSMSOperationCompleted;

        private System.Threading.SendOrPostCallback CanPrintTSOperationCompleted;

        private System.Threading.SendOrPostCallback PrintTSOperationCompleted;

        private System.Threading.SendOrPostCallback GetPrintersOperationCompleted;

        private System.Threading.SendOrPostCallback GetClockOptionsOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateSheetsDetailsOperationCompleted;

        private System.Threading.SendOrPostCallback GetIOSEstimateListOperationCompleted;

        private System.Threading.SendOrPostCallback UploadEstimateDetailsOperationCompleted;

        private System.Threading.SendOrPostCallback updIOSvehicleOperationCompleted;

        private System.Threading.SendOrPostCallback updIOSvehicle_TDOperationCompleted;

        private System.Threading.SendOrPostCallback getIOSvehicleOperationCompleted;

        private System.Threading.SendOrPostCallback DownloadCSVTextOperationCompleted;

        private System.Threading.SendOrPostCallback GetIOSImgListUplCheckOperationCompleted;

        private System.Threading.SendOrPostCallback IOSUpdateJobWksOperationCompleted;

        private System.Threading.SendOrPostCallback ETRAC2ClockDetailsOperationCompleted;

        private System.Threading.SendOrPostCallback getGDPRMessagesOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public IKeyServerservice() {
            this.Url = "http://127.0.0.1:2446/soap/ikeyserver";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
        
        /// <remarks/>
        public event GetNextKeyCompletedEventHandler GetNextKeyCompleted;
        
        /// <remarks/>
        public event ResetKeyCompletedEventHandler ResetKeyCompleted;
        
        /// <remarks/>
        public event ListKeysCompletedEventHandler ListKeysCompleted;
        
        /// <remarks/>
        public event GetDeptCompletedEventHandler GetDeptCompleted;

        /// <remarks/>
        public event GetLocnCompletedEventHandler GetLocnCompleted;

        /// <remarks/>
        public event getcurrentCompletedEventHandler getcurrentCompleted;
        
        /// <remarks/>
        public event getcurrent2CompletedEventHandler getcurrent2Completed;
        
        /// <remarks/>
        public event getactivityCompletedEventHandler getactivityCompleted;
        
        /// <remarks/>
        public event getactivity2CompletedEventHandler getactivity2Completed;
        
        /// <remarks/>
        public event getbookingsCompletedEventHandler getbookingsCompleted;
        
        /// <remarks/>
        public event getpartsCompletedEventHandler getpartsCompleted;
        
        /// <remarks/>
        public event gettimesCompletedEventHandler gettimesCompleted;
        
        /// <remarks/>
        public event gettimes2CompletedEventHandler gettimes2Completed;
        
        /// <remarks/>
        public event gettimes3CompletedEventHandler gettimes3Completed;
        
        /// <remarks/>
        public event GetTimesIOSCompletedEventHandler GetTimesIOSCompleted;
        
        /// <remarks/>
        public event GetjobinfoCompletedEventHandler GetjobinfoCompleted;
        
        /// <remarks/>
        public event Getjobinfo2CompletedEventHandler Getjobinfo2Completed;
        
        /// <remarks/>
        public event Getjobinfo3CompletedEventHandler Getjobinfo3Completed;
        
        /// <remarks/>
        public event GetControlCompletedEventHandler GetControlCompleted;
        
        /// <remarks/>
        public event server_validCompletedEventHandler server_validCompleted;
        
        /// <remarks/>
        public event IOSserver_validCompletedEventHandler IOSserver_validCompleted;
        
        /// <remarks/>
        public event IOSserver_valid1_1CompletedEventHandler IOSserver_valid1_1Completed;
        
        /// <remarks/>
        public event IOSserver_valid1_2CompletedEventHandler IOSserver_valid1_2Completed;
        
        /// <remarks/>
        public event IOSserver_valid1_3CompletedEventHandler IOSserver_valid1_3Completed;
        
        /// <remarks/>
        public event IOSserver_valid1_4CompletedEventHandler IOSserver_valid1_4Completed;
        
        /// <remarks/>
        public event IOSserver_valid1_5CompletedEventHandler IOSserver_valid1_5Completed;
        
        /// <remarks/>
        public event DigitalClockCompletedEventHandler DigitalClockCompleted;
        
        /// <remarks/>
        public event UpdateDigitalClockCompletedEventHandler UpdateDigitalClockCompleted;
        
        /// <remarks/>
        public event GetEmployeesCompletedEventHandler GetEmployeesCompleted;
        
        /// <remarks/>
        public event EmployeeDetsCompletedEventHandler EmployeeDetsCompleted;
        
        /// <remarks/>
        public event EmployeeDets_HighlightCompletedEventHandler EmployeeDets_HighlightCompleted;
        
        /// <remarks/>
        public event ClockonCompletedEventHandler ClockonCompleted;
        
        /// <remarks/>
        public event supp_requestCompletedEventHandler supp_requestCompleted;
        
        /// <remarks/>
        public event ios_supp_requestCompletedEventHandler ios_supp_requestCompleted;
        
        /// <remarks/>
        public event upd_frvCompletedEventHandler upd_frvCompleted;
        
        /// <remarks/>
        public event ios_upd_frvCompletedEventHandler ios_upd_frvCompleted;
        
        /// <remarks/>
        public event upd_locnCompletedEventHandler upd_locnCompleted;
        
        /// <remarks/>
        public event SearchCompletedEventHandler SearchCompleted;
        
        /// <remarks/>
        public event can_clockCompletedEventHandler can_clockCompleted;
        
        /// <remarks/>
        public event nclockoffCompletedEventHandler nclockoffCompleted;
        
        /// <remarks/>
        public event nclockonCompletedEventHandler nclockonCompleted;
        
        /// <remarks/>
        public event nclockCompletedEventHandler nclockCompleted;
        
        /// <remarks/>
        public event getbookableCompletedEventHandler getbookableCompleted;
        
        /// <remarks/>
        public event getbookings2CompletedEventHandler getbookings2Completed;
        
        /// <remarks/>
        public event getBookingsIOSCompletedEventHandler getBookingsIOSCompleted;
        
        /// <remarks/>
        public event getimagesCompletedEventHandler getimagesCompleted;
        
        /// <remarks/>
        public event getallocatedCompletedEventHandler getallocatedCompleted;
        
        /// <remarks/>
        public event getallocated2CompletedEventHandler getallocated2Completed;
        
        /// <remarks/>
        public event getallocated2_highlightCompletedEventHandler getallocated2_highlightCompleted;
        
        /// <remarks/>
        public event Getjobinfo4CompletedEventHandler Getjobinfo4Completed;
        
        /// <remarks/>
        public event GetSuppManCompletedEventHandler GetSuppManCompleted;
        
        /// <remarks/>
        public event GetSuppJobCompletedEventHandler GetSuppJobCompleted;
        
        /// <remarks/>
        public event GetImageNotesCompletedEventHandler GetImageNotesCompleted;
        
        /// <remarks/>
        public event getIOSjoblistCompletedEventHandler getIOSjoblistCompleted;
        
        /// <remarks/>
        public event getIOSjoblistWSCompletedEventHandler getIOSjoblistWSCompleted;
        
        /// <remarks/>
        public event getIOSjobCompletedEventHandler getIOSjobCompleted;
        
        /// <remarks/>
        public event updIOSjobCompletedEventHandler updIOSjobCompleted;
        
        /// <remarks/>
        public event getUserslistCompletedEventHandler getUserslistCompleted;
        
        /// <remarks/>
        public event getIOSEmployeeslistCompletedEventHandler getIOSEmployeeslistCompleted;
        
        /// <remarks/>
        public event getIOSEmployeeslistExtraCompletedEventHandler getIOSEmployeeslistExtraCompleted;
        
        /// <remarks/>
        public event getIOSEmployeeslistWSCompletedEventHandler getIOSEmployeeslistWSCompleted;
        
        /// <remarks/>
        public event getIOSEmployeeslistExtraWSCompletedEventHandler getIOSEmployeeslistExtraWSCompleted;
        
        /// <remarks/>
        public event getIOSEmployeeDetsCompletedEventHandler getIOSEmployeeDetsCompleted;
        
        /// <remarks/>
        public event getIOSStagesCompletedEventHandler getIOSStagesCompleted;
        
        /// <remarks/>
        public event getIOSStages_1CompletedEventHandler getIOSStages_1Completed;
        
        /// <remarks/>
        public event getJobNotesCompletedEventHandler getJobNotesCompleted;
        
        /// <remarks/>
        public event getJobNotes_1CompletedEventHandler getJobNotes_1Completed;
        
        /// <remarks/>
        public event addJobNotesCompletedEventHandler addJobNotesCompleted;
        
        /// <remarks/>
        public event getUserRemindersCompletedEventHandler getUserRemindersCompleted;
        
        /// <remarks/>
        public event setReminderDoneCompletedEventHandler setReminderDoneCompleted;
        
        /// <remarks/>
        public event setNewReminderCompletedEventHandler setNewReminderCompleted;
        
        /// <remarks/>
        public event uploadeventdataCompletedEventHandler uploadeventdataCompleted;
        
        /// <remarks/>
        public event downloadjobeventdataCompletedEventHandler downloadjobeventdataCompleted;
        
        /// <remarks/>
        public event UploadImageCompletedEventHandler UploadImageCompleted;
        
        /// <remarks/>
        public event UploadCCPDFCompletedEventHandler UploadCCPDFCompleted;
        
        /// <remarks/>
        public event GetCCPDFCompletedEventHandler GetCCPDFCompleted;
        
        /// <remarks/>
        public event GetImageConfigCompletedEventHandler GetImageConfigCompleted;
        
        /// <remarks/>
        public event GetIOSImageListCompletedEventHandler GetIOSImageListCompleted;
        
        /// <remarks/>
        public event GetIOSImageListNTCompletedEventHandler GetIOSImageListNTCompleted;
        
        /// <remarks/>
        public event validateIOSUserCompletedEventHandler validateIOSUserCompleted;
        
        /// <remarks/>
        public event updIOSJobHoursCompletedEventHandler updIOSJobHoursCompleted;
        
        /// <remarks/>
        public event updIOSJobStageCompletedEventHandler updIOSJobStageCompleted;
        
        /// <remarks/>
        public event updIOSJobStage_1CompletedEventHandler updIOSJobStage_1Completed;
        
        /// <remarks/>
        public event downloadTextCompletedEventHandler downloadTextCompleted;
        
        /// <remarks/>
        public event downloadImageCompletedEventHandler downloadImageCompleted;
        
        /// <remarks/>
        public event getIOSPartsCompletedEventHandler getIOSPartsCompleted;
        
        /// <remarks/>
        public event IOSUpdateContactedDateCompletedEventHandler IOSUpdateContactedDateCompleted;
        
        /// <remarks/>
        public event IOSUpdateContactedDate1_1CompletedEventHandler IOSUpdateContactedDate1_1Completed;
        
        /// <remarks/>
        public event PrintWorkshopImageCompletedEventHandler PrintWorkshopImageCompleted;
        
        /// <remarks/>
        public event GetCCarImagesCompletedEventHandler GetCCarImagesCompleted;
        
        /// <remarks/>
        public event IOSRemovePushIDCompletedEventHandler IOSRemovePushIDCompleted;
        
        /// <remarks/>
        public event IOSAddImageViewedCommentCompletedEventHandler IOSAddImageViewedCommentCompleted;
        
        /// <remarks/>
        public event IOSAllDiaryEntriesCompletedEventHandler IOSAllDiaryEntriesCompleted;
        
        /// <remarks/>
        public event IOSManualDiaryEntriesCompletedEventHandler IOSManualDiaryEntriesCompleted;
        
        /// <remarks/>
        public event IOSGetCCarNotesCompletedEventHandler IOSGetCCarNotesCompleted;
        
        /// <remarks/>
        public event IOSGetDefaultStageListCompletedEventHandler IOSGetDefaultStageListCompleted;
        
        /// <remarks/>
        public event IOSTestDocServerCompletedEventHandler IOSTestDocServerCompleted;
        
        /// <remarks/>
        public event UploadImageResultCompletedEventHandler UploadImageResultCompleted;
        
        /// <remarks/>
        public event UploadImageResultSuppCompletedEventHandler UploadImageResultSuppCompleted;
        
        /// <remarks/>
        public event PrintDocCompletedEventHandler PrintDocCompleted;
        
        /// <remarks/>
        public event SendSMSCompletedEventHandler SendSMSCompleted;
        
        /// <remarks/>
        public event CanPrintTSCompletedEventHandler CanPrintTSCompleted;
        
        /// <remarks/>
        public event PrintTSCompletedEventHandler PrintTSCompleted;
        
        /// <remarks/>
        public event GetPrintersCompletedEventHandler GetPrintersCompleted;
        
        /// <remarks/>
        public event GetClockOptionsCompletedEventHandler GetClockOptionsCompleted;
        
        /// <remarks/>
        public event UpdateSheetsDetailsCompletedEventHandler UpdateSheetsDetailsCompleted;
        
        /// <remarks/>
        public event GetIOSEstimateListCompletedEventHandler GetIOSEstimateListCompleted;
        
        /// <remarks/>
        public event UploadEstimateDetailsCompletedEventHandler UploadEstimateDetailsCompleted;
        
        /// <remarks/>
        public event updIOSvehicleCompletedEventHandler updIOSvehicleCompleted;
        
        /// <remarks/>
        public event updIOSvehicle_TDCompletedEventHandler updIOSvehicle_TDCompleted;
        
        /// <remarks/>
        public event getIOSvehicleCompletedEventHandler getIOSvehicleCompleted;
        
        /// <remarks/>
        public event DownloadCSVTextCompletedEventHandler DownloadCSVTextCompleted;
        
        /// <remarks/>
        public event GetIOSImgListUplCheckCompletedEventHandler GetIOSImgListUplCheckCompleted;
        
        /// <remarks/>
        public event IOSUpdateJobWksCompletedEventHandler IOSUpdateJobWksCompleted;
        
        /// <remarks/>
        public event ETRAC2ClockDetailsCompletedEventHandler ETRAC2ClockDetailsCompleted;
        
        /// <remarks/>
        public event getGDPRMessagesCompletedEventHandler getGDPRMessagesCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#GetNextKey", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public int GetNextKey(string AName) {
            object[] results = this.Invoke("GetNextKey", new object[] {
                        AName});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetNextKeyAsync(string AName) {
            this.GetNextKeyAsync(AName, null);
        }
        
        /// <remarks/>
        public void GetNextKeyAsync(string AName, object userState) {
            if ((this.GetNextKeyOperationCompleted == null)) {
                this.GetNextKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextKeyOperationCompleted);
            }
            this.InvokeAsync("GetNextKey", new object[] {
                        AName}, this.GetNextKeyOperationCompleted, userState);
        }
        
        private void OnGetNextKeyOperationCompleted(object arg) {
            if ((this.GetNextKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextKeyCompleted(this, new GetNextKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#ResetKey", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        public void ResetKey(string AUserName, string APassword, string AName, int ANewValue) {
            this.Invoke("ResetKey", new object[] {
                        AUserName,
                        APassword,
                        AName,
                        ANewValue});
        }
        
        /// <remarks/>
        public void ResetKeyAsync(string AUserName, string APassword, string AName, int ANewValue) {
            this.ResetKeyAsync(AUserName, APassword, AName, ANewValue, null);
        }
        
        /// <remarks/>
        public void ResetKeyAsync(string AUserName, string APassword, string AName, int ANewValue, object userState) {
            if ((this.ResetKeyOperationCompleted == null)) {
                this.ResetKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetKeyOperationCompleted);
            }
            this.InvokeAsync("ResetKey", new object[] {
                        AUserName,
                        APassword,
                        AName,
                        ANewValue}, this.ResetKeyOperationCompleted, userState);
        }
        
        private void OnResetKeyOperationCompleted(object arg) {
            if ((this.ResetKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ResetKeyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#ListKeys", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("VList")]
        public TKeyInformation[] ListKeys() {
            object[] results = this.Invoke("ListKeys", new object[0]);
            return ((TKeyInformation[])(results[0]));
        }
        
        /// <remarks/>
        public void ListKeysAsync() {
            this.ListKeysAsync(null);
        }
        
        /// <remarks/>
        public void ListKeysAsync(object userState) {
            if ((this.ListKeysOperationCompleted == null)) {
                this.ListKeysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnListKeysOperationCompleted);
            }
            this.InvokeAsync("ListKeys", new object[0], this.ListKeysOperationCompleted, userState);
        }
        
        private void OnListKeysOperationCompleted(object arg) {
            if ((this.ListKeysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ListKeysCompleted(this, new ListKeysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#GetDept", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("deptlist")]
        public string[] GetDept() {
            object[] results = this.Invoke("GetDept", new object[0]);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetDeptAsync() {
            this.GetDeptAsync(null);
        }
        
        /// <remarks/>
        public void GetDeptAsync(object userState) {
            if ((this.GetDeptOperationCompleted == null)) {
                this.GetDeptOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeptOperationCompleted);
            }
            this.InvokeAsync("GetDept", new object[0], this.GetDeptOperationCompleted, userState);
        }
        
        private void OnGetDeptOperationCompleted(object arg) {
            if ((this.GetDeptCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDeptCompleted(this, new GetDeptCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#GetLocn", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("locnlist")]
        public string[] GetLocn() {
            object[] results = this.Invoke("GetLocn", new object[0]);
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void GetLocnAsync() {
            this.GetLocnAsync(null);
        }
        
        /// <remarks/>
        public void GetLocnAsync(object userState) {
            if ((this.GetLocnOperationCompleted == null)) {
                this.GetLocnOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLocnOperationCompleted);
            }
            this.InvokeAsync("GetLocn", new object[0], this.GetLocnOperationCompleted, userState);
        }
        
        private void OnGetLocnOperationCompleted(object arg) {
            if ((this.GetLocnCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLocnCompleted(this, new GetLocnCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#getcurrent", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("joblist")]
        public TJobInformation[] getcurrent() {
            object[] results = this.Invoke("getcurrent", new object[0]);
            return ((TJobInformation[])(results[0]));
        }
        
        /// <remarks/>
        public void getcurrentAsync() {
            this.getcurrentAsync(null);
        }
        
        /// <remarks/>
        public void getcurrentAsync(object userState) {
            if ((this.getcurrentOperationCompleted == null)) {
                this.getcurrentOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetcurrentOperationCompleted);
            }
            this.InvokeAsync("getcurrent", new object[0], this.getcurrentOperationCompleted, userState);
        }
        
        private void OngetcurrentOperationCompleted(object arg) {
            if ((this.getcurrentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getcurrentCompleted(this, new getcurrentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#getcurrent2", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("alist")]
        public string[][] getcurrent2() {
            object[] results = this.Invoke("getcurrent2", new object[0]);
            return ((string[][])(results[0]));
        }
        
        /// <remarks/>
        public void getcurrent2Async() {
            this.getcurrent2Async(null);
        }
        
        /// <remarks/>
        public void getcurrent2Async(object userState) {
            if ((this.getcurrent2OperationCompleted == null)) {
                this.getcurrent2OperationCompleted = new System.Threading.SendOrPostCallback(this.Ongetcurrent2OperationCompleted);
            }
            this.InvokeAsync("getcurrent2", new object[0], this.getcurrent2OperationCompleted, userState);
        }
        
        private void Ongetcurrent2OperationCompleted(object arg) {
            if ((this.getcurrent2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getcurrent2Completed(this, new getcurrent2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#getactivity", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("actlist")]
        public string[][] getactivity() {
            object[] results = this.Invoke("getactivity", new object[0]);
            return ((string[][])(results[0]));
        }
        
        /// <remarks/>
        public void getactivityAsync() {
            this.getactivityAsync(null);
        }
        
        /// <remarks/>
        public void getactivityAsync(object userState) {
            if ((this.getactivityOperationCompleted == null)) {
                this.getactivityOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetactivityOperationCompleted);
            }
            this.InvokeAsync("getactivity", new object[0], this.getactivityOperationCompleted, userState);
        }
    }
}
