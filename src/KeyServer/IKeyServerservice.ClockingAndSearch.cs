/*
 * Exposes a set of remote SOAP operations as methods of a partial SoapHttpClientProtocol proxy:
 * clocking a man on and off jobs, updating job flags and location, searching, and reading
 * bookings, images, allocations and job information. Each operation has a blocking method that
 * calls Invoke and unpacks the returned object array by position, and Async overloads that call
 * InvokeAsync with a callback delegate created on first use. When an async call finishes, the base
 * class calls the matching On...OperationCompleted method. That method wraps the raw
 * InvokeCompletedEventArgs in a typed event args object and raises the operation's Completed event
 * if a handler is attached. The callback fields and Completed events are shared instance state of
 * this partial class, and every string operation name must match a proxy method carrying a
 * SoapRpcMethod attribute.
 */
namespace uk.co.RenbeFen.KeyServer {
    
    
    public partial class IKeyServerservice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the upd_frv call and returns at once. userState comes back unchanged in the
        /// completion event args, so a caller with several calls in flight can tell which one
        /// finished.
        /// </summary>
        public void upd_frvAsync(string job, string man, bool finished, bool ready, bool valeted, object userState) {
            // The callback delegate is built on the first async call and kept in the field, so
            // later calls reuse the same instance instead of allocating a new one each time.
            if ((this.upd_frvOperationCompleted == null)) {
                this.upd_frvOperationCompleted = new System.Threading.SendOrPostCallback(this.Onupd_frvOperationCompleted);
            }
            // The base class finds the SOAP metadata by this method name and matches the array to
            // that method's parameters by position. The name must match exactly, and the values
            // must follow the parameter order.
            this.InvokeAsync("upd_frv", new object[] {
                        job,
                        man,
                        finished,
                        ready,
                        valeted}, this.upd_frvOperationCompleted, userState);
        }
        
