/*
 * A partial SOAP client proxy for a key server. Each remote operation has three parts: a blocking
 * method that sends its inputs through Invoke and unpacks the response array into the return value
 * and out parameters; Async overloads that start the same call through InvokeAsync; and a private
 * handler that turns the completion into a typed event. The completion delegate for each operation
 * is created on first use and kept in a field of this instance. The IOSserver_valid1_2 to 1_5
 * operations keep the same leading outputs, and each later one adds more fields at the end of the
 * response.
 */
namespace uk.co.RenbeFen.KeyServer {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class IKeyServerservice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// The RPC attribute gives the SOAP action and the encoded-types namespace for both request
        /// and response, and names the returned element can_run; the base class uses these with the
        /// method name to build and parse the message.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#IOSserver_valid1_2", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("can_run")]
        public bool IOSserver_valid1_2(string MacAdd, string DeviceName, out string Company, out string msg, out bool load, out ushort day, out ushort month, out ushort year, out ushort hours, out ushort mins, out ushort secs, out int clleft, out int cltop, out int clwide, out int clhigh, out int srvcol, out int titlecol, out int buttoncol, out int highcol, out int textcol, out int backcol, out bool DocServerInst, out bool IsBusMngr, out string ConfigSettings, out float MileageLimit, out float MileageRate, out string WkLcXML) {
            // Invoke blocks until the response arrives, and a server fault comes back as an
            // exception. The object array must list the in parameters in signature order, MacAdd
            // then DeviceName, because they are matched to the method by position.
            object[] results = this.Invoke("IOSserver_valid1_2", new object[] {
                        MacAdd,
                        DeviceName});
            // The response array holds the return value at index 0 and then each out parameter in
            // declaration order, so Company sits at 1 and WkLcXML at 25. A response shorter than
            // 26 elements makes one of these reads throw IndexOutOfRangeException.
            Company = ((string)(results[1]));
            msg = ((string)(results[2]));
            load = ((bool)(results[3]));
            // The date and time come back as separate ushort parts. Unboxing with (ushort) needs
            // the boxed value to be exactly a ushort, or it throws InvalidCastException.
            day = ((ushort)(results[4]));
            month = ((ushort)(results[5]));
            year = ((ushort)(results[6]));
            hours = ((ushort)(results[7]));
            mins = ((ushort)(results[8]));
            secs = ((ushort)(results[9]));
            // The four ints read here, at indexes 10 to 13, and the six that follow at 14 to 19
            // are passed on exactly as the server sent them, with no range check.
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
            ConfigSettings = ((string)(results[22]));
            // The float casts at indexes 23 and 24 unbox the values directly. A boxed double would
            // throw here, not be narrowed.
            MileageLimit = ((float)(results[23]));
            MileageRate = ((float)(results[24]));
            WkLcXML = ((string)(results[25]));
            // The return value is read last, after every out parameter has been set. If Invoke
            // throws, none of the outputs are assigned and the caller gets only the exception.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so the completion event cannot tell this call apart from other
        /// null-state calls on the same instance.
        /// </summary>
        public void IOSserver_valid1_2Async(string MacAdd, string DeviceName) {
            this.IOSserver_valid1_2Async(MacAdd, DeviceName, null);
        }
        
        /// <summary>
        /// userState comes back unchanged in the completed event args and is also the handle for
        /// cancelling the call, so concurrent calls on one instance need distinct values to be told
        /// apart.
        /// </summary>
        public void IOSserver_valid1_2Async(string MacAdd, string DeviceName, object userState) {
            // The callback delegate is built once and cached, so repeated calls reuse one
            // SendOrPostCallback rather than allocating a new one each time.
            if ((this.IOSserver_valid1_2OperationCompleted == null)) {
                this.IOSserver_valid1_2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnIOSserver_valid1_2OperationCompleted);
            }
            // InvokeAsync returns at once, so no out values exist here. Outputs reach the caller
            // only through the completed event, and the operation name must match the blocking
            // method so the same metadata is used.
            this.InvokeAsync("IOSserver_valid1_2", new object[] {
                        MacAdd,
                        DeviceName}, this.IOSserver_valid1_2OperationCompleted, userState);
        }
        
