/*
 * Wraps a set of remote SOAP operations for reminders, event data, images, PDFs, device users and
 * job hours or stages so callers can use them as ordinary C# methods. Each operation comes in up
 * to three forms: a blocking method that calls Invoke and unpacks the result array, a short Async
 * overload that passes a null userState, and a full Async overload that calls InvokeAsync. Each
 * full Async overload builds its completion callback on first use, stores it in a per-operation
 * field and reuses it on later calls. When a call finishes, a private On...OperationCompleted
 * handler wraps the outcome in event args and raises the matching ...Completed event, if anyone
 * has subscribed.
 */
namespace uk.co.RenbeFen.KeyServer {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class IKeyServerservice : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// The SOAP action and the request and response namespaces mark this as an RPC-style call,
        /// so parameters go out as separate encoded parts in declaration order. The return element
        /// is named "return", which is how the response part is matched back to the method's
        /// result.
        /// </summary>
        [SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#getUserReminders", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string getUserReminders(string user) {
            // Invoke finds the operation by reflecting over this class for a method with this
            // exact name, so renaming getUserReminders without changing the string breaks the
            // call. It blocks the calling thread until the response arrives, the protocol times
            // out, or a SOAP fault is raised as an exception.
            object[] results = this.Invoke("getUserReminders", new object[] {
                        user});
            // Invoke returns the return value first, followed by any out parameters, so a method
            // with no out parameters gets a one-element array. A nil return element casts to a
            // null string rather than throwing.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Short form for callers who don't need to tell overlapping calls apart; it forwards a
        /// null userState.
        /// </summary>
        public void getUserRemindersAsync(string user) {
            this.getUserRemindersAsync(user, null);
        }
        
        /// <summary>
        /// Starts the call without blocking and returns at once. The result arrives later through
        /// the getUserRemindersCompleted event.
        /// </summary>
        public void getUserRemindersAsync(string user, object userState) {
            // The callback delegate is created only on the first async call on this instance and
            // reused afterwards, so each later call skips the allocation.
            if ((this.getUserRemindersOperationCompleted == null)) {
                this.getUserRemindersOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUserRemindersOperationCompleted);
            }
            // The userState object is handed back unchanged in the completed event args. It is
            // also the key CancelAsync uses to find and cancel this particular outstanding call.
            this.InvokeAsync("getUserReminders", new object[] {
                        user}, this.getUserRemindersOperationCompleted, userState);
        }
        