        /// <summary>
        /// The base class runs this when an upd_frv async call ends, through the synchronization
        /// context captured when the call started, for example the UI thread in a forms
        /// application. If nothing is subscribed to upd_frvCompleted, the result and any error are
        /// dropped silently.
        /// </summary>
        private void Onupd_frvOperationCompleted(object arg) {
            if ((this.upd_frvCompleted != null)) {
                // The base class hands over its completion data as InvokeCompletedEventArgs typed
                // as object. Every completion handler in this class relies on the same cast.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on unchanged. Pulling the
                // typed result out of Results is left to upd_frvCompletedEventArgs.
                this.upd_frvCompleted(this, new upd_frvCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// RPC/encoded binding: the first attribute argument is the SOAPAction sent with the
        /// request, and request and response elements use the given namespace. The method blocks
        /// until the server answers, and a SOAP fault or transport failure comes out as an
        /// exception from Invoke, not as a return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#ios_upd_frv", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string ios_upd_frv(string job, string man, bool finished, bool ready, bool valeted) {
            // Invoke returns one object per response value. Slot 0 holds the element named by the
            // return attribute, and any out or ref values follow it in parameter order.
            object[] results = this.Invoke("ios_upd_frv", new object[] {
                        job,
                        man,
                        finished,
                        ready,
                        valeted});
            // A missing or nil return element casts to null here, while a value of another type
            // would throw InvalidCastException.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Overload without a userState; it forwards null, so the completion event args carry a
        /// null UserState.
        /// </summary>
        public void ios_upd_frvAsync(string job, string man, bool finished, bool ready, bool valeted) {
            this.ios_upd_frvAsync(job, man, finished, ready, valeted, null);
        }
        
        /// <summary>
        /// Same five values as the blocking ios_upd_frv, queued without blocking. The result
        /// arrives only through ios_upd_frvCompleted.
        /// </summary>
        public void ios_upd_frvAsync(string job, string man, bool finished, bool ready, bool valeted, object userState) {
            // Built once per proxy instance and reused for every later ios_upd_frv async call.
            if ((this.ios_upd_frvOperationCompleted == null)) {
                this.ios_upd_frvOperationCompleted = new System.Threading.SendOrPostCallback(this.Onios_upd_frvOperationCompleted);
            }
            // The string must name the attributed ios_upd_frv method, or the base class cannot
            // find the SOAP metadata.
            this.InvokeAsync("ios_upd_frv", new object[] {
                        job,
                        man,
                        finished,
                        ready,
                        valeted}, this.ios_upd_frvOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ios_upd_frvCompleted on the captured context. With no subscriber the reply is
        /// discarded.
        /// </summary>
        private void Onios_upd_frvOperationCompleted(object arg) {
            if ((this.ios_upd_frvCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive the raw Results array and decide how to read slot 0.
                this.ios_upd_frvCompleted(this, new ios_upd_frvCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The location travels as an int, so it is encoded as an integer element, unlike the
        /// string job and man values.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#upd_locn", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string upd_locn(string job, string man, int locn) {
            // Three values in the parameter order job, man, locn. Swapping job and man would still
            // compile, because both are strings, but would send them under the wrong names.
            object[] results = this.Invoke("upd_locn", new object[] {
                        job,
                        man,
                        locn});
            // Only slot 0 is read, since this operation has no out parameters.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void upd_locnAsync(string job, string man, int locn) {
            this.upd_locnAsync(job, man, locn, null);
        }
        
        /// <summary>
        /// Non-blocking upd_locn; the reply string comes back only through upd_locnCompleted.
        /// </summary>
        public void upd_locnAsync(string job, string man, int locn, object userState) {
            if ((this.upd_locnOperationCompleted == null)) {
                this.upd_locnOperationCompleted = new System.Threading.SendOrPostCallback(this.Onupd_locnOperationCompleted);
            }
            // The values must follow the same order as the blocking upd_locn, because the base
            // class maps them by position to that method's parameters.
            this.InvokeAsync("upd_locn", new object[] {
                        job,
                        man,
                        locn}, this.upd_locnOperationCompleted, userState);
        }
        
        /// <summary>
        /// Does nothing if no handler is attached to upd_locnCompleted, including when the call
        /// failed.
        /// </summary>
        private void Onupd_locnOperationCompleted(object arg) {
            if ((this.upd_locnCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.upd_locnCompleted(this, new upd_locnCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The response element is named Search rather than return, and it carries an array of
        /// string arrays.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#Search", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("Search")]
        public string[][] Search(string Job, string Reg, string Key) {
            // The three search values are all strings, so any of them can be passed as null or
            // empty without a compile error. What the server does with an empty value is decided
            // on its side.
            object[] results = this.Invoke("Search", new object[] {
                        Job,
                        Reg,
                        Key});
            // The serializer builds a jagged array, so each row can have its own length. Callers
            // should check each row's length instead of assuming a fixed column count.
            return ((string[][])(results[0]));
        }
        
        /// <summary>
        /// Forwards a null userState.
        /// </summary>
        public void SearchAsync(string Job, string Reg, string Key) {
            this.SearchAsync(Job, Reg, Key, null);
        }
        
        /// <summary>
        /// Non-blocking Search; the string[][] result is reached through SearchCompleted's event
        /// args.
        /// </summary>
        public void SearchAsync(string Job, string Reg, string Key, object userState) {
            if ((this.SearchOperationCompleted == null)) {
                this.SearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchOperationCompleted);
            }
            // The order Job, Reg, Key must match the blocking Search parameters.
            this.InvokeAsync("Search", new object[] {
                        Job,
                        Reg,
                        Key}, this.SearchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Only raises SearchCompleted when a handler is subscribed; otherwise the rows are lost.
        /// </summary>
        private void OnSearchOperationCompleted(object arg) {
            if ((this.SearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchCompleted(this, new SearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Three string inputs go out, and three strings come back. The return element is named
        /// cangoon and is followed by cangooff and line.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#can_clock", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("cangoon")]
        public string can_clock(string man, string joboff, string jobon, out string cangooff, out string line) {
            // Only man, joboff and jobon are sent. Out parameters are never part of the request
            // array.
            object[] results = this.Invoke("can_clock", new object[] {
                        man,
                        joboff,
                        jobon});
            // For a response holding [cangoon, cangooff, line], cangooff is taken from slot 1
            // here, line from slot 2, and the method returns slot 0.
            cangooff = ((string)(results[1]));
            line = ((string)(results[2]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null userState.
        /// </summary>
        public void can_clockAsync(string man, string joboff, string jobon) {
            this.can_clockAsync(man, joboff, jobon, null);
        }
        
        /// <summary>
        /// The async form cannot fill out parameters. cangooff and line are only reachable through
        /// the Results held by can_clockCompletedEventArgs.
        /// </summary>
        public void can_clockAsync(string man, string joboff, string jobon, object userState) {
            if ((this.can_clockOperationCompleted == null)) {
                this.can_clockOperationCompleted = new System.Threading.SendOrPostCallback(this.Oncan_clockOperationCompleted);
            }
            // Same three values in the same order as the blocking can_clock.
            this.InvokeAsync("can_clock", new object[] {
                        man,
                        joboff,
                        jobon}, this.can_clockOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises can_clockCompleted when subscribed. The raw Results array, with all three slots,
        /// is handed on.
        /// </summary>
        private void Oncan_clockOperationCompleted(object arg) {
            if ((this.can_clockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.can_clockCompleted(this, new can_clockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Nine string inputs are sent. The return element is named out_Man and sits in slot 0,
        /// with eight further outputs after it.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#nclockoff", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("out_Man")]
        public string nclockoff(string man, string job, string stage, string seq, string par, string answer, string sql, string note, string ostages, out string out_job, out string out_Seq, out string out_Stage, out string out_msg, out string out_Typ, out string out_Sql, out string out_Note, out string out_OStages) {
            // Nine values in the declared order man, job, stage, seq, par, answer, sql, note,
            // ostages. Moving any one shifts every later value into the wrong parameter.
            object[] results = this.Invoke("nclockoff", new object[] {
                        man,
                        job,
                        stage,
                        seq,
                        par,
                        answer,
                        sql,
                        note,
                        ostages});
            // Slots 1 to 8 fill the outs in declared order, so out_job is slot 1 and out_OStages
            // is slot 8, for nine slots in all.
            out_job = ((string)(results[1]));
            out_Seq = ((string)(results[2]));
            out_Stage = ((string)(results[3]));
            out_msg = ((string)(results[4]));
            out_Typ = ((string)(results[5]));
            out_Sql = ((string)(results[6]));
            out_Note = ((string)(results[7]));
            out_OStages = ((string)(results[8]));
            // Slot 0 is the out_Man element, returned as the method's value.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null userState.
        /// </summary>
        public void nclockoffAsync(string man, string job, string stage, string seq, string par, string answer, string sql, string note, string ostages) {
            this.nclockoffAsync(man, job, stage, seq, par, answer, sql, note, ostages, null);
        }
        
        /// <summary>
        /// Only the nine inputs are queued. The eight outs and out_Man come back together in
        /// nclockoffCompletedEventArgs.Results.
        /// </summary>
        public void nclockoffAsync(string man, string job, string stage, string seq, string par, string answer, string sql, string note, string ostages, object userState) {
            if ((this.nclockoffOperationCompleted == null)) {
                this.nclockoffOperationCompleted = new System.Threading.SendOrPostCallback(this.OnnclockoffOperationCompleted);
            }
            // The order must match the blocking nclockoff exactly, because mapping is positional.
            this.InvokeAsync("nclockoff", new object[] {
                        man,
                        job,
                        stage,
                        seq,
                        par,
                        answer,
                        sql,
                        note,
                        ostages}, this.nclockoffOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a subscriber to nclockoffCompleted, the whole result set, including any error,
        /// is dropped.
        /// </summary>
        private void OnnclockoffOperationCompleted(object arg) {
            if ((this.nclockoffCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.nclockoffCompleted(this, new nclockoffCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Thirteen string inputs with a single string reply and no out parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#nclockon", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string nclockon(string man, string job, string s1, string s2, string s3, string s4, string s5, string s6, string s7, string s8, string s9, string s10, string warned) {
            // Sent in order man, job, s1 to s10, warned. All are strings, so a misplaced argument
            // compiles but reaches the wrong parameter.
            object[] results = this.Invoke("nclockon", new object[] {
                        man,
                        job,
                        s1,
                        s2,
                        s3,
                        s4,
                        s5,
                        s6,
                        s7,
                        s8,
                        s9,
                        s10,
                        warned});
            // Only slot 0 is read.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null userState.
        /// </summary>
        public void nclockonAsync(string man, string job, string s1, string s2, string s3, string s4, string s5, string s6, string s7, string s8, string s9, string s10, string warned) {
            this.nclockonAsync(man, job, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, warned, null);
        }
        
        /// <summary>
        /// Non-blocking nclockon; the reply string is read from nclockonCompletedEventArgs.
        /// </summary>
        public void nclockonAsync(string man, string job, string s1, string s2, string s3, string s4, string s5, string s6, string s7, string s8, string s9, string s10, string warned, object userState) {
            if ((this.nclockonOperationCompleted == null)) {
                this.nclockonOperationCompleted = new System.Threading.SendOrPostCallback(this.OnnclockonOperationCompleted);
            }
            // The thirteen values must keep the blocking method's order.
            this.InvokeAsync("nclockon", new object[] {
                        man,
                        job,
                        s1,
                        s2,
                        s3,
                        s4,
                        s5,
                        s6,
                        s7,
                        s8,
                        s9,
                        s10,
                        warned}, this.nclockonOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises nclockonCompleted only when a handler exists.
        /// </summary>
        private void OnnclockonOperationCompleted(object arg) {
            if ((this.nclockonCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.nclockonCompleted(this, new nclockonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Combines thirty-five string inputs in one request: man, offjob, s1 to s24, warned,
        /// ontojob, then the same seven trailing inputs as nclockoff. The return element is named
        /// onresult, and nine outs follow it.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#nclock", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("onresult")]
        public string nclock(string man, string offjob, string s1, string s2, string s3, string s4, string s5, string s6, string s7, string s8, string s9, string s10, string s11, string s12, string s13, string s14, string s15, string s16, string s17, string s18, string s19, string s20, string s21, string s22, string s23, string s24, string warned, string ontojob, string stage, string seq, string par, string answer, string sql, string note, string ostages, out string out_Man, out string out_job, out string out_Seq, out string out_Stage, out string out_msg, out string out_Typ, out string out_Sql, out string out_Note, out string out_OStages) {
            // The array holds thirty-five values in the parameter order. Because every one is a
            // string, the compiler cannot catch a value placed in the wrong position.
            object[] results = this.Invoke("nclock", new object[] {
                        man,
                        offjob,
                        s1,
                        s2,
                        s3,
                        s4,
                        s5,
                        s6,
                        s7,
                        s8,
                        s9,
                        s10,
                        s11,
                        s12,
                        s13,
                        s14,
                        s15,
                        s16,
                        s17,
                        s18,
                        s19,
                        s20,
                        s21,
                        s22,
                        s23,
                        s24,
                        warned,
                        ontojob,
                        stage,
                        seq,
                        par,
                        answer,
                        sql,
                        note,
                        ostages});
            // Unlike nclockoff, where out_Man is the return value in slot 0, here out_Man is an
            // out in slot 1. Every later output therefore sits one slot further on, and
            // out_OStages ends at slot 9.
            out_Man = ((string)(results[1]));
            out_job = ((string)(results[2]));
            out_Seq = ((string)(results[3]));
            out_Stage = ((string)(results[4]));
            out_msg = ((string)(results[5]));
            out_Typ = ((string)(results[6]));
            out_Sql = ((string)(results[7]));
            out_Note = ((string)(results[8]));
            out_OStages = ((string)(results[9]));
            // Slot 0 is the onresult element.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null userState.
        /// </summary>
        public void nclockAsync(string man, string offjob, string s1, string s2, string s3, string s4, string s5, string s6, string s7, string s8, string s9, string s10, string s11, string s12, string s13, string s14, string s15, string s16, string s17, string s18, string s19, string s20, string s21, string s22, string s23, string s24, string warned, string ontojob, string stage, string seq, string par, string answer, string sql, string note, string ostages) {
            this.nclockAsync(man, offjob, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11, s12, s13, s14, s15, s16, s17, s18, s19, s20, s21, s22, s23, s24, warned, ontojob, stage, seq, par, answer, sql, note, ostages, null);
        }
        
        /// <summary>
        /// Queues all thirty-five inputs. The ten outputs, onresult plus nine outs, are reachable
        /// only through nclockCompletedEventArgs.Results.
        /// </summary>
        public void nclockAsync(string man, string offjob, string s1, string s2, string s3, string s4, string s5, string s6, string s7, string s8, string s9, string s10, string s11, string s12, string s13, string s14, string s15, string s16, string s17, string s18, string s19, string s20, string s21, string s22, string s23, string s24, string warned, string ontojob, string stage, string seq, string par, string answer, string sql, string note, string ostages, object userState) {
            if ((this.nclockOperationCompleted == null)) {
                this.nclockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnnclockOperationCompleted);
            }
            // This must stay in step with the blocking nclock parameter list whenever either
            // changes.
            this.InvokeAsync("nclock", new object[] {
                        man,
                        offjob,
                        s1,
                        s2,
                        s3,
                        s4,
                        s5,
                        s6,
                        s7,
                        s8,
                        s9,
                        s10,
                        s11,
                        s12,
                        s13,
                        s14,
                        s15,
                        s16,
                        s17,
                        s18,
                        s19,
                        s20,
                        s21,
                        s22,
                        s23,
                        s24,
                        warned,
                        ontojob,
                        stage,
                        seq,
                        par,
                        answer,
                        sql,
                        note,
                        ostages}, this.nclockOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises nclockCompleted when subscribed; otherwise the result is discarded.
        /// </summary>
        private void OnnclockOperationCompleted(object arg) {
            if ((this.nclockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.nclockCompleted(this, new nclockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// dept is sent as a string here, while Getjobinfo4 sends its dept as an int, so the two
        /// operations encode it differently.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#getbookable", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string getbookable(string job, string dept) {
            // Order is job, then dept.
            object[] results = this.Invoke("getbookable", new object[] {
                        job,
                        dept});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null userState.
        /// </summary>
        public void getbookableAsync(string job, string dept) {
            this.getbookableAsync(job, dept, null);
        }
        
        /// <summary>
        /// Non-blocking getbookable; the result is read from getbookableCompletedEventArgs.
        /// </summary>
        public void getbookableAsync(string job, string dept, object userState) {
            if ((this.getbookableOperationCompleted == null)) {
                this.getbookableOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetbookableOperationCompleted);
            }
            this.InvokeAsync("getbookable", new object[] {
                        job,
                        dept}, this.getbookableOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises getbookableCompleted only when a handler is attached.
        /// </summary>
        private void OngetbookableOperationCompleted(object arg) {
            if ((this.getbookableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getbookableCompleted(this, new getbookableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes one string and returns one string.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#getbookings2", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string getbookings2(string job) {
            // The single value is still wrapped in an array, because Invoke always takes an object
            // array.
            object[] results = this.Invoke("getbookings2", new object[] {
                        job});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null userState.
        /// </summary>
        public void getbookings2Async(string job) {
            this.getbookings2Async(job, null);
        }
        
        /// <summary>
        /// The result is reachable only through getbookings2Completed.
        /// </summary>
        public void getbookings2Async(string job, object userState) {
            if ((this.getbookings2OperationCompleted == null)) {
                this.getbookings2OperationCompleted = new System.Threading.SendOrPostCallback(this.Ongetbookings2OperationCompleted);
            }
            this.InvokeAsync("getbookings2", new object[] {
                        job}, this.getbookings2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Does nothing if getbookings2Completed has no subscribers.
        /// </summary>
        private void Ongetbookings2OperationCompleted(object arg) {
            if ((this.getbookings2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getbookings2Completed(this, new getbookings2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as getbookings2 (one string in, one string out) but a separate server
        /// operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#getBookingsIOS", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string getBookingsIOS(string Job) {
            object[] results = this.Invoke("getBookingsIOS", new object[] {
                        Job});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null userState.
        /// </summary>
        public void getBookingsIOSAsync(string Job) {
            this.getBookingsIOSAsync(Job, null);
        }
        
        /// <summary>
        /// The operation name string must keep its exact casing, because the method lookup is by
        /// name.
        /// </summary>
        public void getBookingsIOSAsync(string Job, object userState) {
            if ((this.getBookingsIOSOperationCompleted == null)) {
                this.getBookingsIOSOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetBookingsIOSOperationCompleted);
            }
            this.InvokeAsync("getBookingsIOS", new object[] {
                        Job}, this.getBookingsIOSOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises getBookingsIOSCompleted when subscribed.
        /// </summary>
        private void OngetBookingsIOSOperationCompleted(object arg) {
            if ((this.getBookingsIOSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getBookingsIOSCompleted(this, new getBookingsIOSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One job string in and one string back.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#getimages", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string getimages(string job) {
            object[] results = this.Invoke("getimages", new object[] {
                        job});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null userState.
        /// </summary>
        public void getimagesAsync(string job) {
            this.getimagesAsync(job, null);
        }
        
        /// <summary>
        /// Non-blocking getimages; the reply is read through getimagesCompleted.
        /// </summary>
        public void getimagesAsync(string job, object userState) {
            if ((this.getimagesOperationCompleted == null)) {
                this.getimagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetimagesOperationCompleted);
            }
            this.InvokeAsync("getimages", new object[] {
                        job}, this.getimagesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a handler the reply is dropped.
        /// </summary>
        private void OngetimagesOperationCompleted(object arg) {
            if ((this.getimagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getimagesCompleted(this, new getimagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// man is passed by ref, so it is sent and then overwritten from the response. The return
        /// attribute names alloc1, but the method returns void and hands alloc1 back as an out.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#getallocated", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("alloc1")]
        public void getallocated(ref string man, out string alloc1, out string alloc2, out string alloc3, out string desc1, out string desc2, out string desc3) {
            // Only man is sent; the request carries no allocation or description fields.
            object[] results = this.Invoke("getallocated", new object[] {
                        man});
            // Here man is read from slot 0 and alloc1 from slot 1, then alloc2 and alloc3 from
            // slots 2 and 3 and desc1 to desc3 from slots 4 to 6. That makes seven slots in all.
            man = ((string)(results[0]));
            alloc2 = ((string)(results[2]));
            alloc3 = ((string)(results[3]));
            desc1 = ((string)(results[4]));
            desc2 = ((string)(results[5]));
            desc3 = ((string)(results[6]));
            alloc1 = ((string)(results[1]));
        }
        
        /// <summary>
        /// Forwards a null userState.
        /// </summary>
        public void getallocatedAsync(string man) {
            this.getallocatedAsync(man, null);
        }
        
        /// <summary>
        /// The updated man and the six outputs come back only inside
        /// getallocatedCompletedEventArgs.Results.
        /// </summary>
        public void getallocatedAsync(string man, object userState) {
            if ((this.getallocatedOperationCompleted == null)) {
                this.getallocatedOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetallocatedOperationCompleted);
            }
            this.InvokeAsync("getallocated", new object[] {
                        man}, this.getallocatedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises getallocatedCompleted when a handler exists.
        /// </summary>
        private void OngetallocatedOperationCompleted(object arg) {
            if ((this.getallocatedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getallocatedCompleted(this, new getallocatedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns alloc1 as the method value. Five allocations and five descriptions come back,
        /// with man again passed by ref.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#getallocated2", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("alloc1")]
        public string getallocated2(ref string man, out string alloc2, out string alloc3, out string alloc4, out string alloc5, out string desc1, out string desc2, out string desc3, out string desc4, out string desc5) {
            object[] results = this.Invoke("getallocated2", new object[] {
                        man});
            // Slot order differs from getallocated: slot 0 is the returned alloc1 and man comes
            // from slot 1. alloc2 to alloc5 use slots 2 to 5 and desc1 to desc5 use slots 6 to 10,
            // for eleven slots.
            man = ((string)(results[1]));
            alloc2 = ((string)(results[2]));
            alloc3 = ((string)(results[3]));
            alloc4 = ((string)(results[4]));
            alloc5 = ((string)(results[5]));
            desc1 = ((string)(results[6]));
            desc2 = ((string)(results[7]));
            desc3 = ((string)(results[8]));
            desc4 = ((string)(results[9]));
            desc5 = ((string)(results[10]));
            // Slot 0 is returned as alloc1.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null userState.
        /// </summary>
        public void getallocated2Async(string man) {
            this.getallocated2Async(man, null);
        }
        
        /// <summary>
        /// Non-blocking getallocated2; its eleven result values are in
        /// getallocated2CompletedEventArgs.Results.
        /// </summary>
        public void getallocated2Async(string man, object userState) {
            if ((this.getallocated2OperationCompleted == null)) {
                this.getallocated2OperationCompleted = new System.Threading.SendOrPostCallback(this.Ongetallocated2OperationCompleted);
            }
            this.InvokeAsync("getallocated2", new object[] {
                        man}, this.getallocated2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises getallocated2Completed only when subscribed.
        /// </summary>
        private void Ongetallocated2OperationCompleted(object arg) {
            if ((this.getallocated2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getallocated2Completed(this, new getallocated2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void method with man by ref and fifteen outs: five allocations, five descriptions and
        /// five boolean flags.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#getallocated2_highlight", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("alloc1")]
        public void getallocated2_highlight(ref string man, out string alloc1, out string alloc2, out string alloc3, out string alloc4, out string alloc5, out string desc1, out string desc2, out string desc3, out string desc4, out string desc5, out bool highl1, out bool highl2, out bool highl3, out bool highl4, out bool highl5) {
            // Only man is sent.
            object[] results = this.Invoke("getallocated2_highlight", new object[] {
                        man});
            // man comes from slot 0 and alloc1 from slot 1, as in getallocated. alloc2 to alloc5
            // use slots 2 to 5 and desc1 to desc5 use slots 6 to 10.
            man = ((string)(results[0]));
            alloc2 = ((string)(results[2]));
            alloc3 = ((string)(results[3]));
            alloc4 = ((string)(results[4]));
            alloc5 = ((string)(results[5]));
            desc1 = ((string)(results[6]));
            desc2 = ((string)(results[7]));
            desc3 = ((string)(results[8]));
            desc4 = ((string)(results[9]));
            desc5 = ((string)(results[10]));
            // The five flags come from slots 11 to 15 and are unboxed. A null in any of them makes
            // the bool cast throw NullReferenceException, unlike the string casts, which yield
            // null.
            highl1 = ((bool)(results[11]));
            highl2 = ((bool)(results[12]));
            highl3 = ((bool)(results[13]));
            highl4 = ((bool)(results[14]));
            highl5 = ((bool)(results[15]));
            alloc1 = ((string)(results[1]));
        }
        
        /// <summary>
        /// Forwards a null userState.
        /// </summary>
        public void getallocated2_highlightAsync(string man) {
            this.getallocated2_highlightAsync(man, null);
        }
        
        /// <summary>
        /// The sixteen result values come back only through
        /// getallocated2_highlightCompletedEventArgs.
        /// </summary>
        public void getallocated2_highlightAsync(string man, object userState) {
            if ((this.getallocated2_highlightOperationCompleted == null)) {
                this.getallocated2_highlightOperationCompleted = new System.Threading.SendOrPostCallback(this.Ongetallocated2_highlightOperationCompleted);
            }
            this.InvokeAsync("getallocated2_highlight", new object[] {
                        man}, this.getallocated2_highlightOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises getallocated2_highlightCompleted when a handler is attached.
        /// </summary>
        private void Ongetallocated2_highlightOperationCompleted(object arg) {
            if ((this.getallocated2_highlightCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getallocated2_highlightCompleted(this, new getallocated2_highlightCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the job number and man as strings and dept as an int. One string comes back.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#Getjobinfo4", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string Getjobinfo4(string injobno, string man, int dept) {
            // Order is injobno, man, dept.
            object[] results = this.Invoke("Getjobinfo4", new object[] {
                        injobno,
                        man,
                        dept});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null userState.
        /// </summary>
        public void Getjobinfo4Async(string injobno, string man, int dept) {
            this.Getjobinfo4Async(injobno, man, dept, null);
        }
        
        /// <summary>
        /// Non-blocking Getjobinfo4; the reply is read through Getjobinfo4Completed.
        /// </summary>
        public void Getjobinfo4Async(string injobno, string man, int dept, object userState) {
            if ((this.Getjobinfo4OperationCompleted == null)) {
                this.Getjobinfo4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetjobinfo4OperationCompleted);
            }
            this.InvokeAsync("Getjobinfo4", new object[] {
                        injobno,
                        man,
                        dept}, this.Getjobinfo4OperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a subscriber the reply is dropped.
        /// </summary>
        private void OnGetjobinfo4OperationCompleted(object arg) {
            if ((this.Getjobinfo4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Getjobinfo4Completed(this, new Getjobinfo4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One man string in and one string back.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#GetSuppMan", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string GetSuppMan(string man) {
            object[] results = this.Invoke("GetSuppMan", new object[] {
                        man});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null userState.
        /// </summary>
        public void GetSuppManAsync(string man) {
            this.GetSuppManAsync(man, null);
        }
        
        /// <summary>
        /// Builds the callback once and starts a non-blocking GetSuppMan call with the same single
        /// argument as the blocking form.
        /// </summary>
        public void GetSuppManAsync(string man, object userState) {
            if ((this.GetSuppManOperationCompleted == null)) {
                this.GetSuppManOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSuppManOperationCompleted);
            }
            this.InvokeAsync("GetSuppMan", new object[] {
                        man}, this.GetSuppManOperationCompleted, userState);
        }
    }
}
