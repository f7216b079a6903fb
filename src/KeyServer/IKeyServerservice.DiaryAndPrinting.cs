namespace uk.co.RenbeFen.KeyServer {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class IKeyServerservice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#getIOSParts", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string getIOSParts(string job) {
            // Blocks the calling thread until the reply arrives, and SOAP faults or network errors
            // are thrown here. Invoke looks up this method's SOAP attributes by the name string,
            // so the string must equal the C# method name. The array must follow the parameter
            // order.
            object[] results = this.Invoke("getIOSParts", new object[] {
                        job});
            // The reply's "return" element comes back as results[0].
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getIOSPartsAsync(string job) {
            // The short overloads pass a null userState.
            this.getIOSPartsAsync(job, null);
        }
        
        /// <remarks/>
        public void getIOSPartsAsync(string job, object userState) {
            // The completion callback is created once and reused for every later call of this
            // operation.
            if ((this.getIOSPartsOperationCompleted == null)) {
                this.getIOSPartsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIOSPartsOperationCompleted);
            }
            // Returns at once. The outcome comes through OngetIOSPartsOperationCompleted, with any
            // error in the event's Error instead of being thrown. userState lets a handler tell
            // overlapping calls apart.
            this.InvokeAsync("getIOSParts", new object[] {
                        job}, this.getIOSPartsOperationCompleted, userState);
        }
        
        private void OngetIOSPartsOperationCompleted(object arg) {
            // With no handler subscribed, the reply is dropped.
            if ((this.getIOSPartsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised through the synchronization context current when InvokeAsync was called,
                // such as the UI thread. The whole Results array is passed on.
                this.getIOSPartsCompleted(this, new getIOSPartsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#IOSUpdateContactedDate", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public bool IOSUpdateContactedDate(string Job, string man, bool UpdateJob) {
            // Job, man and UpdateJob are sent as message parts in this order.
            object[] results = this.Invoke("IOSUpdateContactedDate", new object[] {
                        Job,
                        man,
                        UpdateJob});
            // The cast throws if the reply's first part is not a boolean.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IOSUpdateContactedDateAsync(string Job, string man, bool UpdateJob) {
            this.IOSUpdateContactedDateAsync(Job, man, UpdateJob, null);
        }
        
        /// <remarks/>
        public void IOSUpdateContactedDateAsync(string Job, string man, bool UpdateJob, object userState) {
            // Same lazy, reused callback as the other operations.
            if ((this.IOSUpdateContactedDateOperationCompleted == null)) {
                this.IOSUpdateContactedDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIOSUpdateContactedDateOperationCompleted);
            }
            this.InvokeAsync("IOSUpdateContactedDate", new object[] {
                        Job,
                        man,
                        UpdateJob}, this.IOSUpdateContactedDateOperationCompleted, userState);
        }
        
        private void OnIOSUpdateContactedDateOperationCompleted(object arg) {
            // The reply is dropped when nobody has subscribed.
            if ((this.IOSUpdateContactedDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IOSUpdateContactedDateCompleted(this, new IOSUpdateContactedDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#IOSUpdateContactedDate1_1", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public bool IOSUpdateContactedDate1_1(string Job, string man, string ContactType, string ContactDesc, string ContactDest, string ContactDate, bool UpdateJob) {
            // Seven parts in this order. ContactDate is sent as a string, so the caller chooses
            // its format.
            object[] results = this.Invoke("IOSUpdateContactedDate1_1", new object[] {
                        Job,
                        man,
                        ContactType,
                        ContactDesc,
                        ContactDest,
                        ContactDate,
                        UpdateJob});
            // The cast throws if the reply's first part is not a boolean.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IOSUpdateContactedDate1_1Async(string Job, string man, string ContactType, string ContactDesc, string ContactDest, string ContactDate, bool UpdateJob) {
            this.IOSUpdateContactedDate1_1Async(Job, man, ContactType, ContactDesc, ContactDest, ContactDate, UpdateJob, null);
        }
        
        /// <remarks/>
        public void IOSUpdateContactedDate1_1Async(string Job, string man, string ContactType, string ContactDesc, string ContactDest, string ContactDate, bool UpdateJob, object userState) {
            // Created on first use and reused after that.
            if ((this.IOSUpdateContactedDate1_1OperationCompleted == null)) {
                this.IOSUpdateContactedDate1_1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnIOSUpdateContactedDate1_1OperationCompleted);
            }
            this.InvokeAsync("IOSUpdateContactedDate1_1", new object[] {
                        Job,
                        man,
                        ContactType,
                        ContactDesc,
                        ContactDest,
                        ContactDate,
                        UpdateJob}, this.IOSUpdateContactedDate1_1OperationCompleted, userState);
        }
        
        private void OnIOSUpdateContactedDate1_1OperationCompleted(object arg) {
            // The reply is dropped when nobody has subscribed.
            if ((this.IOSUpdateContactedDate1_1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IOSUpdateContactedDate1_1Completed(this, new IOSUpdateContactedDate1_1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#PrintWorkshopImage", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        public void PrintWorkshopImage(string ID, string URL) {
            // Nothing comes back, so failure shows only as a thrown exception.
            this.Invoke("PrintWorkshopImage", new object[] {
                        ID,
                        URL});
        }
        
        /// <remarks/>
        public void PrintWorkshopImageAsync(string ID, string URL) {
            // Passes a null userState.
            this.PrintWorkshopImageAsync(ID, URL, null);
        }
        
        /// <remarks/>
        public void PrintWorkshopImageAsync(string ID, string URL, object userState) {
            if ((this.PrintWorkshopImageOperationCompleted == null)) {
                this.PrintWorkshopImageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrintWorkshopImageOperationCompleted);
            }
            // The result of a void call arrives only as the completed event.
            this.InvokeAsync("PrintWorkshopImage", new object[] {
                        ID,
                        URL}, this.PrintWorkshopImageOperationCompleted, userState);
        }
        
        private void OnPrintWorkshopImageOperationCompleted(object arg) {
            if ((this.PrintWorkshopImageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A void operation, so the event carries only error, cancel and userState, with no
                // results.
                this.PrintWorkshopImageCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#GetCCarImages", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string GetCCarImages() {
            // No parameters, so an empty array is sent.
            object[] results = this.Invoke("GetCCarImages", new object[0]);
            // The reply's "return" element is results[0].
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetCCarImagesAsync() {
            this.GetCCarImagesAsync(null);
        }
        
        /// <remarks/>
        public void GetCCarImagesAsync(object userState) {
            if ((this.GetCCarImagesOperationCompleted == null)) {
                this.GetCCarImagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCCarImagesOperationCompleted);
            }
            // An empty argument array, matching the parameterless call.
            this.InvokeAsync("GetCCarImages", new object[0], this.GetCCarImagesOperationCompleted, userState);
        }
        
        private void OnGetCCarImagesOperationCompleted(object arg) {
            if ((this.GetCCarImagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised only if a handler is subscribed.
                this.GetCCarImagesCompleted(this, new GetCCarImagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#IOSRemovePushID", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        public void IOSRemovePushID(string PushID) {
            // Nothing comes back; failure is thrown.
            this.Invoke("IOSRemovePushID", new object[] {
                        PushID});
        }
        
        /// <remarks/>
        public void IOSRemovePushIDAsync(string PushID) {
            this.IOSRemovePushIDAsync(PushID, null);
        }
        
        /// <remarks/>
        public void IOSRemovePushIDAsync(string PushID, object userState) {
            if ((this.IOSRemovePushIDOperationCompleted == null)) {
                this.IOSRemovePushIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIOSRemovePushIDOperationCompleted);
            }
            // Any error is reported in the completed event, not thrown.
            this.InvokeAsync("IOSRemovePushID", new object[] {
                        PushID}, this.IOSRemovePushIDOperationCompleted, userState);
        }
        
        private void OnIOSRemovePushIDOperationCompleted(object arg) {
            if ((this.IOSRemovePushIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A void operation, so there are no results, only error, cancel and userState.
                this.IOSRemovePushIDCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#IOSAddImageViewedComment", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        public void IOSAddImageViewedComment(string ID, string Name, string USER) {
            // ID, Name and USER are sent in this order.
            this.Invoke("IOSAddImageViewedComment", new object[] {
                        ID,
                        Name,
                        USER});
        }
        
        /// <remarks/>
        public void IOSAddImageViewedCommentAsync(string ID, string Name, string USER) {
            this.IOSAddImageViewedCommentAsync(ID, Name, USER, null);
        }
        
        /// <remarks/>
        public void IOSAddImageViewedCommentAsync(string ID, string Name, string USER, object userState) {
            if ((this.IOSAddImageViewedCommentOperationCompleted == null)) {
                this.IOSAddImageViewedCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIOSAddImageViewedCommentOperationCompleted);
            }
            // Any error is reported in the completed event, not thrown.
            this.InvokeAsync("IOSAddImageViewedComment", new object[] {
                        ID,
                        Name,
                        USER}, this.IOSAddImageViewedCommentOperationCompleted, userState);
        }
        
        private void OnIOSAddImageViewedCommentOperationCompleted(object arg) {
            if ((this.IOSAddImageViewedCommentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A void operation, so no results are passed on.
                this.IOSAddImageViewedCommentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#IOSAllDiaryEntries", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string IOSAllDiaryEntries() {
            // No parameters, so an empty array is sent. The string reply is results[0].
            object[] results = this.Invoke("IOSAllDiaryEntries", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void IOSAllDiaryEntriesAsync() {
            this.IOSAllDiaryEntriesAsync(null);
        }
        
        /// <remarks/>
        public void IOSAllDiaryEntriesAsync(object userState) {
            if ((this.IOSAllDiaryEntriesOperationCompleted == null)) {
                this.IOSAllDiaryEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIOSAllDiaryEntriesOperationCompleted);
            }
            // An empty argument array, matching the parameterless call.
            this.InvokeAsync("IOSAllDiaryEntries", new object[0], this.IOSAllDiaryEntriesOperationCompleted, userState);
        }
        
        private void OnIOSAllDiaryEntriesOperationCompleted(object arg) {
            if ((this.IOSAllDiaryEntriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised only if a handler is subscribed.
                this.IOSAllDiaryEntriesCompleted(this, new IOSAllDiaryEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#IOSManualDiaryEntries", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string IOSManualDiaryEntries() {
            // No parameters, so an empty array is sent. The string reply is results[0].
            object[] results = this.Invoke("IOSManualDiaryEntries", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void IOSManualDiaryEntriesAsync() {
            this.IOSManualDiaryEntriesAsync(null);
        }
        
        /// <remarks/>
        public void IOSManualDiaryEntriesAsync(object userState) {
            if ((this.IOSManualDiaryEntriesOperationCompleted == null)) {
                this.IOSManualDiaryEntriesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIOSManualDiaryEntriesOperationCompleted);
            }
            // An empty argument array, matching the parameterless call.
            this.InvokeAsync("IOSManualDiaryEntries", new object[0], this.IOSManualDiaryEntriesOperationCompleted, userState);
        }
        
        private void OnIOSManualDiaryEntriesOperationCompleted(object arg) {
            if ((this.IOSManualDiaryEntriesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised only if a handler is subscribed.
                this.IOSManualDiaryEntriesCompleted(this, new IOSManualDiaryEntriesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#IOSGetCCarNotes", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string IOSGetCCarNotes(string CCarRegList) {
            // The whole list goes as one string part, so the caller builds its format.
            object[] results = this.Invoke("IOSGetCCarNotes", new object[] {
                        CCarRegList});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void IOSGetCCarNotesAsync(string CCarRegList) {
            this.IOSGetCCarNotesAsync(CCarRegList, null);
        }
        
        /// <remarks/>
        public void IOSGetCCarNotesAsync(string CCarRegList, object userState) {
            if ((this.IOSGetCCarNotesOperationCompleted == null)) {
                this.IOSGetCCarNotesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIOSGetCCarNotesOperationCompleted);
            }
            // Any error is reported in the completed event, not thrown.
            this.InvokeAsync("IOSGetCCarNotes", new object[] {
                        CCarRegList}, this.IOSGetCCarNotesOperationCompleted, userState);
        }
        
        private void OnIOSGetCCarNotesOperationCompleted(object arg) {
            if ((this.IOSGetCCarNotesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised only if a handler is subscribed.
                this.IOSGetCCarNotesCompleted(this, new IOSGetCCarNotesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#IOSGetDefaultStageList", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string IOSGetDefaultStageList() {
            // No parameters, so an empty array is sent. The string reply is results[0].
            object[] results = this.Invoke("IOSGetDefaultStageList", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void IOSGetDefaultStageListAsync() {
            this.IOSGetDefaultStageListAsync(null);
        }
        
        /// <remarks/>
        public void IOSGetDefaultStageListAsync(object userState) {
            if ((this.IOSGetDefaultStageListOperationCompleted == null)) {
                this.IOSGetDefaultStageListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIOSGetDefaultStageListOperationCompleted);
            }
            // An empty argument array, matching the parameterless call.
            this.InvokeAsync("IOSGetDefaultStageList", new object[0], this.IOSGetDefaultStageListOperationCompleted, userState);
        }
        
        private void OnIOSGetDefaultStageListOperationCompleted(object arg) {
            if ((this.IOSGetDefaultStageListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised only if a handler is subscribed.
                this.IOSGetDefaultStageListCompleted(this, new IOSGetDefaultStageListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#IOSTestDocServer", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string IOSTestDocServer() {
            // No parameters, so an empty array is sent. A fault or network error is thrown here.
            object[] results = this.Invoke("IOSTestDocServer", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void IOSTestDocServerAsync() {
            this.IOSTestDocServerAsync(null);
        }
        
        /// <remarks/>
        public void IOSTestDocServerAsync(object userState) {
            if ((this.IOSTestDocServerOperationCompleted == null)) {
                this.IOSTestDocServerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIOSTestDocServerOperationCompleted);
            }
            // An empty argument array, matching the parameterless call.
            this.InvokeAsync("IOSTestDocServer", new object[0], this.IOSTestDocServerOperationCompleted, userState);
        }
        
        private void OnIOSTestDocServerOperationCompleted(object arg) {
            if ((this.IOSTestDocServerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised only if a handler is subscribed.
                this.IOSTestDocServerCompleted(this, new IOSTestDocServerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#UploadImageResult", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string UploadImageResult(string Job, string Category, string Name, string Caption, string Image, string FileName, bool IsAJob, string user) {
            // Eight parts in this order. Image travels as a string part and IsAJob as a boolean
            // part.
            object[] results = this.Invoke("UploadImageResult", new object[] {
                        Job,
                        Category,
                        Name,
                        Caption,
                        Image,
                        FileName,
                        IsAJob,
                        user});
            // The string reply is results[0].
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void UploadImageResultAsync(string Job, string Category, string Name, string Caption, string Image, string FileName, bool IsAJob, string user) {
            this.UploadImageResultAsync(Job, Category, Name, Caption, Image, FileName, IsAJob, user, null);
        }
        
        /// <remarks/>
        public void UploadImageResultAsync(string Job, string Category, string Name, string Caption, string Image, string FileName, bool IsAJob, string user, object userState) {
            if ((this.UploadImageResultOperationCompleted == null)) {
                this.UploadImageResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadImageResultOperationCompleted);
            }
            // Any error is reported in the completed event, not thrown.
            this.InvokeAsync("UploadImageResult", new object[] {
                        Job,
                        Category,
                        Name,
                        Caption,
                        Image,
                        FileName,
                        IsAJob,
                        user}, this.UploadImageResultOperationCompleted, userState);
        }
        
        private void OnUploadImageResultOperationCompleted(object arg) {
            if ((this.UploadImageResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised only if a handler is subscribed.
                this.UploadImageResultCompleted(this, new UploadImageResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#UploadImageResultSupp", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string UploadImageResultSupp(string Job, string Category, string Name, string Caption, string Image, string FileName, bool IsAJob, string user, string SuppRequest) {
            // The same parts as UploadImageResult, with SuppRequest added last.
            object[] results = this.Invoke("UploadImageResultSupp", new object[] {
                        Job,
                        Category,
                        Name,
                        Caption,
                        Image,
                        FileName,
                        IsAJob,
                        user,
                        SuppRequest});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void UploadImageResultSuppAsync(string Job, string Category, string Name, string Caption, string Image, string FileName, bool IsAJob, string user, string SuppRequest) {
            this.UploadImageResultSuppAsync(Job, Category, Name, Caption, Image, FileName, IsAJob, user, SuppRequest, null);
        }
        
        /// <remarks/>
        public void UploadImageResultSuppAsync(string Job, string Category, string Name, string Caption, string Image, string FileName, bool IsAJob, string user, string SuppRequest, object userState) {
            if ((this.UploadImageResultSuppOperationCompleted == null)) {
                this.UploadImageResultSuppOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadImageResultSuppOperationCompleted);
            }
            // The array must keep SuppRequest in the last position, as in the synchronous call.
            this.InvokeAsync("UploadImageResultSupp", new object[] {
                        Job,
                        Category,
                        Name,
                        Caption,
                        Image,
                        FileName,
                        IsAJob,
                        user,
                        SuppRequest}, this.UploadImageResultSuppOperationCompleted, userState);
        }
        
        private void OnUploadImageResultSuppOperationCompleted(object arg) {
            if ((this.UploadImageResultSuppCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised only if a handler is subscribed.
                this.UploadImageResultSuppCompleted(this, new UploadImageResultSuppCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#PrintDoc", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string PrintDoc(string Job, int Page) {
            // Page is sent as an integer part after Job.
            object[] results = this.Invoke("PrintDoc", new object[] {
                        Job,
                        Page});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void PrintDocAsync(string Job, int Page) {
            this.PrintDocAsync(Job, Page, null);
        }
        
        /// <remarks/>
        public void PrintDocAsync(string Job, int Page, object userState) {
            if ((this.PrintDocOperationCompleted == null)) {
                this.PrintDocOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrintDocOperationCompleted);
            }
            // Any error is reported in the completed event, not thrown.
            this.InvokeAsync("PrintDoc", new object[] {
                        Job,
                        Page}, this.PrintDocOperationCompleted, userState);
        }
        
        private void OnPrintDocOperationCompleted(object arg) {
            if ((this.PrintDocCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised only if a handler is subscribed.
                this.PrintDocCompleted(this, new PrintDocCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#SendSMS", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("Reply")]
        public string SendSMS(string Details, out bool @return) {
            // The reply has two parts. The "Reply" element comes back as results[0] and the out
            // @return flag as results[1].
            object[] results = this.Invoke("SendSMS", new object[] {
                        Details});
            // @return is set before the string is returned. Each cast throws if its part is
            // missing or of another type.
            @return = ((bool)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void SendSMSAsync(string Details) {
            this.SendSMSAsync(Details, null);
        }
        
        /// <remarks/>
        public void SendSMSAsync(string Details, object userState) {
            if ((this.SendSMSOperationCompleted == null)) {
                this.SendSMSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendSMSOperationCompleted);
            }
            // Any error is reported in the completed event, not thrown.
            this.InvokeAsync("SendSMS", new object[] {
                        Details}, this.SendSMSOperationCompleted, userState);
        }
        
        private void OnSendSMSOperationCompleted(object arg) {
            if ((this.SendSMSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised only if a handler is subscribed. The results hold both reply parts.
                this.SendSMSCompleted(this, new SendSMSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#CanPrintTS", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public bool CanPrintTS() {
            // No parameters. The cast throws if the reply is not a boolean.
            object[] results = this.Invoke("CanPrintTS", new object[0]);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CanPrintTSAsync() {
            this.CanPrintTSAsync(null);
        }
        
        /// <remarks/>
        public void CanPrintTSAsync(object userState) {
            if ((this.CanPrintTSOperationCompleted == null)) {
                this.CanPrintTSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCanPrintTSOperationCompleted);
            }
            // An empty argument array, matching the parameterless call.
            this.InvokeAsync("CanPrintTS", new object[0], this.CanPrintTSOperationCompleted, userState);
        }
        
        private void OnCanPrintTSOperationCompleted(object arg) {
            if ((this.CanPrintTSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raised only if a handler is subscribed.
                this.CanPrintTSCompleted(this, new CanPrintTSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#PrintTS", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string PrintTS(string Aman, int AstartDay, int AstartMonth, int AstartYear, int AendDay, int AendMonth, int AendYear) {
            // Dates are sent as separate day, month and year integers, start before end. The seven
            // parts must stay in this order.
            object[] results = this.Invoke("PrintTS", new object[] {
                        Aman,
                        AstartDay,
                        AstartMonth,
                        AstartYear,
                        AendDay,
                        AendMonth,
                        AendYear});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void PrintTSAsync(string Aman, int AstartDay, int AstartMonth, int AstartYear, int AendDay, int AendMonth, int AendYear) {
            // Passes a null userState to the full overload.
            this.PrintTSAsync(Aman, AstartDay, AstartMonth, AstartYear, AendDay, AendMonth, AendYear, null);
        }
    }
}