        /// <summary>
        /// InvokeAsync hands the outcome to this callback, which translates the protocol's generic
        /// completion args into the operation-specific event.
        /// </summary>
        private void OngetUserRemindersOperationCompleted(object arg) {
            // With no subscriber, the result, any error and the cancellation flag are all dropped,
            // and no exception reaches the caller.
            if ((this.getUserRemindersCompleted != null)) {
                // InvokeAsync always passes InvokeCompletedEventArgs to its callback, so this cast
                // matches what the protocol delivers.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are forwarded alongside Results, so a handler must check
                // them before reading the result; on a failed call Results does not hold a usable
                // response.
                this.getUserRemindersCompleted(this, new getUserRemindersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same RPC encoding as the other operations, with two parameters. Their order in the
        /// request follows the method signature: reminder first, then user.
        /// </summary>
        [SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#setReminderDone", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string setReminderDone(string reminder, string user) {
            // The array order must match the parameter order of setReminderDone, because Invoke
            // pairs values with the method's parameters by position. Swapping reminder and user
            // here would send each value under the other's name.
            object[] results = this.Invoke("setReminderDone", new object[] {
                        reminder,
                        user});
            // The service's reply comes back as a single string in the first slot of the results
            // array.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the full overload with a null userState.
        /// </summary>
        public void setReminderDoneAsync(string reminder, string user) {
            this.setReminderDoneAsync(reminder, user, null);
        }
        
        /// <summary>
        /// Uses the same lazy callback setup as the other operations. The completion field is
        /// separate for each operation, so the handlers never mix.
        /// </summary>
        public void setReminderDoneAsync(string reminder, string user, object userState) {
            if ((this.setReminderDoneOperationCompleted == null)) {
                this.setReminderDoneOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetReminderDoneOperationCompleted);
            }
            // Both values are boxed into the parameter array in signature order for the
            // asynchronous request.
            this.InvokeAsync("setReminderDone", new object[] {
                        reminder,
                        user}, this.setReminderDoneOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises setReminderDoneCompleted with the reply string, error, cancellation flag and
        /// userState of the finished call.
        /// </summary>
        private void OnsetReminderDoneOperationCompleted(object arg) {
            if ((this.setReminderDoneCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setReminderDoneCompleted(this, new setReminderDoneCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Seven parts go out in signature order. The escalate flag is the only non-string part and
        /// is encoded as a boolean, while showfrom is sent as plain text with no date conversion
        /// done here.
        /// </summary>
        [SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#setNewReminder", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string setNewReminder(string reminduser, string setbyuser, string note, string rtype, string ident, bool escalate, string showfrom) {
            // The bool escalate is boxed into the object array. Invoke then serializes it using
            // the declared parameter type, so the array order must stay aligned with the
            // signature.
            object[] results = this.Invoke("setNewReminder", new object[] {
                        reminduser,
                        setbyuser,
                        note,
                        rtype,
                        ident,
                        escalate,
                        showfrom});
            // The single returned string is passed straight to the caller with no parsing.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards all seven values unchanged, adding a null userState.
        /// </summary>
        public void setNewReminderAsync(string reminduser, string setbyuser, string note, string rtype, string ident, bool escalate, string showfrom) {
            this.setNewReminderAsync(reminduser, setbyuser, note, rtype, ident, escalate, showfrom, null);
        }
        
        /// <summary>
        /// The delegate field is checked for null on every call but assigned only once per client
        /// instance.
        /// </summary>
        public void setNewReminderAsync(string reminduser, string setbyuser, string note, string rtype, string ident, bool escalate, string showfrom, object userState) {
            if ((this.setNewReminderOperationCompleted == null)) {
                this.setNewReminderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetNewReminderOperationCompleted);
            }
            // This array duplicates the order used in the synchronous call, so adding a parameter
            // means updating both arrays and both signatures together.
            this.InvokeAsync("setNewReminder", new object[] {
                        reminduser,
                        setbyuser,
                        note,
                        rtype,
                        ident,
                        escalate,
                        showfrom}, this.setNewReminderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises setNewReminderCompleted only when a handler is attached. The event args carry
        /// Results, so the handler can read the returned string.
        /// </summary>
        private void OnsetNewReminderOperationCompleted(object arg) {
            if ((this.setNewReminderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setNewReminderCompleted(this, new setNewReminderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes one string argument and returns one string. The argument is passed through as-is,
        /// so any XML inside it is sent as encoded text, not as structured SOAP content.
        /// </summary>
        [SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#uploadeventdata", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string uploadeventdata(string persistantdata_xml) {
            // Invoke escapes the string as a normal SOAP text part, so markup inside
            // persistantdata_xml survives the trip as text.
            object[] results = this.Invoke("uploadeventdata", new object[] {
                        persistantdata_xml});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the full overload with a null userState.
        /// </summary>
        public void uploadeventdataAsync(string persistantdata_xml) {
            this.uploadeventdataAsync(persistantdata_xml, null);
        }
        
        /// <summary>
        /// The completion delegate is built once and reused for every later asynchronous upload.
        /// </summary>
        public void uploadeventdataAsync(string persistantdata_xml, object userState) {
            if ((this.uploadeventdataOperationCompleted == null)) {
                this.uploadeventdataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadeventdataOperationCompleted);
            }
            // Sends the same single-element argument array as the synchronous form, without
            // blocking the caller.
            this.InvokeAsync("uploadeventdata", new object[] {
                        persistantdata_xml}, this.uploadeventdataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in uploadeventdataCompletedEventArgs so subscribers receive the
        /// returned string together with the error and cancellation state.
        /// </summary>
        private void OnuploadeventdataOperationCompleted(object arg) {
            if ((this.uploadeventdataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadeventdataCompleted(this, new uploadeventdataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes a job identifier and returns the service's reply as one string. Any structure
        /// inside that string is left for the caller to interpret.
        /// </summary>
        [SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#downloadjobeventdata", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string downloadjobeventdata(string job) {
            // The method name string must stay identical to this C# method's name for Invoke's
            // reflection lookup to succeed.
            object[] results = this.Invoke("downloadjobeventdata", new object[] {
                        job});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the full overload with a null userState.
        /// </summary>
        public void downloadjobeventdataAsync(string job) {
            this.downloadjobeventdataAsync(job, null);
        }
        
        /// <summary>
        /// Same once-only callback creation as the other operations. The event raised on completion
        /// is downloadjobeventdataCompleted.
        /// </summary>
        public void downloadjobeventdataAsync(string job, object userState) {
            if ((this.downloadjobeventdataOperationCompleted == null)) {
                this.downloadjobeventdataOperationCompleted = new System.Threading.SendOrPostCallback(this.OndownloadjobeventdataOperationCompleted);
            }
            this.InvokeAsync("downloadjobeventdata", new object[] {
                        job}, this.downloadjobeventdataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the generic completion args into downloadjobeventdataCompletedEventArgs before
        /// raising the event.
        /// </summary>
        private void OndownloadjobeventdataOperationCompleted(object arg) {
            if ((this.downloadjobeventdataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.downloadjobeventdataCompleted(this, new downloadjobeventdataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Unlike most operations here, this one has no return attribute and returns void. The
        /// response carries no value, and success is signalled only by Invoke returning without an
        /// exception.
        /// </summary>
        [SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#UploadImage", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        public void UploadImage(string Job, string Category, string Name, string Caption, string Image, string FileName, bool IsAJob, string user) {
            // The result array is ignored because no return value is expected. Image travels as a
            // string part, so binary content has to be already encoded as text by the caller
            // before it reaches this method.
            this.Invoke("UploadImage", new object[] {
                        Job,
                        Category,
                        Name,
                        Caption,
                        Image,
                        FileName,
                        IsAJob,
                        user});
        }
        
        /// <summary>
        /// Forwards all eight values with a null userState.
        /// </summary>
        public void UploadImageAsync(string Job, string Category, string Name, string Caption, string Image, string FileName, bool IsAJob, string user) {
            this.UploadImageAsync(Job, Category, Name, Caption, Image, FileName, IsAJob, user, null);
        }
        
        /// <summary>
        /// Starts the upload without blocking. Completion is reported through UploadImageCompleted.
        /// </summary>
        public void UploadImageAsync(string Job, string Category, string Name, string Caption, string Image, string FileName, bool IsAJob, string user, object userState) {
            if ((this.UploadImageOperationCompleted == null)) {
                this.UploadImageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadImageOperationCompleted);
            }
            this.InvokeAsync("UploadImage", new object[] {
                        Job,
                        Category,
                        Name,
                        Caption,
                        Image,
                        FileName,
                        IsAJob,
                        user}, this.UploadImageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Because the operation returns nothing, the handler has no Results to pass on.
        /// </summary>
        private void OnUploadImageOperationCompleted(object arg) {
            if ((this.UploadImageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs is used instead of a result-bearing type, so
                // subscribers can only read Error, Cancelled and UserState.
                this.UploadImageCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Another void operation. Its six string parts go out in signature order, with PDF and XML
        /// both sent as text.
        /// </summary>
        [SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#UploadCCPDF", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        public void UploadCCPDF(string JobNumber, string PDF, string XML, string FileName, string Caption, string Category) {
            // No results are read. A SOAP fault from the service still reaches the caller as an
            // exception thrown from Invoke.
            this.Invoke("UploadCCPDF", new object[] {
                        JobNumber,
                        PDF,
                        XML,
                        FileName,
                        Caption,
                        Category});
        }
        
        /// <summary>
        /// Forwards to the full overload with a null userState.
        /// </summary>
        public void UploadCCPDFAsync(string JobNumber, string PDF, string XML, string FileName, string Caption, string Category) {
            this.UploadCCPDFAsync(JobNumber, PDF, XML, FileName, Caption, Category, null);
        }
        
        /// <summary>
        /// Creates the completion delegate on first use, then sends the six parts asynchronously.
        /// </summary>
        public void UploadCCPDFAsync(string JobNumber, string PDF, string XML, string FileName, string Caption, string Category, object userState) {
            if ((this.UploadCCPDFOperationCompleted == null)) {
                this.UploadCCPDFOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadCCPDFOperationCompleted);
            }
            this.InvokeAsync("UploadCCPDF", new object[] {
                        JobNumber,
                        PDF,
                        XML,
                        FileName,
                        Caption,
                        Category}, this.UploadCCPDFOperationCompleted, userState);
        }
        
        /// <summary>
        /// Like UploadImage, completion carries no result value.
        /// </summary>
        private void OnUploadCCPDFOperationCompleted(object arg) {
            if ((this.UploadCCPDFCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState reach UploadCCPDFCompleted subscribers.
                this.UploadCCPDFCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The return element is named "PDF" rather than "return", and a second response part fills
        /// the out parameter XML. The attribute tells the serializer which response element maps to
        /// the method's return value.
        /// </summary>
        [SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#GetCCPDF", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("PDF")]
        public string GetCCPDF(string JobNumber, string CCarReg, out string XML) {
            // Only the two input parameters are sent. An out parameter has no request part, so XML
            // does not appear in this array.
            object[] results = this.Invoke("GetCCPDF", new object[] {
                        JobNumber,
                        CCarReg});
            // The results array holds the return value first and then the out parameters in
            // declaration order. For example, a reply of PDF p and XML x yields results = [p, x],
            // so XML takes slot 1.
            XML = ((string)(results[1]));
            // Slot 0 is the element marked "PDF" by the return attribute, and it becomes the
            // method's return value.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the full overload with a null userState. The out value is not available in
        /// this form and arrives later through the event args.
        /// </summary>
        public void GetCCPDFAsync(string JobNumber, string CCarReg) {
            this.GetCCPDFAsync(JobNumber, CCarReg, null);
        }
        
        /// <summary>
        /// The asynchronous form has no out parameter. Both response parts come back in the Results
        /// array held by GetCCPDFCompletedEventArgs.
        /// </summary>
        public void GetCCPDFAsync(string JobNumber, string CCarReg, object userState) {
            if ((this.GetCCPDFOperationCompleted == null)) {
                this.GetCCPDFOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCCPDFOperationCompleted);
            }
            this.InvokeAsync("GetCCPDF", new object[] {
                        JobNumber,
                        CCarReg}, this.GetCCPDFOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the full Results array, PDF and XML together, to GetCCPDFCompletedEventArgs.
        /// </summary>
        private void OnGetCCPDFOperationCompleted(object arg) {
            if ((this.GetCCPDFCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCCPDFCompleted(this, new GetCCPDFCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes no inputs and returns four values. JobCategoryList is the return element, and
        /// EstCategoryList, AutoName and CCarCategory are out parameters.
        /// </summary>
        [SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#GetImageConfig", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("JobCategoryList")]
        public string GetImageConfig(out string EstCategoryList, out bool AutoName, out string CCarCategory) {
            // An empty argument array sends a request with no parameter parts. The response array
            // then holds four entries in this order: JobCategoryList, EstCategoryList, AutoName,
            // CCarCategory.
            object[] results = this.Invoke("GetImageConfig", new object[0]);
            // Slot 1 is the first out parameter in declaration order.
            EstCategoryList = ((string)(results[1]));
            // Slot 2 holds a boxed boolean and is unboxed directly to bool. This is the only
            // non-string value read back from any response in this class.
            AutoName = ((bool)(results[2]));
            // Slot 3 is the last out parameter, so a four-element array is expected here.
            CCarCategory = ((string)(results[3]));
            // Slot 0 holds the JobCategoryList element, named by the return attribute.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Parameterless shortcut that supplies a null userState.
        /// </summary>
        public void GetImageConfigAsync() {
            this.GetImageConfigAsync(null);
        }
        
        /// <summary>
        /// All four values come back through the Results array in GetImageConfigCompletedEventArgs
        /// rather than through out parameters.
        /// </summary>
        public void GetImageConfigAsync(object userState) {
            if ((this.GetImageConfigOperationCompleted == null)) {
                this.GetImageConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetImageConfigOperationCompleted);
            }
            // Sends the same empty argument array as the synchronous call.
            this.InvokeAsync("GetImageConfig", new object[0], this.GetImageConfigOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the four-slot Results array, along with any error or cancellation, to
        /// GetImageConfigCompleted subscribers.
        /// </summary>
        private void OnGetImageConfigOperationCompleted(object arg) {
            if ((this.GetImageConfigCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetImageConfigCompleted(this, new GetImageConfigCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends a job string and a LoggedOn boolean, in that order, and receives one string.
        /// </summary>
        [SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#GetIOSImageList", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string GetIOSImageList(string job, bool LoggedOn) {
            // LoggedOn is boxed and encoded as a boolean part after job, matching the signature
            // order.
            object[] results = this.Invoke("GetIOSImageList", new object[] {
                        job,
                        LoggedOn});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the full overload with a null userState.
        /// </summary>
        public void GetIOSImageListAsync(string job, bool LoggedOn) {
            this.GetIOSImageListAsync(job, LoggedOn, null);
        }
        
        /// <summary>
        /// Builds the completion delegate once, then sends the same two parts asynchronously.
        /// </summary>
        public void GetIOSImageListAsync(string job, bool LoggedOn, object userState) {
            if ((this.GetIOSImageListOperationCompleted == null)) {
                this.GetIOSImageListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIOSImageListOperationCompleted);
            }
            this.InvokeAsync("GetIOSImageList", new object[] {
                        job,
                        LoggedOn}, this.GetIOSImageListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetIOSImageListCompleted with the returned string wrapped in its event args.
        /// </summary>
        private void OnGetIOSImageListOperationCompleted(object arg) {
            if ((this.GetIOSImageListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIOSImageListCompleted(this, new GetIOSImageListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes the same inputs as GetIOSImageList but uses its own SOAP action and method name.
        /// Each name string therefore has to match its own C# method.
        /// </summary>
        [SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#GetIOSImageListNT", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string GetIOSImageListNT(string job, bool LoggedOn) {
            // The string "GetIOSImageListNT" picks this method through reflection, which keeps it
            // apart from GetIOSImageList even though the parameters are identical.
            object[] results = this.Invoke("GetIOSImageListNT", new object[] {
                        job,
                        LoggedOn});
            return ((string)(results[0]));
        }
        
        public void GetIOSImageListNTAsync(string job, bool LoggedOn) {
            this.GetIOSImageListNTAsync(job, LoggedOn, null);
        }
        
        public void GetIOSImageListNTAsync(string job, bool LoggedOn, object userState) {
            if ((this.GetIOSImageListNTOperationCompleted == null)) {
                this.GetIOSImageListNTOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIOSImageListNTOperationCompleted);
            }
            this.InvokeAsync("GetIOSImageListNT", new object[] {
                        job,
                        LoggedOn}, this.GetIOSImageListNTOperationCompleted, userState);
        }
        
        /// <summary>
        /// Uses its own event and args type, so subscribers to GetIOSImageListCompleted never see
        /// results from this operation.
        /// </summary>
        private void OnGetIOSImageListNTOperationCompleted(object arg) {
            if ((this.GetIOSImageListNTCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIOSImageListNTCompleted(this, new GetIOSImageListNTCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends five string parts, user, pass, PushID, MacAdd and DeviceName, in that order, and
        /// receives one string from the service.
        /// </summary>
        [SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#validateIOSUser", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string validateIOSUser(string user, string pass, string PushID, string MacAdd, string DeviceName) {
            // pass goes out as an ordinary string part, and nothing in this method transforms or
            // encodes it before sending.
            object[] results = this.Invoke("validateIOSUser", new object[] {
                        user,
                        pass,
                        PushID,
                        MacAdd,
                        DeviceName});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards all five values with a null userState.
        /// </summary>
        public void validateIOSUserAsync(string user, string pass, string PushID, string MacAdd, string DeviceName) {
            this.validateIOSUserAsync(user, pass, PushID, MacAdd, DeviceName, null);
        }
        
        /// <summary>
        /// Creates the completion delegate on first use and sends the five parts without blocking.
        /// </summary>
        public void validateIOSUserAsync(string user, string pass, string PushID, string MacAdd, string DeviceName, object userState) {
            if ((this.validateIOSUserOperationCompleted == null)) {
                this.validateIOSUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnvalidateIOSUserOperationCompleted);
            }
            this.InvokeAsync("validateIOSUser", new object[] {
                        user,
                        pass,
                        PushID,
                        MacAdd,
                        DeviceName}, this.validateIOSUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises validateIOSUserCompleted with the returned string, error, cancellation flag and
        /// userState.
        /// </summary>
        private void OnvalidateIOSUserOperationCompleted(object arg) {
            if ((this.validateIOSUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.validateIOSUserCompleted(this, new validateIOSUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Mixes types: dept is encoded as an integer and reqdhrs as a double, while user and job
        /// are strings.
        /// </summary>
        [SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#updIOSJobHours", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string updIOSJobHours(string user, string job, int dept, double reqdhrs) {
            // For example, user "u", job "j", dept 3 and reqdhrs 1.5 become the array {"u", "j",
            // 3, 1.5}. The boxed int and double are serialized using the declared parameter types.
            object[] results = this.Invoke("updIOSJobHours", new object[] {
                        user,
                        job,
                        dept,
                        reqdhrs});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the full overload with a null userState.
        /// </summary>
        public void updIOSJobHoursAsync(string user, string job, int dept, double reqdhrs) {
            this.updIOSJobHoursAsync(user, job, dept, reqdhrs, null);
        }
        
        /// <summary>
        /// Builds the delegate once, then sends the same four values asynchronously.
        /// </summary>
        public void updIOSJobHoursAsync(string user, string job, int dept, double reqdhrs, object userState) {
            if ((this.updIOSJobHoursOperationCompleted == null)) {
                this.updIOSJobHoursOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdIOSJobHoursOperationCompleted);
            }
            this.InvokeAsync("updIOSJobHours", new object[] {
                        user,
                        job,
                        dept,
                        reqdhrs}, this.updIOSJobHoursOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion of updIOSJobHours, with its result string, to
        /// updIOSJobHoursCompleted.
        /// </summary>
        private void OnupdIOSJobHoursOperationCompleted(object arg) {
            if ((this.updIOSJobHoursCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updIOSJobHoursCompleted(this, new updIOSJobHoursCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes eleven parameters: strings for names and states, an int stage, a double reqdhrs
        /// and two booleans, Used and CanContinue.
        /// </summary>
        [SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#updIOSJobStage", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string updIOSJobStage(string user, string job, string stagename, int stage, double reqdhrs, string Alloc, string Dept, string Status, string Warning, bool Used, bool CanContinue) {
            // The eleven values must keep exactly this order. Invoke matches them to the signature
            // by position, and several neighbours share a type, such as Alloc, Dept, Status and
            // Warning, so a swap would go unnoticed at compile time.
            object[] results = this.Invoke("updIOSJobStage", new object[] {
                        user,
                        job,
                        stagename,
                        stage,
                        reqdhrs,
                        Alloc,
                        Dept,
                        Status,
                        Warning,
                        Used,
                        CanContinue});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards all eleven values with a null userState.
        /// </summary>
        public void updIOSJobStageAsync(string user, string job, string stagename, int stage, double reqdhrs, string Alloc, string Dept, string Status, string Warning, bool Used, bool CanContinue) {
            this.updIOSJobStageAsync(user, job, stagename, stage, reqdhrs, Alloc, Dept, Status, Warning, Used, CanContinue, null);
        }
        
        /// <summary>
        /// Creates the completion delegate lazily and sends the same eleven-part array
        /// asynchronously.
        /// </summary>
        public void updIOSJobStageAsync(string user, string job, string stagename, int stage, double reqdhrs, string Alloc, string Dept, string Status, string Warning, bool Used, bool CanContinue, object userState) {
            if ((this.updIOSJobStageOperationCompleted == null)) {
                this.updIOSJobStageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdIOSJobStageOperationCompleted);
            }
            this.InvokeAsync("updIOSJobStage", new object[] {
                        user,
                        job,
                        stagename,
                        stage,
                        reqdhrs,
                        Alloc,
                        Dept,
                        Status,
                        Warning,
                        Used,
                        CanContinue}, this.updIOSJobStageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises updIOSJobStageCompleted with the result string wrapped in its args type.
        /// </summary>
        private void OnupdIOSJobStageOperationCompleted(object arg) {
            if ((this.updIOSJobStageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updIOSJobStageCompleted(this, new updIOSJobStageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same parameters as updIOSJobStage plus a trailing Locked boolean, sent under its own
        /// SOAP action "#updIOSJobStage_1".
        /// </summary>
        [SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#updIOSJobStage_1", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string updIOSJobStage_1(string user, string job, string stagename, int stage, double reqdhrs, string Alloc, string Dept, string Status, string Warning, bool Used, bool CanContinue, bool Locked) {
            // Twelve values go out, with Locked last. Because the method name string includes
            // "_1", reflection resolves it to this method and not to updIOSJobStage.
            object[] results = this.Invoke("updIOSJobStage_1", new object[] {
                        user,
                        job,
                        stagename,
                        stage,
                        reqdhrs,
                        Alloc,
                        Dept,
                        Status,
                        Warning,
                        Used,
                        CanContinue,
                        Locked});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards all twelve values with a null userState.
        /// </summary>
        public void updIOSJobStage_1Async(string user, string job, string stagename, int stage, double reqdhrs, string Alloc, string Dept, string Status, string Warning, bool Used, bool CanContinue, bool Locked) {
            this.updIOSJobStage_1Async(user, job, stagename, stage, reqdhrs, Alloc, Dept, Status, Warning, Used, CanContinue, Locked, null);
        }
        
        /// <summary>
        /// Uses its own completion field, separate from updIOSJobStage, so the two operations'
        /// callbacks never cross.
        /// </summary>
        public void updIOSJobStage_1Async(string user, string job, string stagename, int stage, double reqdhrs, string Alloc, string Dept, string Status, string Warning, bool Used, bool CanContinue, bool Locked, object userState) {
            if ((this.updIOSJobStage_1OperationCompleted == null)) {
                this.updIOSJobStage_1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdIOSJobStage_1OperationCompleted);
            }
            this.InvokeAsync("updIOSJobStage_1", new object[] {
                        user,
                        job,
                        stagename,
                        stage,
                        reqdhrs,
                        Alloc,
                        Dept,
                        Status,
                        Warning,
                        Used,
                        CanContinue,
                        Locked}, this.updIOSJobStage_1OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises updIOSJobStage_1Completed with its own args type carrying the result string.
        /// </summary>
        private void OnupdIOSJobStage_1OperationCompleted(object arg) {
            if ((this.updIOSJobStage_1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updIOSJobStage_1Completed(this, new updIOSJobStage_1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes kind and job strings, in that order, and returns one string. The values of kind
        /// that the service accepts are not constrained here.
        /// </summary>
        [SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#downloadText", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string downloadText(string kind, string job) {
            // Both arguments are passed positionally, so kind must stay first to line up with the
            // signature.
            object[] results = this.Invoke("downloadText", new object[] {
                        kind,
                        job});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the full overload with a null userState.
        /// </summary>
        public void downloadTextAsync(string kind, string job) {
            this.downloadTextAsync(kind, job, null);
        }
        
        /// <summary>
        /// Builds the completion delegate on first use and sends kind and job asynchronously.
        /// </summary>
        public void downloadTextAsync(string kind, string job, object userState) {
            if ((this.downloadTextOperationCompleted == null)) {
                this.downloadTextOperationCompleted = new System.Threading.SendOrPostCallback(this.OndownloadTextOperationCompleted);
            }
            this.InvokeAsync("downloadText", new object[] {
                        kind,
                        job}, this.downloadTextOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises downloadTextCompleted with the returned string wrapped in its event args.
        /// </summary>
        private void OndownloadTextOperationCompleted(object arg) {
            if ((this.downloadTextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.downloadTextCompleted(this, new downloadTextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same shape as downloadText, kind then job, but under its own SOAP action. It returns a
        /// string, so any image data arrives as text that the caller must decode.
        /// </summary>
        [SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#downloadImage", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string downloadImage(string kind, string job) {
            // The method name string "downloadImage" must match this method exactly for Invoke to
            // find its parameter and return mappings.
            object[] results = this.Invoke("downloadImage", new object[] {
                        kind,
                        job});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the full overload with a null userState.
        /// </summary>
        public void downloadImageAsync(string kind, string job) {
            this.downloadImageAsync(kind, job, null);
        }
        
        /// <summary>
        /// Creates the completion delegate once, then starts the download without blocking the
        /// caller.
        /// </summary>
        public void downloadImageAsync(string kind, string job, object userState) {
            if ((this.downloadImageOperationCompleted == null)) {
                this.downloadImageOperationCompleted = new System.Threading.SendOrPostCallback(this.OndownloadImageOperationCompleted);
            }
            this.InvokeAsync("downloadImage", new object[] {
                        kind,
                        job}, this.downloadImageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises downloadImageCompleted with the returned string, error, cancellation flag and
        /// userState of the finished call.
        /// </summary>
        private void OndownloadImageOperationCompleted(object arg) {
            if ((this.downloadImageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.downloadImageCompleted(this, new downloadImageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