        /// <summary>
        /// The base class runs this callback when the call finishes, posting it through the
        /// synchronization context that was current when the call started.
        /// </summary>
        private void OnIOSserver_valid1_2OperationCompleted(object arg) {
            if ((this.IOSserver_valid1_2Completed != null)) {
                // The base class always passes an InvokeCompletedEventArgs here, so this cast
                // relies on that contract rather than on a type check.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are wrapped in the typed args. When
                // Error is set or the call was cancelled, Results cannot be relied on. If nothing
                // is subscribed, the completion is dropped silently.
                this.IOSserver_valid1_2Completed(this, new IOSserver_valid1_2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request as IOSserver_valid1_2 under its own action name. The response carries the
        /// same 26 leading values plus four strings appended after WkLcXML.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#IOSserver_valid1_3", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("can_run")]
        public bool IOSserver_valid1_3(string MacAdd, string DeviceName, out string Company, out string msg, out bool load, out ushort day, out ushort month, out ushort year, out ushort hours, out ushort mins, out ushort secs, out int clleft, out int cltop, out int clwide, out int clhigh, out int srvcol, out int titlecol, out int buttoncol, out int highcol, out int textcol, out int backcol, out bool DocServerInst, out bool IsBusMngr, out string ConfigSettings, out float MileageLimit, out float MileageRate, out string WkLcXML, out string RMCat, out string AACat, out string GI, out string Distance) {
            // Only MacAdd and DeviceName are sent, exactly as in the 1_2 call; the four new
            // outputs change the response only.
            object[] results = this.Invoke("IOSserver_valid1_3", new object[] {
                        MacAdd,
                        DeviceName});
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
            ConfigSettings = ((string)(results[22]));
            MileageLimit = ((float)(results[23]));
            MileageRate = ((float)(results[24]));
            WkLcXML = ((string)(results[25]));
            // The added strings take indexes 26 to 29 in declaration order, so the response needs
            // at least 30 elements. Moving any of these out parameters would shift every later
            // index.
            RMCat = ((string)(results[26]));
            AACat = ((string)(results[27]));
            GI = ((string)(results[28]));
            Distance = ((string)(results[29]));
            // The result is still read from index 0, as for 1_2, so code that checks can_run works
            // the same across versions.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Delegates with a null userState, as the other parameterless-state overloads do.
        /// </summary>
        public void IOSserver_valid1_3Async(string MacAdd, string DeviceName) {
            this.IOSserver_valid1_3Async(MacAdd, DeviceName, null);
        }
        
        /// <summary>
        /// Keeps its own cached delegate and event, separate from the 1_2 pair, so handlers for one
        /// version never see results of another.
        /// </summary>
        public void IOSserver_valid1_3Async(string MacAdd, string DeviceName, object userState) {
            if ((this.IOSserver_valid1_3OperationCompleted == null)) {
                this.IOSserver_valid1_3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnIOSserver_valid1_3OperationCompleted);
            }
            // The operation name here decides which SOAP action and which response layout the
            // completed args are built from.
            this.InvokeAsync("IOSserver_valid1_3", new object[] {
                        MacAdd,
                        DeviceName}, this.IOSserver_valid1_3OperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the 30-element result set in IOSserver_valid1_3CompletedEventArgs, only when a
        /// handler is attached.
        /// </summary>
        private void OnIOSserver_valid1_3OperationCompleted(object arg) {
            if ((this.IOSserver_valid1_3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IOSserver_valid1_3Completed(this, new IOSserver_valid1_3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Extends the 1_3 outputs by one more string, SuppReqDSCat, at the end of the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#IOSserver_valid1_4", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("can_run")]
        public bool IOSserver_valid1_4(string MacAdd, string DeviceName, out string Company, out string msg, out bool load, out ushort day, out ushort month, out ushort year, out ushort hours, out ushort mins, out ushort secs, out int clleft, out int cltop, out int clwide, out int clhigh, out int srvcol, out int titlecol, out int buttoncol, out int highcol, out int textcol, out int backcol, out bool DocServerInst, out bool IsBusMngr, out string ConfigSettings, out float MileageLimit, out float MileageRate, out string WkLcXML, out string RMCat, out string AACat, out string GI, out string Distance, out string SuppReqDSCat) {
            // The request body is unchanged from earlier versions, and only the action name
            // differs.
            object[] results = this.Invoke("IOSserver_valid1_4", new object[] {
                        MacAdd,
                        DeviceName});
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
            ConfigSettings = ((string)(results[22]));
            MileageLimit = ((float)(results[23]));
            MileageRate = ((float)(results[24]));
            WkLcXML = ((string)(results[25]));
            RMCat = ((string)(results[26]));
            AACat = ((string)(results[27]));
            GI = ((string)(results[28]));
            Distance = ((string)(results[29]));
            // The new string comes from index 30, so a valid response has at least 31 elements:
            // the return value at 0 plus 30 out parameters.
            SuppReqDSCat = ((string)(results[30]));
            // can_run stays at index 0, as in every version.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload, as for the other versions.
        /// </summary>
        public void IOSserver_valid1_4Async(string MacAdd, string DeviceName) {
            this.IOSserver_valid1_4Async(MacAdd, DeviceName, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the 1_4 completion delegate, then starts the call.
        /// </summary>
        public void IOSserver_valid1_4Async(string MacAdd, string DeviceName, object userState) {
            if ((this.IOSserver_valid1_4OperationCompleted == null)) {
                this.IOSserver_valid1_4OperationCompleted = new System.Threading.SendOrPostCallback(this.OnIOSserver_valid1_4OperationCompleted);
            }
            this.InvokeAsync("IOSserver_valid1_4", new object[] {
                        MacAdd,
                        DeviceName}, this.IOSserver_valid1_4OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises IOSserver_valid1_4Completed only when a subscriber exists, wrapping the
        /// base-class args in the 1_4 type.
        /// </summary>
        private void OnIOSserver_valid1_4OperationCompleted(object arg) {
            if ((this.IOSserver_valid1_4Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IOSserver_valid1_4Completed(this, new IOSserver_valid1_4CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Extends 1_4 with one more string, SpecialDates, again at the end of the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#IOSserver_valid1_5", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("can_run")]
        public bool IOSserver_valid1_5(string MacAdd, string DeviceName, out string Company, out string msg, out bool load, out ushort day, out ushort month, out ushort year, out ushort hours, out ushort mins, out ushort secs, out int clleft, out int cltop, out int clwide, out int clhigh, out int srvcol, out int titlecol, out int buttoncol, out int highcol, out int textcol, out int backcol, out bool DocServerInst, out bool IsBusMngr, out string ConfigSettings, out float MileageLimit, out float MileageRate, out string WkLcXML, out string RMCat, out string AACat, out string GI, out string Distance, out string SuppReqDSCat, out string SpecialDates) {
            // Same two inputs as every earlier version.
            object[] results = this.Invoke("IOSserver_valid1_5", new object[] {
                        MacAdd,
                        DeviceName});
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
            ConfigSettings = ((string)(results[22]));
            MileageLimit = ((float)(results[23]));
            MileageRate = ((float)(results[24]));
            WkLcXML = ((string)(results[25]));
            RMCat = ((string)(results[26]));
            AACat = ((string)(results[27]));
            GI = ((string)(results[28]));
            Distance = ((string)(results[29]));
            SuppReqDSCat = ((string)(results[30]));
            // SpecialDates is index 31, the highest read, so the response must hold at least 32
            // elements. As a worked count, 1 return value plus 31 out parameters gives 32.
            SpecialDates = ((string)(results[31]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload for the 1_5 call.
        /// </summary>
        public void IOSserver_valid1_5Async(string MacAdd, string DeviceName) {
            this.IOSserver_valid1_5Async(MacAdd, DeviceName, null);
        }
        
        /// <summary>
        /// Caches the 1_5 completion delegate on first use, then starts the call.
        /// </summary>
        public void IOSserver_valid1_5Async(string MacAdd, string DeviceName, object userState) {
            if ((this.IOSserver_valid1_5OperationCompleted == null)) {
                this.IOSserver_valid1_5OperationCompleted = new System.Threading.SendOrPostCallback(this.OnIOSserver_valid1_5OperationCompleted);
            }
            this.InvokeAsync("IOSserver_valid1_5", new object[] {
                        MacAdd,
                        DeviceName}, this.IOSserver_valid1_5OperationCompleted, userState);
        }
        
        /// <summary>
        /// Only the 1_5 typed args are built here; they carry all 32 result values.
        /// </summary>
        private void OnIOSserver_valid1_5OperationCompleted(object arg) {
            if ((this.IOSserver_valid1_5Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IOSserver_valid1_5Completed(this, new IOSserver_valid1_5CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes no inputs and returns cldigital as a bool, with seven ints and one bool as out
        /// parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#DigitalClock", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("cldigital")]
        public bool DigitalClock(out bool cl24hr, out int cleft, out int ctop, out int cwide, out int chigh, out int clcol, out int clalpha, out int show) {
            // An empty array is sent because the operation has no in parameters. The response is
            // read at indexes 0 to 8, so it needs nine elements.
            object[] results = this.Invoke("DigitalClock", new object[0]);
            // cl24hr is a bool and is unboxed as one. The seven values after it are all unboxed as
            // int.
            cl24hr = ((bool)(results[1]));
            cleft = ((int)(results[2]));
            ctop = ((int)(results[3]));
            cwide = ((int)(results[4]));
            chigh = ((int)(results[5]));
            clcol = ((int)(results[6]));
            clalpha = ((int)(results[7]));
            show = ((int)(results[8]));
            // As in the other operations, the return value is read only after all outputs have
            // been assigned.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void DigitalClockAsync() {
            this.DigitalClockAsync(null);
        }
        
        /// <summary>
        /// Creates the DigitalClock completion delegate once per instance, then starts the call
        /// with no parameters.
        /// </summary>
        public void DigitalClockAsync(object userState) {
            if ((this.DigitalClockOperationCompleted == null)) {
                this.DigitalClockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDigitalClockOperationCompleted);
            }
            this.InvokeAsync("DigitalClock", new object[0], this.DigitalClockOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the nine result values in DigitalClockCompletedEventArgs when a handler is
        /// attached.
        /// </summary>
        private void OnDigitalClockOperationCompleted(object arg) {
            if ((this.DigitalClockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DigitalClockCompleted(this, new DigitalClockCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// No return attribute is needed because the method returns nothing and has no out
        /// parameters.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#UpdateDigitalClock", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        public void UpdateDigitalClock() {
            // Whatever array Invoke returns is ignored, so a successful call shows no outcome
            // beyond not throwing.
            this.Invoke("UpdateDigitalClock", new object[0]);
        }
        
        public void UpdateDigitalClockAsync() {
            // Passes a null userState.
            this.UpdateDigitalClockAsync(null);
        }
        
        /// <summary>
        /// Caches the UpdateDigitalClock completion delegate on first use, then starts the call
        /// with no parameters.
        /// </summary>
        public void UpdateDigitalClockAsync(object userState) {
            if ((this.UpdateDigitalClockOperationCompleted == null)) {
                this.UpdateDigitalClockOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDigitalClockOperationCompleted);
            }
            this.InvokeAsync("UpdateDigitalClock", new object[0], this.UpdateDigitalClockOperationCompleted, userState);
        }
        
        private void OnUpdateDigitalClockOperationCompleted(object arg) {
            if ((this.UpdateDigitalClockCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no results to carry, the plain AsyncCompletedEventArgs is used, and
                // invokeArgs.Results is never passed on.
                this.UpdateDigitalClockCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes no inputs and returns the EmployeeDets element as a jagged string array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#GetEmployees", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("EmployeeDets")]
        public string[][] GetEmployees() {
            object[] results = this.Invoke("GetEmployees", new object[0]);
            // The cast only checks the array type and does not copy anything. A null element in
            // the response passes through as a null return, and inner rows may differ in length.
            return ((string[][])(results[0]));
        }
        
        public void GetEmployeesAsync() {
            // Passes a null userState.
            this.GetEmployeesAsync(null);
        }
        
        /// <summary>
        /// Caches the GetEmployees completion delegate on first use, then starts the call with an
        /// empty parameter array.
        /// </summary>
        public void GetEmployeesAsync(object userState) {
            if ((this.GetEmployeesOperationCompleted == null)) {
                this.GetEmployeesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEmployeesOperationCompleted);
            }
            this.InvokeAsync("GetEmployees", new object[0], this.GetEmployeesOperationCompleted, userState);
        }
        
        /// <summary>
        /// The jagged array reaches handlers through GetEmployeesCompletedEventArgs built from the
        /// raw results.
        /// </summary>
        private void OnGetEmployeesOperationCompleted(object arg) {
            if ((this.GetEmployeesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEmployeesCompleted(this, new GetEmployeesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The method is void, yet the attribute names the return element name. The value of name
        /// is read from the second response element, not from the first.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#EmployeeDets", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("name")]
        public void EmployeeDets(ref string man, out string name, out string Department, out string current_job, out string Status, out string CanNonRev, out string effic, out string current_stage, out string next_stage, out string next_job, out string non_prod, out string time_started, out string time_remaining, out string prevJob1, out string prevJob2, out string prevJob3, out string prevJob4, out string prevJob5, out string jd1, out string jd2, out string jd3, out string jd4, out string jd5, out string tsheetpwd, out string clockpwd, out string nstage, out string canwholejob, out string canctrl, out string canfinish, out string canready, out string canvalet, out string cansupp) {
            // man is the single in value sent. Being a ref parameter, it is also expected back.
            object[] results = this.Invoke("EmployeeDets", new object[] {
                        man});
            // Index 0 is the echoed man value, which overwrites the caller's variable. Every other
            // output follows in declaration order from index 1, so cansupp at 31 means the
            // response needs 32 elements.
            man = ((string)(results[0]));
            Department = ((string)(results[2]));
            current_job = ((string)(results[3]));
            Status = ((string)(results[4]));
            CanNonRev = ((string)(results[5]));
            effic = ((string)(results[6]));
            current_stage = ((string)(results[7]));
            next_stage = ((string)(results[8]));
            next_job = ((string)(results[9]));
            non_prod = ((string)(results[10]));
            time_started = ((string)(results[11]));
            time_remaining = ((string)(results[12]));
            prevJob1 = ((string)(results[13]));
            prevJob2 = ((string)(results[14]));
            prevJob3 = ((string)(results[15]));
            prevJob4 = ((string)(results[16]));
            prevJob5 = ((string)(results[17]));
            jd1 = ((string)(results[18]));
            jd2 = ((string)(results[19]));
            jd3 = ((string)(results[20]));
            jd4 = ((string)(results[21]));
            jd5 = ((string)(results[22]));
            tsheetpwd = ((string)(results[23]));
            clockpwd = ((string)(results[24]));
            nstage = ((string)(results[25]));
            canwholejob = ((string)(results[26]));
            canctrl = ((string)(results[27]));
            canfinish = ((string)(results[28]));
            canready = ((string)(results[29]));
            canvalet = ((string)(results[30]));
            cansupp = ((string)(results[31]));
            // name is assigned last from index 1. Since every read comes from the same array, the
            // order of these assignments does not change the results.
            name = ((string)(results[1]));
        }
        
        /// <summary>
        /// The async form takes man by value, so the echoed value comes back only through the
        /// completed event args.
        /// </summary>
        public void EmployeeDetsAsync(string man) {
            this.EmployeeDetsAsync(man, null);
        }
        
        /// <summary>
        /// Caches the EmployeeDets completion delegate on first use, then sends man as the single
        /// parameter.
        /// </summary>
        public void EmployeeDetsAsync(string man, object userState) {
            if ((this.EmployeeDetsOperationCompleted == null)) {
                this.EmployeeDetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEmployeeDetsOperationCompleted);
            }
            this.InvokeAsync("EmployeeDets", new object[] {
                        man}, this.EmployeeDetsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the results in EmployeeDetsCompletedEventArgs when a handler is attached.
        /// </summary>
        private void OnEmployeeDetsOperationCompleted(object arg) {
            if ((this.EmployeeDetsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EmployeeDetsCompleted(this, new EmployeeDetsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same inputs and the same leading outputs as EmployeeDets, plus five bools appended after
        /// cansupp.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#EmployeeDets_Highlight", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("name")]
        public void EmployeeDets_Highlight(ref string man, out string name, out string Department, out string current_job, out string Status, out string CanNonRev, out string effic, out string current_stage, out string next_stage, out string next_job, out string non_prod, out string time_started, out string time_remaining, out string prevJob1, out string prevJob2, out string prevJob3, out string prevJob4, out string prevJob5, out string jd1, out string jd2, out string jd3, out string jd4, out string jd5, out string tsheetpwd, out string clockpwd, out string nstage, out string canwholejob, out string canctrl, out string canfinish, out string canready, out string canvalet, out string cansupp, out bool hp1, out bool hp2, out bool hp3, out bool hp4, out bool hp5) {
            // Sends only man, matching the EmployeeDets request.
            object[] results = this.Invoke("EmployeeDets_Highlight", new object[] {
                        man});
            // Indexes 0 to 31 have the same meaning as in EmployeeDets, so code shared between the
            // two calls can use the same positions.
            man = ((string)(results[0]));
            Department = ((string)(results[2]));
            current_job = ((string)(results[3]));
            Status = ((string)(results[4]));
            CanNonRev = ((string)(results[5]));
            effic = ((string)(results[6]));
            current_stage = ((string)(results[7]));
            next_stage = ((string)(results[8]));
            next_job = ((string)(results[9]));
            non_prod = ((string)(results[10]));
            time_started = ((string)(results[11]));
            time_remaining = ((string)(results[12]));
            prevJob1 = ((string)(results[13]));
            prevJob2 = ((string)(results[14]));
            prevJob3 = ((string)(results[15]));
            prevJob4 = ((string)(results[16]));
            prevJob5 = ((string)(results[17]));
            jd1 = ((string)(results[18]));
            jd2 = ((string)(results[19]));
            jd3 = ((string)(results[20]));
            jd4 = ((string)(results[21]));
            jd5 = ((string)(results[22]));
            tsheetpwd = ((string)(results[23]));
            clockpwd = ((string)(results[24]));
            nstage = ((string)(results[25]));
            canwholejob = ((string)(results[26]));
            canctrl = ((string)(results[27]));
            canfinish = ((string)(results[28]));
            canready = ((string)(results[29]));
            canvalet = ((string)(results[30]));
            cansupp = ((string)(results[31]));
            // The five bools come from indexes 32 to 36, so the response needs 37 elements. Each
            // is unboxed as bool, which throws on a null or a non-bool value.
            hp1 = ((bool)(results[32]));
            hp2 = ((bool)(results[33]));
            hp3 = ((bool)(results[34]));
            hp4 = ((bool)(results[35]));
            hp5 = ((bool)(results[36]));
            // name is again read from index 1 and set last.
            name = ((string)(results[1]));
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void EmployeeDets_HighlightAsync(string man) {
            this.EmployeeDets_HighlightAsync(man, null);
        }
        
        /// <summary>
        /// Keeps its own cached delegate and event, separate from plain EmployeeDets.
        /// </summary>
        public void EmployeeDets_HighlightAsync(string man, object userState) {
            if ((this.EmployeeDets_HighlightOperationCompleted == null)) {
                this.EmployeeDets_HighlightOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEmployeeDets_HighlightOperationCompleted);
            }
            this.InvokeAsync("EmployeeDets_Highlight", new object[] {
                        man}, this.EmployeeDets_HighlightOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds EmployeeDets_HighlightCompletedEventArgs from the 37-element result set.
        /// </summary>
        private void OnEmployeeDets_HighlightOperationCompleted(object arg) {
            if ((this.EmployeeDets_HighlightCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EmployeeDets_HighlightCompleted(this, new EmployeeDets_HighlightCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends six strings and returns one string element named return. Nothing in the method
        /// interprets that string, so its meaning is left to the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#Clockon", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string Clockon(string Man, string TJob, string FJob, string Compl, string Active, string Note) {
            // The array order Man, TJob, FJob, Compl, Active, Note must match the parameter order,
            // since values are bound by position. Swapping TJob and FJob here would send each job
            // under the other's name.
            object[] results = this.Invoke("Clockon", new object[] {
                        Man,
                        TJob,
                        FJob,
                        Compl,
                        Active,
                        Note});
            // A null response element comes back as a null string, not an exception, because
            // casting a null reference to string succeeds.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void ClockonAsync(string Man, string TJob, string FJob, string Compl, string Active, string Note) {
            this.ClockonAsync(Man, TJob, FJob, Compl, Active, Note, null);
        }
        
        /// <summary>
        /// Caches the Clockon completion delegate on first use and sends the same six values in the
        /// same order as the blocking call.
        /// </summary>
        public void ClockonAsync(string Man, string TJob, string FJob, string Compl, string Active, string Note, object userState) {
            if ((this.ClockonOperationCompleted == null)) {
                this.ClockonOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClockonOperationCompleted);
            }
            this.InvokeAsync("Clockon", new object[] {
                        Man,
                        TJob,
                        FJob,
                        Compl,
                        Active,
                        Note}, this.ClockonOperationCompleted, userState);
        }
        
        /// <summary>
        /// The string result reaches handlers through ClockonCompletedEventArgs.
        /// </summary>
        private void OnClockonOperationCompleted(object arg) {
            if ((this.ClockonCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ClockonCompleted(this, new ClockonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends four strings and returns one string, with no out or ref values.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#supp_request", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string supp_request(string man, string job, string types, string request) {
            // The positional order is man, job, types, request, matching the signature.
            object[] results = this.Invoke("supp_request", new object[] {
                        man,
                        job,
                        types,
                        request});
            // The string is returned as received, and a null element comes back as null.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void supp_requestAsync(string man, string job, string types, string request) {
            this.supp_requestAsync(man, job, types, request, null);
        }
        
        /// <summary>
        /// Caches the supp_request completion delegate on first use and sends the four values in
        /// signature order.
        /// </summary>
        public void supp_requestAsync(string man, string job, string types, string request, object userState) {
            if ((this.supp_requestOperationCompleted == null)) {
                this.supp_requestOperationCompleted = new System.Threading.SendOrPostCallback(this.Onsupp_requestOperationCompleted);
            }
            this.InvokeAsync("supp_request", new object[] {
                        man,
                        job,
                        types,
                        request}, this.supp_requestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the string result in supp_requestCompletedEventArgs when a handler is attached.
        /// </summary>
        private void Onsupp_requestOperationCompleted(object arg) {
            if ((this.supp_requestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.supp_requestCompleted(this, new supp_requestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Like supp_request, but Request_ID is ref, so it is both sent and replaced by the
        /// server's value.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#ios_supp_request", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string ios_supp_request(string man, string job, string types, string request, ref string Request_ID) {
            // Request_ID goes out as the fifth value, in signature position, along with the other
            // inputs.
            object[] results = this.Invoke("ios_supp_request", new object[] {
                        man,
                        job,
                        types,
                        request,
                        Request_ID});
            // The response holds the return string at 0 and the updated Request_ID at 1. The
            // caller's variable is overwritten even when the server echoes the same value.
            Request_ID = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The async overloads take Request_ID by value, so the updated ID is available only from
        /// the completed event args.
        /// </summary>
        public void ios_supp_requestAsync(string man, string job, string types, string request, string Request_ID) {
            this.ios_supp_requestAsync(man, job, types, request, Request_ID, null);
        }
        
        /// <summary>
        /// Caches the ios_supp_request completion delegate on first use and sends all five values.
        /// </summary>
        public void ios_supp_requestAsync(string man, string job, string types, string request, string Request_ID, object userState) {
            if ((this.ios_supp_requestOperationCompleted == null)) {
                this.ios_supp_requestOperationCompleted = new System.Threading.SendOrPostCallback(this.Onios_supp_requestOperationCompleted);
            }
            this.InvokeAsync("ios_supp_request", new object[] {
                        man,
                        job,
                        types,
                        request,
                        Request_ID}, this.ios_supp_requestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds ios_supp_requestCompletedEventArgs from both result values.
        /// </summary>
        private void Onios_supp_requestOperationCompleted(object arg) {
            if ((this.ios_supp_requestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ios_supp_requestCompleted(this, new ios_supp_requestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Mixes two strings and three bools as inputs. The bools are boxed into the parameter
        /// array and serialized as SOAP booleans.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#upd_frv", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string upd_frv(string job, string man, bool finished, bool ready, bool valeted) {
            // The order is job first, then man, unlike Clockon and supp_request, which send man
            // first. Copying argument order from those calls would swap the two strings.
            object[] results = this.Invoke("upd_frv", new object[] {
                        job,
                        man,
                        finished,
                        ready,
                        valeted});
            // The returned string is passed back unchanged, and a null element becomes null.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Forwards all five values with a null userState to the overload that also takes a state
        /// object.
        /// </summary>
        public void upd_frvAsync(string job, string man, bool finished, bool ready, bool valeted) {
            this.upd_frvAsync(job, man, finished, ready, valeted, null);
        }
    }
}
