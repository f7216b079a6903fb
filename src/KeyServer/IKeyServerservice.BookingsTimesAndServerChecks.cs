/*
 * Client-side proxy calls for remote SOAP operations covering activity, bookings, parts, times,
 * job information, a control string and server validation, all sent in RPC style under one shared
 * request and response namespace. For each operation except getactivity, a blocking method passes
 * its arguments in order to Invoke and unpacks the returned object array, and a pair of Async
 * overloads starts the same call through InvokeAsync. In that array, index 0 always holds the
 * declared return value, and each out parameter sits at the next index in signature order. A
 * callback field for each operation is created on first async use and then reused. Its handler
 * turns the finished call into a typed completion event for any subscribers.
 */
#pragma warning disable 1591

namespace uk.co.RenbeFen.KeyServer {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class IKeyServerservice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion handler for an asynchronous getactivity call. If no handler is attached to
        /// getactivityCompleted, the outcome, including any error, is dropped without notice.
        /// </summary>
        private void OngetactivityOperationCompleted(object arg) {
            if ((this.getactivityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getactivityCompleted(this, new getactivityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#getactivity2", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string getactivity2() {
            // An empty argument array sends a request with no parameters, and the single reply
            // value comes back at index 0.
            object[] results = this.Invoke("getactivity2", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getactivity2Async() {
            // Shorthand overload that passes a null userState, so the completion event cannot tell
            // this call apart from other calls to the same operation.
            this.getactivity2Async(null);
        }
        
        /// <remarks/>
        public void getactivity2Async(object userState) {
            // The callback is created once and cached in the field, so repeated async calls reuse
            // one delegate rather than allocating a new one each time.
            if ((this.getactivity2OperationCompleted == null)) {
                this.getactivity2OperationCompleted = new System.Threading.SendOrPostCallback(this.Ongetactivity2OperationCompleted);
            }
            // Returns at once, and the result arrives later through
            // Ongetactivity2OperationCompleted. The userState object rides along unchanged and
            // comes back in the completion event arguments.
            this.InvokeAsync("getactivity2", new object[0], this.getactivity2OperationCompleted, userState);
        }
        
        /// <summary>
        /// The arg passed in is the InvokeCompletedEventArgs that InvokeAsync produced. Its
        /// results, error, cancel flag and user state are copied into
        /// getactivity2CompletedEventArgs for subscribers.
        /// </summary>
        private void Ongetactivity2OperationCompleted(object arg) {
            if ((this.getactivity2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getactivity2Completed(this, new getactivity2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#getbookings", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("booklist")]
        public string[][] getbookings(string Ajob) {
            // The job string is the only argument and is sent as the first parameter of the
            // getbookings request.
            object[] results = this.Invoke("getbookings", new object[] {
                        Ajob});
            // The reply is deserialized as a jagged string array, an array of rows in which each
            // row is its own string array. If the server sends no list, the cast yields null
            // rather than throwing.
            return ((string[][])(results[0]));
        }
        
        /// <remarks/>
        public void getbookingsAsync(string Ajob) {
            // Same as the two-argument overload with a null userState.
            this.getbookingsAsync(Ajob, null);
        }
        
        /// <remarks/>
        public void getbookingsAsync(string Ajob, object userState) {
            // The cached callback is shared by every getbookings async call on this proxy
            // instance.
            if ((this.getbookingsOperationCompleted == null)) {
                this.getbookingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetbookingsOperationCompleted);
            }
            // The argument array must match the blocking getbookings call in both order and count,
            // because both paths build the same request.
            this.InvokeAsync("getbookings", new object[] {
                        Ajob}, this.getbookingsOperationCompleted, userState);
        }
        
        /// <summary>
        /// This raises getbookingsCompleted only when a subscriber is attached. A server fault
        /// raised during the async call travels in the event's error field instead of being thrown
        /// here.
        /// </summary>
        private void OngetbookingsOperationCompleted(object arg) {
            if ((this.getbookingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getbookingsCompleted(this, new getbookingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#getparts", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("partslist")]
        public string[][] getparts(string Ajob) {
            // Same request shape as getbookings: one job string, with a jagged string array in
            // reply.
            object[] results = this.Invoke("getparts", new object[] {
                        Ajob});
            // A null reply casts to null here, so callers must check before they index rows.
            return ((string[][])(results[0]));
        }
        
        /// <remarks/>
        public void getpartsAsync(string Ajob) {
            // The userState defaults to null.
            this.getpartsAsync(Ajob, null);
        }
        
        /// <remarks/>
        public void getpartsAsync(string Ajob, object userState) {
            // The callback delegate is created lazily on the first async parts request.
            if ((this.getpartsOperationCompleted == null)) {
                this.getpartsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetpartsOperationCompleted);
            }
            // Only the job string is sent, and the reply is delivered through
            // OngetpartsOperationCompleted.
            this.InvokeAsync("getparts", new object[] {
                        Ajob}, this.getpartsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw completion data in getpartsCompletedEventArgs before raising the event.
        /// </summary>
        private void OngetpartsOperationCompleted(object arg) {
            if ((this.getpartsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getpartsCompleted(this, new getpartsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#gettimes", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("timeslist")]
        public string[][] gettimes(string Aman, [System.Xml.Serialization.SoapElementAttribute(DataType="date")] System.DateTime Astart, [System.Xml.Serialization.SoapElementAttribute(DataType="date")] System.DateTime Aend) {
            // Both DateTime arguments carry the date data type attribute in the signature, so only
            // their date part is written to the request. A time of day, such as 14:30, is dropped,
            // and two values on the same day serialize identically.
            object[] results = this.Invoke("gettimes", new object[] {
                        Aman,
                        Astart,
                        Aend});
            // The reply is another jagged string array, one inner array per row.
            return ((string[][])(results[0]));
        }
        
        /// <remarks/>
        public void gettimesAsync(string Aman, System.DateTime Astart, System.DateTime Aend) {
            // Convenience overload with no userState.
            this.gettimesAsync(Aman, Astart, Aend, null);
        }
        
        /// <remarks/>
        public void gettimesAsync(string Aman, System.DateTime Astart, System.DateTime Aend, object userState) {
            // Lazily creates and caches the gettimes callback.
            if ((this.gettimesOperationCompleted == null)) {
                this.gettimesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngettimesOperationCompleted);
            }
            // The argument order Aman, Astart, Aend must match the blocking call, because the
            // parameters are matched by position in the request.
            this.InvokeAsync("gettimes", new object[] {
                        Aman,
                        Astart,
                        Aend}, this.gettimesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completed gettimes call to subscribers as gettimesCompletedEventArgs.
        /// </summary>
        private void OngettimesOperationCompleted(object arg) {
            if ((this.gettimesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gettimesCompleted(this, new gettimesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#gettimes2", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string gettimes2(string Aman, [System.Xml.Serialization.SoapElementAttribute(DataType="date")] System.DateTime Astart, [System.Xml.Serialization.SoapElementAttribute(DataType="date")] System.DateTime Aend) {
            // Takes the same three arguments as gettimes, with the same date-only serialization,
            // but reads a single string from the reply instead of a jagged array.
            object[] results = this.Invoke("gettimes2", new object[] {
                        Aman,
                        Astart,
                        Aend});
            // A null reply string is returned as null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void gettimes2Async(string Aman, System.DateTime Astart, System.DateTime Aend) {
            // Shorthand for the four-argument overload with a null userState.
            this.gettimes2Async(Aman, Astart, Aend, null);
        }
        
        /// <remarks/>
        public void gettimes2Async(string Aman, System.DateTime Astart, System.DateTime Aend, object userState) {
            // The gettimes2 callback is built on first use and kept for later calls.
            if ((this.gettimes2OperationCompleted == null)) {
                this.gettimes2OperationCompleted = new System.Threading.SendOrPostCallback(this.Ongettimes2OperationCompleted);
            }
            // The request is built from the same three values as the blocking gettimes2 call.
            this.InvokeAsync("gettimes2", new object[] {
                        Aman,
                        Astart,
                        Aend}, this.gettimes2OperationCompleted, userState);
        }
        
        /// <summary>
        /// The gettimes2 event is raised only when a subscriber is attached.
        /// </summary>
        private void Ongettimes2OperationCompleted(object arg) {
            if ((this.gettimes2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gettimes2Completed(this, new gettimes2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#gettimes3", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string gettimes3(string Aman, int AstartDay, int AstartMonth, int AstartYear, int AendDay, int AendMonth, int AendYear) {
            // The date range is passed as six separate integers, not as DateTime values. No range
            // check happens here, so a day of 31 with a month of 2 is sent exactly as given, and
            // it is left to the server to accept or reject it.
            object[] results = this.Invoke("gettimes3", new object[] {
                        Aman,
                        AstartDay,
                        AstartMonth,
                        AstartYear,
                        AendDay,
                        AendMonth,
                        AendYear});
            // The reply is a single string at index 0.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void gettimes3Async(string Aman, int AstartDay, int AstartMonth, int AstartYear, int AendDay, int AendMonth, int AendYear) {
            // Forwards all seven values with a null userState.
            this.gettimes3Async(Aman, AstartDay, AstartMonth, AstartYear, AendDay, AendMonth, AendYear, null);
        }
        
        /// <remarks/>
        public void gettimes3Async(string Aman, int AstartDay, int AstartMonth, int AstartYear, int AendDay, int AendMonth, int AendYear, object userState) {
            // Lazily creates the gettimes3 callback.
            if ((this.gettimes3OperationCompleted == null)) {
                this.gettimes3OperationCompleted = new System.Threading.SendOrPostCallback(this.Ongettimes3OperationCompleted);
            }
            // The integer order is start day, month, year and then end day, month, year, the same
            // as the blocking call. Swapping any two values would still send a request but change
            // the range.
            this.InvokeAsync("gettimes3", new object[] {
                        Aman,
                        AstartDay,
                        AstartMonth,
                        AstartYear,
                        AendDay,
                        AendMonth,
                        AendYear}, this.gettimes3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises gettimes3Completed with the raw async results when a subscriber is attached.
        /// </summary>
        private void Ongettimes3OperationCompleted(object arg) {
            if ((this.gettimes3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.gettimes3Completed(this, new gettimes3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#GetTimesIOS", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string GetTimesIOS(string Aman, int AstartDay, int AstartMonth, int AstartYear, int AendDay, int AendMonth, int AendYear) {
            // Takes the same seven-integer date split as gettimes3 and returns one string, but
            // sends the request under the GetTimesIOS operation name.
            object[] results = this.Invoke("GetTimesIOS", new object[] {
                        Aman,
                        AstartDay,
                        AstartMonth,
                        AstartYear,
                        AendDay,
                        AendMonth,
                        AendYear});
            // Returns the first result element cast to string.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetTimesIOSAsync(string Aman, int AstartDay, int AstartMonth, int AstartYear, int AendDay, int AendMonth, int AendYear) {
            // Overload without userState.
            this.GetTimesIOSAsync(Aman, AstartDay, AstartMonth, AstartYear, AendDay, AendMonth, AendYear, null);
        }
        
        /// <remarks/>
        public void GetTimesIOSAsync(string Aman, int AstartDay, int AstartMonth, int AstartYear, int AendDay, int AendMonth, int AendYear, object userState) {
            // The callback for GetTimesIOS is cached separately from the gettimes3 callback, so
            // the two operations never share a completion path.
            if ((this.GetTimesIOSOperationCompleted == null)) {
                this.GetTimesIOSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTimesIOSOperationCompleted);
            }
            // The argument order is identical to gettimes3.
            this.InvokeAsync("GetTimesIOS", new object[] {
                        Aman,
                        AstartDay,
                        AstartMonth,
                        AstartYear,
                        AendDay,
                        AendMonth,
                        AendYear}, this.GetTimesIOSOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers GetTimesIOS results as GetTimesIOSCompletedEventArgs.
        /// </summary>
        private void OnGetTimesIOSOperationCompleted(object arg) {
            if ((this.GetTimesIOSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTimesIOSCompleted(this, new GetTimesIOSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#Getjobinfo", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("JobNo")]
        public string Getjobinfo(string injobno, out string Customer, out string RegNo, out string Make, out string Model, out string KeyTag, out string DueOutDate, out string DueOutTime, out string Comments, out string Notes, out string Reqd_1, out string Booked_1, out string Reqd_2, out string Booked_2, out string Reqd_3, out string Booked_3, out string Reqd_4, out string Booked_4, out string Reqd_5, out string Booked_5, out string DueInDate, out string Completed, out string Collected, out string Invoiced, out string Confirmed, out string OnSite, out string UseEarly, out string Location) {
            // One job number goes out, and the reply array is expected to hold 28 entries: the
            // JobNo return at index 0 and 27 out values at indexes 1 to 27. A shorter array throws
            // IndexOutOfRangeException before the method returns.
            object[] results = this.Invoke("Getjobinfo", new object[] {
                        injobno});
            // Out parameters are filled strictly by position, so Customer is always results[1] and
            // Location is always results[27]. Reordering the parameters in the signature without
            // changing these indexes would mix up the fields.
            Customer = ((string)(results[1]));
            RegNo = ((string)(results[2]));
            Make = ((string)(results[3]));
            Model = ((string)(results[4]));
            KeyTag = ((string)(results[5]));
            DueOutDate = ((string)(results[6]));
            DueOutTime = ((string)(results[7]));
            Comments = ((string)(results[8]));
            Notes = ((string)(results[9]));
            // The Reqd and Booked values alternate in pairs. Reqd_n lands at index 8 + 2n and
            // Booked_n at 9 + 2n, so Reqd_3 is results[14] and Booked_3 is results[15].
            Reqd_1 = ((string)(results[10]));
            Booked_1 = ((string)(results[11]));
            Reqd_2 = ((string)(results[12]));
            Booked_2 = ((string)(results[13]));
            Reqd_3 = ((string)(results[14]));
            Booked_3 = ((string)(results[15]));
            Reqd_4 = ((string)(results[16]));
            Booked_4 = ((string)(results[17]));
            Reqd_5 = ((string)(results[18]));
            Booked_5 = ((string)(results[19]));
            // DueInDate and the status values that follow are plain strings, and no conversion to
            // dates or flags is done here.
            DueInDate = ((string)(results[20]));
            Completed = ((string)(results[21]));
            Collected = ((string)(results[22]));
            Invoiced = ((string)(results[23]));
            Confirmed = ((string)(results[24]));
            OnSite = ((string)(results[25]));
            UseEarly = ((string)(results[26]));
            Location = ((string)(results[27]));
            // The method's own return value is read last, but it sits first in the array.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetjobinfoAsync(string injobno) {
            // Passes a null userState.
            this.GetjobinfoAsync(injobno, null);
        }
        
        /// <remarks/>
        public void GetjobinfoAsync(string injobno, object userState) {
            // Lazily creates the Getjobinfo callback.
            if ((this.GetjobinfoOperationCompleted == null)) {
                this.GetjobinfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetjobinfoOperationCompleted);
            }
            // The async path sends only the job number. The out values are not returned directly
            // and are available only through the completion event arguments.
            this.InvokeAsync("Getjobinfo", new object[] {
                        injobno}, this.GetjobinfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion data, including all 28 result entries, is handed to
        /// GetjobinfoCompletedEventArgs.
        /// </summary>
        private void OnGetjobinfoOperationCompleted(object arg) {
            if ((this.GetjobinfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetjobinfoCompleted(this, new GetjobinfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#Getjobinfo2", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("c1")]
        public string Getjobinfo2(string injobno, out string c2, out string c3, out string c4, out string c5, out string c6, out string c7, out string c8, out string c9, out string c10, out string s1, out string s2, out string s3, out string s4, out string s5, out string s6, out string s7, out string s8, out string s9, out string s10, out string r1, out string r2, out string r3, out string r4, out string r5, out string r6, out string r7, out string r8, out string r9, out string r10) {
            // Expects 30 entries in reply: c1 as the return at index 0, then c2 to c10, s1 to s10
            // and r1 to r10.
            object[] results = this.Invoke("Getjobinfo2", new object[] {
                        injobno});
            // c values take indexes 1 to 9, so cN is results[N - 1] and c10 is results[9].
            c2 = ((string)(results[1]));
            c3 = ((string)(results[2]));
            c4 = ((string)(results[3]));
            c5 = ((string)(results[4]));
            c6 = ((string)(results[5]));
            c7 = ((string)(results[6]));
            c8 = ((string)(results[7]));
            c9 = ((string)(results[8]));
            c10 = ((string)(results[9]));
            // s values start at index 10, so sN is results[9 + N]. For example, s5 is results[14].
            s1 = ((string)(results[10]));
            s2 = ((string)(results[11]));
            s3 = ((string)(results[12]));
            s4 = ((string)(results[13]));
            s5 = ((string)(results[14]));
            s6 = ((string)(results[15]));
            s7 = ((string)(results[16]));
            s8 = ((string)(results[17]));
            s9 = ((string)(results[18]));
            s10 = ((string)(results[19]));
            // r values start at index 20, so rN is results[19 + N]. For example, r7 is
            // results[26], and r10 is results[29], the last entry read.
            r1 = ((string)(results[20]));
            r2 = ((string)(results[21]));
            r3 = ((string)(results[22]));
            r4 = ((string)(results[23]));
            r5 = ((string)(results[24]));
            r6 = ((string)(results[25]));
            r7 = ((string)(results[26]));
            r8 = ((string)(results[27]));
            r9 = ((string)(results[28]));
            r10 = ((string)(results[29]));
            // c1 is returned from index 0.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void Getjobinfo2Async(string injobno) {
            // Overload without userState.
            this.Getjobinfo2Async(injobno, null);
        }
        
        /// <remarks/>
        public void Getjobinfo2Async(string injobno, object userState) {
            // The Getjobinfo2 callback is created once per proxy.
            if ((this.Getjobinfo2OperationCompleted == null)) {
                this.Getjobinfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetjobinfo2OperationCompleted);
            }
            // Only the job number is sent, and the 30 values come back through the completion
            // event.
            this.InvokeAsync("Getjobinfo2", new object[] {
                        injobno}, this.Getjobinfo2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises Getjobinfo2Completed with the full result array, if a subscriber is attached.
        /// </summary>
        private void OnGetjobinfo2OperationCompleted(object arg) {
            if ((this.Getjobinfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Getjobinfo2Completed(this, new Getjobinfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#Getjobinfo3", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string Getjobinfo3(string injobno, int dept) {
            // Sends the job number together with an integer dept, and gets back one string instead
            // of the many out values of Getjobinfo and Getjobinfo2.
            object[] results = this.Invoke("Getjobinfo3", new object[] {
                        injobno,
                        dept});
            // Returns results[0] as a string, which may be null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void Getjobinfo3Async(string injobno, int dept) {
            // Defaults userState to null.
            this.Getjobinfo3Async(injobno, dept, null);
        }
        
        /// <remarks/>
        public void Getjobinfo3Async(string injobno, int dept, object userState) {
            // Lazily creates the Getjobinfo3 callback.
            if ((this.Getjobinfo3OperationCompleted == null)) {
                this.Getjobinfo3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetjobinfo3OperationCompleted);
            }
            // Sends the same two values in the same order as the blocking call.
            this.InvokeAsync("Getjobinfo3", new object[] {
                        injobno,
                        dept}, this.Getjobinfo3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion data in Getjobinfo3CompletedEventArgs.
        /// </summary>
        private void OnGetjobinfo3OperationCompleted(object arg) {
            if ((this.Getjobinfo3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Getjobinfo3Completed(this, new Getjobinfo3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#GetControl", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string GetControl() {
            // A parameterless request whose only reply value is a string.
            object[] results = this.Invoke("GetControl", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetControlAsync() {
            // Overload without userState.
            this.GetControlAsync(null);
        }
        
        /// <remarks/>
        public void GetControlAsync(object userState) {
            // The callback is cached for reuse across GetControl calls.
            if ((this.GetControlOperationCompleted == null)) {
                this.GetControlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetControlOperationCompleted);
            }
            // An empty argument array, the same as the blocking call.
            this.InvokeAsync("GetControl", new object[0], this.GetControlOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetControlCompleted with the finished call's data when a subscriber is attached.
        /// </summary>
        private void OnGetControlOperationCompleted(object arg) {
            if ((this.GetControlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetControlCompleted(this, new GetControlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#server_valid", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("can_run")]
        public bool server_valid(string MachineName, string UserName, out string Company, out string msg, out bool load, out ushort day, out ushort month, out ushort year, out ushort hours, out ushort mins, out ushort secs, out int clleft, out int cltop, out int clwide, out int clhigh, out int srvcol, out int titlecol, out int buttoncol, out int highcol, out int textcol, out int backcol) {
            // Sends the machine and user names and expects 20 reply entries. Unlike the string
            // casts, the bool, ushort and int casts below unbox, so a null or differently typed
            // entry throws instead of giving a default value.
            object[] results = this.Invoke("server_valid", new object[] {
                        MachineName,
                        UserName});
            // Company and msg are strings and come back as null when the reply carries none.
            Company = ((string)(results[1]));
            msg = ((string)(results[2]));
            // A bool is unboxed from index 3, and indexes 4 to 9 hold six ushort parts: day,
            // month, year, hours, mins and secs.
            load = ((bool)(results[3]));
            day = ((ushort)(results[4]));
            month = ((ushort)(results[5]));
            year = ((ushort)(results[6]));
            hours = ((ushort)(results[7]));
            mins = ((ushort)(results[8]));
            secs = ((ushort)(results[9]));
            // Indexes 10 to 13 are unboxed as int for clleft, cltop, clwide and clhigh.
            clleft = ((int)(results[10]));
            cltop = ((int)(results[11]));
            clwide = ((int)(results[12]));
            clhigh = ((int)(results[13]));
            // Indexes 14 to 19 hold six int values, from srvcol to backcol.
            srvcol = ((int)(results[14]));
            titlecol = ((int)(results[15]));
            buttoncol = ((int)(results[16]));
            highcol = ((int)(results[17]));
            textcol = ((int)(results[18]));
            backcol = ((int)(results[19]));
            // The can_run result is an unboxed bool at index 0.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void server_validAsync(string MachineName, string UserName) {
            // Overload with a null userState.
            this.server_validAsync(MachineName, UserName, null);
        }
        
        /// <remarks/>
        public void server_validAsync(string MachineName, string UserName, object userState) {
            // Lazily creates the server_valid callback.
            if ((this.server_validOperationCompleted == null)) {
                this.server_validOperationCompleted = new System.Threading.SendOrPostCallback(this.Onserver_validOperationCompleted);
            }
            // Sends the machine name and user name, in the same order as the blocking call.
            this.InvokeAsync("server_valid", new object[] {
                        MachineName,
                        UserName}, this.server_validOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises server_validCompleted with the full 20-entry result when a subscriber is
        /// attached.
        /// </summary>
        private void Onserver_validOperationCompleted(object arg) {
            if ((this.server_validCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.server_validCompleted(this, new server_validCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#IOSserver_valid", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("can_run")]
        public bool IOSserver_valid(string MacAdd, string DeviceName, out string Company, out string msg, out bool load, out ushort day, out ushort month, out ushort year, out ushort hours, out ushort mins, out ushort secs, out int clleft, out int cltop, out int clwide, out int clhigh, out int srvcol, out int titlecol, out int buttoncol, out int highcol, out int textcol, out int backcol, out bool DocServerInst, out bool IsBusMngr) {
            // Sends MacAdd and DeviceName, and expects the same layout as server_valid at indexes
            // 0 to 19 plus two more bools, for 22 entries in all.
            object[] results = this.Invoke("IOSserver_valid", new object[] {
                        MacAdd,
                        DeviceName});
            // Indexes 1 to 19 are unpacked exactly as in server_valid, so a change to that layout
            // must be made in both methods.
            Company = ((string)(results[1]));
            msg = ((string)(results[2]));
            load = ((bool)(results[3]));
            day = ((ushort)(results[4]));
            month = ((ushort)(results[5]));
            year = ((ushort)(results[6]));
            hours = ((ushort)(results[7]));
            mins = ((ushort)(results[8]));
            secs = ((ushort)(results[9]));
            clleft = ((int)(results[10]));
            cltop = ((int)(results[11]));
            clwide = ((int)(results[12]));
            clhigh = ((int)(results[13]));
            srvcol = ((int)(results[14]));
            titlecol = ((int)(results[15]));
            buttoncol = ((int)(results[16]));
            highcol = ((int)(results[17]));
            textcol = ((int)(results[18]));
            backcol = ((int)(results[19]));
            // DocServerInst and IsBusMngr are unboxed from indexes 20 and 21, so a reply shorter
            // than 22 entries throws here.
            DocServerInst = ((bool)(results[20]));
            IsBusMngr = ((bool)(results[21]));
            // The can_run bool at index 0 is returned last.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IOSserver_validAsync(string MacAdd, string DeviceName) {
            // Overload without userState.
            this.IOSserver_validAsync(MacAdd, DeviceName, null);
        }
        
        /// <remarks/>
        public void IOSserver_validAsync(string MacAdd, string DeviceName, object userState) {
            // The IOSserver_valid callback is kept apart from the server_valid callback.
            if ((this.IOSserver_validOperationCompleted == null)) {
                this.IOSserver_validOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIOSserver_validOperationCompleted);
            }
            // Sends the two identifying strings in order.
            this.InvokeAsync("IOSserver_valid", new object[] {
                        MacAdd,
                        DeviceName}, this.IOSserver_validOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises IOSserver_validCompleted with the completed call's data, if a subscriber is
        /// attached.
        /// </summary>
        private void OnIOSserver_validOperationCompleted(object arg) {
            if ((this.IOSserver_validCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IOSserver_validCompleted(this, new IOSserver_validCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#IOSserver_valid1_1", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("can_run")]
        public bool IOSserver_valid1_1(string MacAdd, string DeviceName, out string Company, out string msg, out bool load, out ushort day, out ushort month, out ushort year, out ushort hours, out ushort mins, out ushort secs, out int clleft, out int cltop, out int clwide, out int clhigh, out int srvcol, out int titlecol, out int buttoncol, out int highcol, out int textcol, out int backcol, out bool DocServerInst, out bool IsBusMngr, out string ConfigSettings, out float MileageLimit, out float MileageRate) {
            // Extends the IOSserver_valid layout to 25 entries: indexes 0 to 21 match it, and
            // ConfigSettings, MileageLimit and MileageRate follow at indexes 22 to 24.
            object[] results = this.Invoke("IOSserver_valid1_1", new object[] {
                        MacAdd,
                        DeviceName});
            // These assignments up to IsBusMngr repeat the IOSserver_valid index layout one for
            // one.
            Company = ((string)(results[1]));
            msg = ((string)(results[2]));
            load = ((bool)(results[3]));
            day = ((ushort)(results[4]));
            month = ((ushort)(results[5]));
            year = ((ushort)(results[6]));
            hours = ((ushort)(results[7]));
            mins = ((ushort)(results[8]));
            secs = ((ushort)(results[9]));
            clleft = ((int)(results[10]));
            cltop = ((int)(results[11]));
            clwide = ((int)(results[12]));
            clhigh = ((int)(results[13]));
            srvcol = ((int)(results[14]));
            titlecol = ((int)(results[15]));
            buttoncol = ((int)(results[16]));
            highcol = ((int)(results[17]));
            textcol = ((int)(results[18]));
            backcol = ((int)(results[19]));
            DocServerInst = ((bool)(results[20]));
            IsBusMngr = ((bool)(results[21]));
            // ConfigSettings is a string at index 22 and may be null.
            ConfigSettings = ((string)(results[22]));
            // Both mileage values are unboxed as float at indexes 23 and 24. An entry boxed as
            // double would throw InvalidCastException, not convert.
            MileageLimit = ((float)(results[23]));
            MileageRate = ((float)(results[24]));
            // Returns the can_run flag from index 0.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IOSserver_valid1_1Async(string MacAdd, string DeviceName) {
            // Overload with a null userState.
            this.IOSserver_valid1_1Async(MacAdd, DeviceName, null);
        }
        
        /// <remarks/>
        public void IOSserver_valid1_1Async(string MacAdd, string DeviceName, object userState) {
            // The callback for this operation is created once and cached.
            if ((this.IOSserver_valid1_1OperationCompleted == null)) {
                this.IOSserver_valid1_1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnIOSserver_valid1_1OperationCompleted);
            }
            // Sends the same two arguments as the blocking IOSserver_valid1_1.
            this.InvokeAsync("IOSserver_valid1_1", new object[] {
                        MacAdd,
                        DeviceName}, this.IOSserver_valid1_1OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps all 25 result entries in IOSserver_valid1_1CompletedEventArgs. When no subscriber
        /// is attached, the result and any error are discarded.
        /// </summary>
        private void OnIOSserver_valid1_1OperationCompleted(object arg) {
            if ((this.IOSserver_valid1_1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IOSserver_valid1_1Completed(this, new IOSserver_valid1_1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
