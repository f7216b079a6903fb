namespace uk.co.RenbeFen.KeyServer {
    
    
    public partial class IKeyServerservice : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public void PrintTSAsync(string Aman, int AstartDay, int AstartMonth, int AstartYear, int AendDay, int AendMonth, int AendYear, object userState) {
            // The callback delegate is created on first use and then reused by every later async
            // call of this operation. This avoids a new allocation per call, and all calls share
            // the one completion path below.
            if ((this.PrintTSOperationCompleted == null)) {
                this.PrintTSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrintTSOperationCompleted);
            }
            // The start and end dates travel as separate day, month and year integers, with the
            // three start values before the three end values. No date check happens on this side,
            // so the server receives whatever numbers are passed.
            this.InvokeAsync("PrintTS", new object[] {
                        Aman,
                        AstartDay,
                        AstartMonth,
                        AstartYear,
                        AendDay,
                        AendMonth,
                        AendYear}, this.PrintTSOperationCompleted, userState);
        }
        
        /// <summary>
        /// The base class posts this callback through the synchronization context in effect when
        /// InvokeAsync was called. In a UI application the completed event is therefore raised on
        /// the thread that started the call.
        /// </summary>
        private void OnPrintTSOperationCompleted(object arg) {
            // With no handler attached, the finished call's result, error and cancel flag are all
            // dropped without any notice. A caller must subscribe before starting the call to see
            // the outcome.
            if ((this.PrintTSCompleted != null)) {
                // The base class always completes an InvokeAsync call with an
                // InvokeCompletedEventArgs, so this cast matches what it passes.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A fault or transport failure in an async call arrives here in invokeArgs.Error
                // instead of being thrown. Cancelled is set when CancelAsync was called with the
                // matching userState.
                this.PrintTSCompleted(this, new PrintTSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#GetPrinters", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string GetPrinters() {
            // A synchronous call throws on a SOAP fault or transport error instead of returning.
            // Reaching this line means the server answered normally. A missing return element
            // casts to a null string here rather than throwing.
            object[] results = this.Invoke("GetPrinters", new object[0]);
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void GetPrintersAsync() {
            // Passing null as the userState means only one such call without a state object can be
            // outstanding at a time. The base class rejects a second simultaneous call with the
            // same state. Use the userState overload to run several at once or to cancel a
            // specific one.
            this.GetPrintersAsync(null);
        }
        
        /// <remarks/>
        public void GetPrintersAsync(object userState) {
            if ((this.GetPrintersOperationCompleted == null)) {
                this.GetPrintersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrintersOperationCompleted);
            }
            // The empty array means the request carries no parameters. It must stay empty to match
            // the parameterless synchronous GetPrinters.
            this.InvokeAsync("GetPrinters", new object[0], this.GetPrintersOperationCompleted, userState);
        }
        
        private void OnGetPrintersOperationCompleted(object arg) {
            if ((this.GetPrintersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrintersCompleted(this, new GetPrintersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#GetClockOptions", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("BreakTime")]
        public bool GetClockOptions(out bool LunchTime, out bool OnsiteTime) {
            // The return value is the BreakTime element at results[0]. LunchTime and OnsiteTime
            // follow at indices 1 and 2. Each slot must hold a boxed bool, since unboxing a null
            // or a differently typed value throws InvalidCastException.
            object[] results = this.Invoke("GetClockOptions", new object[0]);
            LunchTime = ((bool)(results[1]));
            OnsiteTime = ((bool)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void GetClockOptionsAsync() {
            this.GetClockOptionsAsync(null);
        }
        
        /// <remarks/>
        public void GetClockOptionsAsync(object userState) {
            if ((this.GetClockOptionsOperationCompleted == null)) {
                this.GetClockOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetClockOptionsOperationCompleted);
            }
            // No arguments are sent. The three bools come back through the completed event's
            // results, in the same order as the synchronous method.
            this.InvokeAsync("GetClockOptions", new object[0], this.GetClockOptionsOperationCompleted, userState);
        }
        
        private void OnGetClockOptionsOperationCompleted(object arg) {
            if ((this.GetClockOptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetClockOptionsCompleted(this, new GetClockOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#UpdateSheetsDetails", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string UpdateSheetsDetails(string XMLToCheck) {
            // XMLToCheck is sent as a single string value. Any markup in it is escaped by the
            // serializer rather than embedded as child elements.
            object[] results = this.Invoke("UpdateSheetsDetails", new object[] {
                        XMLToCheck});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateSheetsDetailsAsync(string XMLToCheck) {
            this.UpdateSheetsDetailsAsync(XMLToCheck, null);
        }
        
        /// <remarks/>
        public void UpdateSheetsDetailsAsync(string XMLToCheck, object userState) {
            if ((this.UpdateSheetsDetailsOperationCompleted == null)) {
                this.UpdateSheetsDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateSheetsDetailsOperationCompleted);
            }
            this.InvokeAsync("UpdateSheetsDetails", new object[] {
                        XMLToCheck}, this.UpdateSheetsDetailsOperationCompleted, userState);
        }
        
        private void OnUpdateSheetsDetailsOperationCompleted(object arg) {
            if ((this.UpdateSheetsDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateSheetsDetailsCompleted(this, new UpdateSheetsDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#GetIOSEstimateList", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string GetIOSEstimateList() {
            object[] results = this.Invoke("GetIOSEstimateList", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetIOSEstimateListAsync() {
            this.GetIOSEstimateListAsync(null);
        }
        
        /// <remarks/>
        public void GetIOSEstimateListAsync(object userState) {
            if ((this.GetIOSEstimateListOperationCompleted == null)) {
                this.GetIOSEstimateListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIOSEstimateListOperationCompleted);
            }
            this.InvokeAsync("GetIOSEstimateList", new object[0], this.GetIOSEstimateListOperationCompleted, userState);
        }
        
        private void OnGetIOSEstimateListOperationCompleted(object arg) {
            if ((this.GetIOSEstimateListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIOSEstimateListCompleted(this, new GetIOSEstimateListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#UploadEstimateDetails", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string UploadEstimateDetails(string JobNumber, string EstNumber, string NewDetailsXML) {
            // NewDetailsXML travels as an ordinary string parameter. The serializer escapes its
            // markup, so the server receives it as text, not as nested elements.
            object[] results = this.Invoke("UploadEstimateDetails", new object[] {
                        JobNumber,
                        EstNumber,
                        NewDetailsXML});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void UploadEstimateDetailsAsync(string JobNumber, string EstNumber, string NewDetailsXML) {
            this.UploadEstimateDetailsAsync(JobNumber, EstNumber, NewDetailsXML, null);
        }
        
        /// <remarks/>
        public void UploadEstimateDetailsAsync(string JobNumber, string EstNumber, string NewDetailsXML, object userState) {
            if ((this.UploadEstimateDetailsOperationCompleted == null)) {
                this.UploadEstimateDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadEstimateDetailsOperationCompleted);
            }
            // The three values must keep the order of the synchronous UploadEstimateDetails
            // signature: JobNumber, EstNumber, then NewDetailsXML.
            this.InvokeAsync("UploadEstimateDetails", new object[] {
                        JobNumber,
                        EstNumber,
                        NewDetailsXML}, this.UploadEstimateDetailsOperationCompleted, userState);
        }
        
        private void OnUploadEstimateDetailsOperationCompleted(object arg) {
            if ((this.UploadEstimateDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadEstimateDetailsCompleted(this, new UploadEstimateDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#updIOSvehicle", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string updIOSvehicle(string job, string est, string Reg, string Model, string VIN, string Roadworthy, string EstMileage, string YearOfM, string Bodystyle, string Trans, string Engine, string Colour, string ColCode, string Painttype, string DateReg, string Mouldings, string RadioCode, string TrimCode, string FuelType, string YN01, string YN02, string YN03, string YN04, string YN05, string YN06, string YN07, string YN08, string YN09, string YN10, string YN11, string YN12, string YN13, string YN14, string YN15, string YN16, string user) {
            // Each value is matched by position to the parameter of the same place in this
            // signature. Keep all 36 in declaration order.
            object[] results = this.Invoke("updIOSvehicle", new object[] {
                        job,
                        est,
                        Reg,
                        Model,
                        VIN,
                        Roadworthy,
                        EstMileage,
                        YearOfM,
                        Bodystyle,
                        Trans,
                        Engine,
                        Colour,
                        ColCode,
                        Painttype,
                        DateReg,
                        Mouldings,
                        RadioCode,
                        TrimCode,
                        FuelType,
                        YN01,
                        YN02,
                        YN03,
                        YN04,
                        YN05,
                        YN06,
                        YN07,
                        YN08,
                        YN09,
                        YN10,
                        YN11,
                        YN12,
                        YN13,
                        YN14,
                        YN15,
                        YN16,
                        user});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void updIOSvehicleAsync(string job, string est, string Reg, string Model, string VIN, string Roadworthy, string EstMileage, string YearOfM, string Bodystyle, string Trans, string Engine, string Colour, string ColCode, string Painttype, string DateReg, string Mouldings, string RadioCode, string TrimCode, string FuelType, string YN01, string YN02, string YN03, string YN04, string YN05, string YN06, string YN07, string YN08, string YN09, string YN10, string YN11, string YN12, string YN13, string YN14, string YN15, string YN16, string user) {
            this.updIOSvehicleAsync(job, est, Reg, Model, VIN, Roadworthy, EstMileage, YearOfM, Bodystyle, Trans, Engine, Colour, ColCode, Painttype, DateReg, Mouldings, RadioCode, TrimCode, FuelType, YN01, YN02, YN03, YN04, YN05, YN06, YN07, YN08, YN09, YN10, YN11, YN12, YN13, YN14, YN15, YN16, user, null);
        }
        
        /// <remarks/>
        public void updIOSvehicleAsync(string job, string est, string Reg, string Model, string VIN, string Roadworthy, string EstMileage, string YearOfM, string Bodystyle, string Trans, string Engine, string Colour, string ColCode, string Painttype, string DateReg, string Mouldings, string RadioCode, string TrimCode, string FuelType, string YN01, string YN02, string YN03, string YN04, string YN05, string YN06, string YN07, string YN08, string YN09, string YN10, string YN11, string YN12, string YN13, string YN14, string YN15, string YN16, string user, object userState) {
            if ((this.updIOSvehicleOperationCompleted == null)) {
                this.updIOSvehicleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdIOSvehicleOperationCompleted);
            }
            // The order must match the synchronous updIOSvehicle signature: 36 values, job and est
            // first, YN01 to YN16 in sequence, and user last.
            this.InvokeAsync("updIOSvehicle", new object[] {
                        job,
                        est,
                        Reg,
                        Model,
                        VIN,
                        Roadworthy,
                        EstMileage,
                        YearOfM,
                        Bodystyle,
                        Trans,
                        Engine,
                        Colour,
                        ColCode,
                        Painttype,
                        DateReg,
                        Mouldings,
                        RadioCode,
                        TrimCode,
                        FuelType,
                        YN01,
                        YN02,
                        YN03,
                        YN04,
                        YN05,
                        YN06,
                        YN07,
                        YN08,
                        YN09,
                        YN10,
                        YN11,
                        YN12,
                        YN13,
                        YN14,
                        YN15,
                        YN16,
                        user}, this.updIOSvehicleOperationCompleted, userState);
        }
        
        private void OnupdIOSvehicleOperationCompleted(object arg) {
            if ((this.updIOSvehicleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updIOSvehicleCompleted(this, new updIOSvehicleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#updIOSvehicle_TD", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string updIOSvehicle_TD(string job, string est, string Reg, string Model, string VIN, string Roadworthy, string EstMileage, string YearOfM, string Bodystyle, string Trans, string Engine, string Colour, string ColCode, string Painttype, string DateReg, string Mouldings, string RadioCode, string TrimCode, string FuelType, string YN01, string YN02, string YN03, string YN04, string YN05, string YN06, string YN07, string YN08, string YN09, string YN10, string YN11, string YN12, string YN13, string YN14, string YN15, string YN16, double RHF, double LHF, double RHR, double LHR, double RHRO, double LHRO, double Spare, string PreAccCondition, string TyreCondition, string user) {
            // This array holds 45 values, which the base class matches by position to this
            // method's own parameter list. The seven tyre doubles sit between YN16 and
            // PreAccCondition, and user is last. An argument moved here without the same change to
            // the signature is sent under the wrong element name.
            object[] results = this.Invoke("updIOSvehicle_TD", new object[] {
                        job,
                        est,
                        Reg,
                        Model,
                        VIN,
                        Roadworthy,
                        EstMileage,
                        YearOfM,
                        Bodystyle,
                        Trans,
                        Engine,
                        Colour,
                        ColCode,
                        Painttype,
                        DateReg,
                        Mouldings,
                        RadioCode,
                        TrimCode,
                        FuelType,
                        YN01,
                        YN02,
                        YN03,
                        YN04,
                        YN05,
                        YN06,
                        YN07,
                        YN08,
                        YN09,
                        YN10,
                        YN11,
                        YN12,
                        YN13,
                        YN14,
                        YN15,
                        YN16,
                        RHF,
                        LHF,
                        RHR,
                        LHR,
                        RHRO,
                        LHRO,
                        Spare,
                        PreAccCondition,
                        TyreCondition,
                        user});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void updIOSvehicle_TDAsync(string job, string est, string Reg, string Model, string VIN, string Roadworthy, string EstMileage, string YearOfM, string Bodystyle, string Trans, string Engine, string Colour, string ColCode, string Painttype, string DateReg, string Mouldings, string RadioCode, string TrimCode, string FuelType, string YN01, string YN02, string YN03, string YN04, string YN05, string YN06, string YN07, string YN08, string YN09, string YN10, string YN11, string YN12, string YN13, string YN14, string YN15, string YN16, double RHF, double LHF, double RHR, double LHR, double RHRO, double LHRO, double Spare, string PreAccCondition, string TyreCondition, string user) {
            this.updIOSvehicle_TDAsync(job, est, Reg, Model, VIN, Roadworthy, EstMileage, YearOfM, Bodystyle, Trans, Engine, Colour, ColCode, Painttype, DateReg, Mouldings, RadioCode, TrimCode, FuelType, YN01, YN02, YN03, YN04, YN05, YN06, YN07, YN08, YN09, YN10, YN11, YN12, YN13, YN14, YN15, YN16, RHF, LHF, RHR, LHR, RHRO, LHRO, Spare, PreAccCondition, TyreCondition, user, null);
        }
        
        /// <remarks/>
        public void updIOSvehicle_TDAsync(string job, string est, string Reg, string Model, string VIN, string Roadworthy, string EstMileage, string YearOfM, string Bodystyle, string Trans, string Engine, string Colour, string ColCode, string Painttype, string DateReg, string Mouldings, string RadioCode, string TrimCode, string FuelType, string YN01, string YN02, string YN03, string YN04, string YN05, string YN06, string YN07, string YN08, string YN09, string YN10, string YN11, string YN12, string YN13, string YN14, string YN15, string YN16, double RHF, double LHF, double RHR, double LHR, double RHRO, double LHRO, double Spare, string PreAccCondition, string TyreCondition, string user, object userState) {
            if ((this.updIOSvehicle_TDOperationCompleted == null)) {
                this.updIOSvehicle_TDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdIOSvehicle_TDOperationCompleted);
            }
            // InvokeAsync looks up the metadata of the synchronous method named
            // "updIOSvehicle_TD", not of this overload. This array must therefore follow the
            // synchronous method's parameter order exactly, including the seven doubles after
            // YN16.
            this.InvokeAsync("updIOSvehicle_TD", new object[] {
                        job,
                        est,
                        Reg,
                        Model,
                        VIN,
                        Roadworthy,
                        EstMileage,
                        YearOfM,
                        Bodystyle,
                        Trans,
                        Engine,
                        Colour,
                        ColCode,
                        Painttype,
                        DateReg,
                        Mouldings,
                        RadioCode,
                        TrimCode,
                        FuelType,
                        YN01,
                        YN02,
                        YN03,
                        YN04,
                        YN05,
                        YN06,
                        YN07,
                        YN08,
                        YN09,
                        YN10,
                        YN11,
                        YN12,
                        YN13,
                        YN14,
                        YN15,
                        YN16,
                        RHF,
                        LHF,
                        RHR,
                        LHR,
                        RHRO,
                        LHRO,
                        Spare,
                        PreAccCondition,
                        TyreCondition,
                        user}, this.updIOSvehicle_TDOperationCompleted, userState);
        }
        
        private void OnupdIOSvehicle_TDOperationCompleted(object arg) {
            if ((this.updIOSvehicle_TDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updIOSvehicle_TDCompleted(this, new updIOSvehicle_TDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#getIOSvehicle", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("YN01")]
        public string getIOSvehicle(out string YN02, out string YN03, out string YN04, out string YN05, out string YN06, out string YN07, out string YN08, out string YN09, out string YN10, out string YN11, out string YN12, out string YN13, out string YN14, out string YN15, out string YN16) {
            // The C# return value is YN01, taken from the return attribute and held at results[0].
            // Each later index n holds YN(n+1); for example, results[9] is YN10 and results[15] is
            // YN16. The fifteen out parameters must keep this order.
            object[] results = this.Invoke("getIOSvehicle", new object[0]);
            YN02 = ((string)(results[1]));
            YN03 = ((string)(results[2]));
            YN04 = ((string)(results[3]));
            YN05 = ((string)(results[4]));
            YN06 = ((string)(results[5]));
            YN07 = ((string)(results[6]));
            YN08 = ((string)(results[7]));
            YN09 = ((string)(results[8]));
            YN10 = ((string)(results[9]));
            YN11 = ((string)(results[10]));
            YN12 = ((string)(results[11]));
            YN13 = ((string)(results[12]));
            YN14 = ((string)(results[13]));
            YN15 = ((string)(results[14]));
            YN16 = ((string)(results[15]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getIOSvehicleAsync() {
            this.getIOSvehicleAsync(null);
        }
        
        /// <remarks/>
        public void getIOSvehicleAsync(object userState) {
            if ((this.getIOSvehicleOperationCompleted == null)) {
                this.getIOSvehicleOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIOSvehicleOperationCompleted);
            }
            // No arguments are sent. The sixteen YN values arrive through the completed event in
            // the same order as the synchronous getIOSvehicle.
            this.InvokeAsync("getIOSvehicle", new object[0], this.getIOSvehicleOperationCompleted, userState);
        }
        
        private void OngetIOSvehicleOperationCompleted(object arg) {
            if ((this.getIOSvehicleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIOSvehicleCompleted(this, new getIOSvehicleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#DownloadCSVText", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string DownloadCSVText(string kindcommajoblist) {
            // The single string argument is sent as given. Any splitting of its contents happens
            // on the server, not in this class.
            object[] results = this.Invoke("DownloadCSVText", new object[] {
                        kindcommajoblist});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void DownloadCSVTextAsync(string kindcommajoblist) {
            this.DownloadCSVTextAsync(kindcommajoblist, null);
        }
        
        /// <remarks/>
        public void DownloadCSVTextAsync(string kindcommajoblist, object userState) {
            if ((this.DownloadCSVTextOperationCompleted == null)) {
                this.DownloadCSVTextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDownloadCSVTextOperationCompleted);
            }
            this.InvokeAsync("DownloadCSVText", new object[] {
                        kindcommajoblist}, this.DownloadCSVTextOperationCompleted, userState);
        }
        
        private void OnDownloadCSVTextOperationCompleted(object arg) {
            if ((this.DownloadCSVTextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DownloadCSVTextCompleted(this, new DownloadCSVTextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#GetIOSImgListUplCheck", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string GetIOSImgListUplCheck(string CheckList) {
            // CheckList is sent as one string. Its format is left to the caller and the server.
            object[] results = this.Invoke("GetIOSImgListUplCheck", new object[] {
                        CheckList});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetIOSImgListUplCheckAsync(string CheckList) {
            this.GetIOSImgListUplCheckAsync(CheckList, null);
        }
        
        /// <remarks/>
        public void GetIOSImgListUplCheckAsync(string CheckList, object userState) {
            if ((this.GetIOSImgListUplCheckOperationCompleted == null)) {
                this.GetIOSImgListUplCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIOSImgListUplCheckOperationCompleted);
            }
            this.InvokeAsync("GetIOSImgListUplCheck", new object[] {
                        CheckList}, this.GetIOSImgListUplCheckOperationCompleted, userState);
        }
        
        private void OnGetIOSImgListUplCheckOperationCompleted(object arg) {
            if ((this.GetIOSImgListUplCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIOSImgListUplCheckCompleted(this, new GetIOSImgListUplCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#IOSUpdateJobWks", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("ErrorMsg")]
        public string IOSUpdateJobWks(string JobID, string Man, int NewWks, bool HrsChecked, out bool @return) {
            object[] results = this.Invoke("IOSUpdateJobWks", new object[] {
                        JobID,
                        Man,
                        NewWks,
                        HrsChecked});
            // The names are crossed over relative to the wire. The method's C# return value is the
            // ErrorMsg element at results[0]. The out parameter escaped as @return is the SOAP
            // element named "return", a bool at results[1]. Swapping these two casts would fail at
            // run time, because a string cannot be unboxed to bool.
            @return = ((bool)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void IOSUpdateJobWksAsync(string JobID, string Man, int NewWks, bool HrsChecked) {
            this.IOSUpdateJobWksAsync(JobID, Man, NewWks, HrsChecked, null);
        }
        
        /// <remarks/>
        public void IOSUpdateJobWksAsync(string JobID, string Man, int NewWks, bool HrsChecked, object userState) {
            if ((this.IOSUpdateJobWksOperationCompleted == null)) {
                this.IOSUpdateJobWksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIOSUpdateJobWksOperationCompleted);
            }
            // NewWks and HrsChecked are sent as a boxed int and bool. Their positions must stay
            // third and fourth to match the synchronous IOSUpdateJobWks.
            this.InvokeAsync("IOSUpdateJobWks", new object[] {
                        JobID,
                        Man,
                        NewWks,
                        HrsChecked}, this.IOSUpdateJobWksOperationCompleted, userState);
        }
        
        private void OnIOSUpdateJobWksOperationCompleted(object arg) {
            if ((this.IOSUpdateJobWksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IOSUpdateJobWksCompleted(this, new IOSUpdateJobWksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#ETRAC2ClockDetails", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("ClockStyle")]
        public int ETRAC2ClockDetails(out int ClockHandStyle, out int HandMovement, out bool ShowSecondHand, out double ClockTop, out double ClockLeft, out double ClockHeight, out double ClockWidth, out double ClockTransparency, out string Image, out string WorkshopPrinter, out string error, out bool @return) {
            // results[0] is the ClockStyle element named by the return attribute. The twelve out
            // values follow at indices 1 to 12 in declaration order, so ClockTransparency is
            // results[8] and WorkshopPrinter is results[10]. Adding, removing or reordering an out
            // parameter shifts every later index.
            object[] results = this.Invoke("ETRAC2ClockDetails", new object[0]);
            ClockHandStyle = ((int)(results[1]));
            HandMovement = ((int)(results[2]));
            ShowSecondHand = ((bool)(results[3]));
            ClockTop = ((double)(results[4]));
            ClockLeft = ((double)(results[5]));
            ClockHeight = ((double)(results[6]));
            ClockWidth = ((double)(results[7]));
            ClockTransparency = ((double)(results[8]));
            Image = ((string)(results[9]));
            WorkshopPrinter = ((string)(results[10]));
            error = ((string)(results[11]));
            // The last slot, results[12], is a separate bool element named "return". It is
            // distinct from the error string at results[11], so both must be read to get the full
            // outcome.
            @return = ((bool)(results[12]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ETRAC2ClockDetailsAsync() {
            this.ETRAC2ClockDetailsAsync(null);
        }
        
        /// <remarks/>
        public void ETRAC2ClockDetailsAsync(object userState) {
            if ((this.ETRAC2ClockDetailsOperationCompleted == null)) {
                this.ETRAC2ClockDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnETRAC2ClockDetailsOperationCompleted);
            }
            // No arguments are sent. The thirteen results reach the completed event in the same
            // slot order used by the synchronous ETRAC2ClockDetails.
            this.InvokeAsync("ETRAC2ClockDetails", new object[0], this.ETRAC2ClockDetailsOperationCompleted, userState);
        }
        
        private void OnETRAC2ClockDetailsOperationCompleted(object arg) {
            if ((this.ETRAC2ClockDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ETRAC2ClockDetailsCompleted(this, new ETRAC2ClockDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:nevrona.com/indysoap/v1/encodedTypes#getGDPRMessages", RequestNamespace="urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace="urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string getGDPRMessages() {
            object[] results = this.Invoke("getGDPRMessages", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void getGDPRMessagesAsync() {
            this.getGDPRMessagesAsync(null);
        }
        
        /// <remarks/>
        public void getGDPRMessagesAsync(object userState) {
            if ((this.getGDPRMessagesOperationCompleted == null)) {
                this.getGDPRMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGDPRMessagesOperationCompleted);
            }
            // No arguments are sent. The string result comes back at index 0 of the completed
            // event's results.
            this.InvokeAsync("getGDPRMessages", new object[0], this.getGDPRMessagesOperationCompleted, userState);
        }
        
        private void OngetGDPRMessagesOperationCompleted(object arg) {
            if ((this.getGDPRMessagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGDPRMessagesCompleted(this, new getGDPRMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            // The base method is protected; redeclaring it with new and public lets callers cancel
            // an outstanding call. The userState must be the same object passed to the async
            // overload. Calls started through the overloads without userState are tracked under
            // null.
            base.CancelAsync(userState);
        }
    }
}
