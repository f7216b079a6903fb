/*
 * Client-side calls to a SOAP web service for jobs, job and image notes, stages, users and
 * employee lists, where each call returns the server's reply as one string. Most operations come
 * in three parts: a blocking method that hands its arguments to the base class's Invoke, a pair of
 * Async overloads that start the same request through InvokeAsync, and a private handler that
 * raises a typed completion event when the reply arrives. Each operation's async path keeps its
 * callback delegate in a field that is filled on first use and then reused. The order of values in
 * each argument array is the order the parameters go out in, so it must follow the method
 * signature.
 */
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace uk.co.RenbeFen.KeyServer
{
    public partial class IKeyServerservice : SoapHttpClientProtocol
    {
        /// <summary>
        /// Runs when an asynchronous GetSuppMan request finishes. It turns the base class's generic
        /// completion data into this operation's own event arguments, so subscribers receive a
        /// typed result.
        /// </summary>
        private void OnGetSuppManOperationCompleted(object arg)
        {
            // If nothing is subscribed when the reply arrives, the reply is dropped without
            // notice, and so is any error it carries.
            if (this.GetSuppManCompleted != null)
            {
                InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
                // Results, Error, Cancelled and UserState pass through unchanged, so a subscriber
                // has to check Error and Cancelled before it reads the result.
                this.GetSuppManCompleted(this, new GetSuppManCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
            }
        }

        /// <summary>
        /// This is an RPC-style SOAP binding. The first string is sent as the SOAPAction, and the
        /// two namespaces qualify the request and response wrapper elements. All operations here
        /// share one namespace and differ only in the part after the hash.
        /// </summary>
        [SoapRpcMethod("urn:nevrona.com/indysoap/v1/encodedTypes#GetSuppJob", RequestNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: SoapElement("return")]
        public string GetSuppJob(string job)
        {
            // Invoke finds the operation's metadata by this C# method name, so the string must
            // equal the method name; renaming the method without changing the string breaks the
            // call. Invoke returns the response values with the return value at index 0, and the
            // cast expects a string or null there.
            return (string)Invoke("GetSuppJob", new object[1] { job })[0];
        }

        public void GetSuppJobAsync(string job)
        {
            // Passes a null user state, so the completion event carries no token that tells this
            // call apart from other outstanding GetSuppJob calls.
            this.GetSuppJobAsync(job, null);
        }

        public void GetSuppJobAsync(string job, object userState)
        {
            // The delegate is created only on the first async call and kept in the field, so later
            // calls reuse the same callback instead of allocating a new one each time.
            if (this.GetSuppJobOperationCompleted == null)
            {
                this.GetSuppJobOperationCompleted = OnGetSuppJobOperationCompleted;
            }
            // InvokeAsync returns at once. When the response arrives, the base class passes it to
            // the callback as InvokeCompletedEventArgs, together with the userState given here.
            InvokeAsync("GetSuppJob", new object[1] { job }, this.GetSuppJobOperationCompleted, userState);
        }

        private void OnGetSuppJobOperationCompleted(object arg)
        {
            if (this.GetSuppJobCompleted != null)
            {
                // The cast relies on the base class passing InvokeCompletedEventArgs as the
                // callback argument; any other type would throw InvalidCastException here.
                InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
                this.GetSuppJobCompleted(this, new GetSuppJobCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
            }
        }

        /// <summary>
        /// The reply notes are chosen by three keys together rather than by one job value.
        /// </summary>
        [SoapRpcMethod("urn:nevrona.com/indysoap/v1/encodedTypes#GetImageNotes", RequestNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: SoapElement("return")]
        public string GetImageNotes(string man, string job, string image)
        {
            // The values go out in the order man, job, image and are matched to the parameters by
            // position. Swapping two entries would send each value under the other parameter's
            // name, and the server would see no error.
            return (string)Invoke("GetImageNotes", new object[3] { man, job, image })[0];
        }

        public void GetImageNotesAsync(string man, string job, string image)
        {
            this.GetImageNotesAsync(man, job, image, null);
        }

        /// <summary>
        /// This overload is the one that does the work; the three-argument overload forwards here
        /// with a null state.
        /// </summary>
        public void GetImageNotesAsync(string man, string job, string image, object userState)
        {
            if (this.GetImageNotesOperationCompleted == null)
            {
                this.GetImageNotesOperationCompleted = OnGetImageNotesOperationCompleted;
            }
            // This array has the same three-element order as the blocking call, so both paths send
            // the same request for the same arguments.
            InvokeAsync("GetImageNotes", new object[3] { man, job, image }, this.GetImageNotesOperationCompleted, userState);
        }

        private void OnGetImageNotesOperationCompleted(object arg)
        {
            if (this.GetImageNotesCompleted != null)
            {
                InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
                // The handler forwards the error and cancellation flags without looking at them,
                // so a failed call still raises GetImageNotesCompleted.
                this.GetImageNotesCompleted(this, new GetImageNotesCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
            }
        }

        /// <summary>
        /// This operation takes no arguments, so its request body holds only the operation's
        /// wrapper element.
        /// </summary>
        [SoapRpcMethod("urn:nevrona.com/indysoap/v1/encodedTypes#getIOSjoblist", RequestNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: SoapElement("return")]
        public string getIOSjoblist()
        {
            // An empty array, not null, is passed for the parameterless call, because Invoke
            // serializes by walking the parameter values.
            return (string)Invoke("getIOSjoblist", new object[0])[0];
        }

        public void getIOSjoblistAsync()
        {
            this.getIOSjoblistAsync(null);
        }

        public void getIOSjoblistAsync(object userState)
        {
            if (this.getIOSjoblistOperationCompleted == null)
            {
                // The handler is assigned through the same lazy field pattern as the other
                // operations, so each operation keeps its own callback and events never cross
                // between operations.
                this.getIOSjoblistOperationCompleted = OngetIOSjoblistOperationCompleted;
            }
            InvokeAsync("getIOSjoblist", new object[0], this.getIOSjoblistOperationCompleted, userState);
        }

        private void OngetIOSjoblistOperationCompleted(object arg)
        {
            if (this.getIOSjoblistCompleted != null)
            {
                InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
                this.getIOSjoblistCompleted(this, new getIOSjoblistCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
            }
        }

        /// <summary>
        /// This variant takes an int argument, unlike the parameterless getIOSjoblist, and the
        /// server treats it as a separate operation with its own action.
        /// </summary>
        [SoapRpcMethod("urn:nevrona.com/indysoap/v1/encodedTypes#getIOSjoblistWS", RequestNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: SoapElement("return")]
        public string getIOSjoblistWS(int WorkShop)
        {
            // WorkShop is boxed into the object array and serialized as a SOAP-encoded integer. An
            // int can't be null, so the request always carries a number; a caller that passes 0
            // sends 0, not an empty value.
            return (string)Invoke("getIOSjoblistWS", new object[1] { WorkShop })[0];
        }

        public void getIOSjoblistWSAsync(int WorkShop)
        {
            this.getIOSjoblistWSAsync(WorkShop, null);
        }

        public void getIOSjoblistWSAsync(int WorkShop, object userState)
        {
            if (this.getIOSjoblistWSOperationCompleted == null)
            {
                this.getIOSjoblistWSOperationCompleted = OngetIOSjoblistWSOperationCompleted;
            }
            // The boxed int goes out in the same single position as in the blocking call.
            InvokeAsync("getIOSjoblistWS", new object[1] { WorkShop }, this.getIOSjoblistWSOperationCompleted, userState);
        }

        private void OngetIOSjoblistWSOperationCompleted(object arg)
        {
            if (this.getIOSjoblistWSCompleted != null)
            {
                InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
                // getIOSjoblistWSCompletedEventArgs is separate from the parameterless variant's
                // args type, so subscribers to one list event do not see replies to the other.
                this.getIOSjoblistWSCompleted(this, new getIOSjoblistWSCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
            }
        }

        [SoapRpcMethod("urn:nevrona.com/indysoap/v1/encodedTypes#getIOSjob", RequestNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: SoapElement("return")]
        public string getIOSjob(string job)
        {
            // The job string is passed as given; a null job still goes out as the single argument,
            // and the server decides how to answer it.
            return (string)Invoke("getIOSjob", new object[1] { job })[0];
        }

        public void getIOSjobAsync(string job)
        {
            this.getIOSjobAsync(job, null);
        }

        public void getIOSjobAsync(string job, object userState)
        {
            if (this.getIOSjobOperationCompleted == null)
            {
                this.getIOSjobOperationCompleted = OngetIOSjobOperationCompleted;
            }
            // The userState given here comes back unchanged in getIOSjobCompleted, which is the
            // only way to match a reply to one of several overlapping requests.
            InvokeAsync("getIOSjob", new object[1] { job }, this.getIOSjobOperationCompleted, userState);
        }

        private void OngetIOSjobOperationCompleted(object arg)
        {
            if (this.getIOSjobCompleted != null)
            {
                InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
                this.getIOSjobCompleted(this, new getIOSjobCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
            }
        }

        /// <summary>
        /// Sends a whole job record in one request, made up of job type, customer contact and
        /// address lines, key tag, vehicle details and the acting user, and returns the server's
        /// reply string.
        /// </summary>
        [SoapRpcMethod("urn:nevrona.com/indysoap/v1/encodedTypes#updIOSjob", RequestNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: SoapElement("return")]
        public string updIOSjob(string job, string Jobtype, string CustomerTitle, string CustomerForename, string CustomerSurname, string CompanyName, string CustomerPhone, string CustomerWork, string CustomerFax, string CustomerMobile, string CustomerEMail, string CustomerAddr1, string CustomerAddr2, string CustomerAddr3, string CustomerAddr4, string CustomerPostcode, string KeyTag, string VehicleModel, string VehicleRegNo, string VehicleVIN, string user)
        {
            // The twenty-one values map to the parameters by position: index 0 is job, index 15
            // CustomerPostcode, index 16 KeyTag, index 19 VehicleVIN and index 20 user. The array
            // length and order have to change together with the parameter list and with the
            // matching array in the async overload.
            return (string)Invoke("updIOSjob", new object[21]
            {
                job, Jobtype, CustomerTitle, CustomerForename, CustomerSurname, CompanyName, CustomerPhone, CustomerWork, CustomerFax, CustomerMobile,
                CustomerEMail, CustomerAddr1, CustomerAddr2, CustomerAddr3, CustomerAddr4, CustomerPostcode, KeyTag, VehicleModel, VehicleRegNo, VehicleVIN,
                user
            })[0];
        }

        public void updIOSjobAsync(string job, string Jobtype, string CustomerTitle, string CustomerForename, string CustomerSurname, string CompanyName, string CustomerPhone, string CustomerWork, string CustomerFax, string CustomerMobile, string CustomerEMail, string CustomerAddr1, string CustomerAddr2, string CustomerAddr3, string CustomerAddr4, string CustomerPostcode, string KeyTag, string VehicleModel, string VehicleRegNo, string VehicleVIN, string user)
        {
            // This overload forwards all twenty-one arguments in signature order plus a null
            // state. Adding a parameter means updating this call, the overload below and both
            // arrays.
            this.updIOSjobAsync(job, Jobtype, CustomerTitle, CustomerForename, CustomerSurname, CompanyName, CustomerPhone, CustomerWork, CustomerFax, CustomerMobile, CustomerEMail, CustomerAddr1, CustomerAddr2, CustomerAddr3, CustomerAddr4, CustomerPostcode, KeyTag, VehicleModel, VehicleRegNo, VehicleVIN, user, null);
        }

        public void updIOSjobAsync(string job, string Jobtype, string CustomerTitle, string CustomerForename, string CustomerSurname, string CompanyName, string CustomerPhone, string CustomerWork, string CustomerFax, string CustomerMobile, string CustomerEMail, string CustomerAddr1, string CustomerAddr2, string CustomerAddr3, string CustomerAddr4, string CustomerPostcode, string KeyTag, string VehicleModel, string VehicleRegNo, string VehicleVIN, string user, object userState)
        {
            if (this.updIOSjobOperationCompleted == null)
            {
                this.updIOSjobOperationCompleted = OnupdIOSjobOperationCompleted;
            }
            // The order here must match the blocking updIOSjob entry by entry. A mismatch makes
            // the synchronous and asynchronous updates write the customer and vehicle fields into
            // different slots.
            InvokeAsync("updIOSjob", new object[21]
            {
                job,
                Jobtype,
                CustomerTitle,
                CustomerForename,
                CustomerSurname,
                CompanyName,
                CustomerPhone,
                CustomerWork,
                CustomerFax,
                CustomerMobile,
                CustomerEMail,
                CustomerAddr1,
                CustomerAddr2,
                CustomerAddr3,
                CustomerAddr4,
                CustomerPostcode,
                KeyTag,
                VehicleModel,
                VehicleRegNo,
                VehicleVIN,
                user
            }, this.updIOSjobOperationCompleted, userState);
        }

        private void OnupdIOSjobOperationCompleted(object arg)
        {
            if (this.updIOSjobCompleted != null)
            {
                InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
                // The update's reply reaches subscribers only through this event; if nobody is
                // subscribed, the caller never learns whether the update succeeded.
                this.updIOSjobCompleted(this, new updIOSjobCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
            }
        }

        [SoapRpcMethod("urn:nevrona.com/indysoap/v1/encodedTypes#getUserslist", RequestNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: SoapElement("return")]
        public string getUserslist()
        {
            // Like the other list calls, the reply comes back as one string rather than a typed
            // collection, so any splitting into entries happens wherever the caller parses it.
            return (string)Invoke("getUserslist", new object[0])[0];
        }

        public void getUserslistAsync()
        {
            this.getUserslistAsync(null);
        }

        public void getUserslistAsync(object userState)
        {
            if (this.getUserslistOperationCompleted == null)
            {
                this.getUserslistOperationCompleted = OngetUserslistOperationCompleted;
            }
            // Without a userState, overlapping getUserslist calls raise indistinguishable
            // completion events.
            InvokeAsync("getUserslist", new object[0], this.getUserslistOperationCompleted, userState);
        }

        private void OngetUserslistOperationCompleted(object arg)
        {
            if (this.getUserslistCompleted != null)
            {
                InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
                this.getUserslistCompleted(this, new getUserslistCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
            }
        }

        [SoapRpcMethod("urn:nevrona.com/indysoap/v1/encodedTypes#getIOSEmployeeslist", RequestNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: SoapElement("return")]
        public string getIOSEmployeeslist()
        {
            // Employee lists come in four server operations: plain, Extra, WS and ExtraWS. Each
            // has its own action, callback field and completion event.
            return (string)Invoke("getIOSEmployeeslist", new object[0])[0];
        }

        public void getIOSEmployeeslistAsync()
        {
            this.getIOSEmployeeslistAsync(null);
        }

        public void getIOSEmployeeslistAsync(object userState)
        {
            if (this.getIOSEmployeeslistOperationCompleted == null)
            {
                this.getIOSEmployeeslistOperationCompleted = OngetIOSEmployeeslistOperationCompleted;
            }
            InvokeAsync("getIOSEmployeeslist", new object[0], this.getIOSEmployeeslistOperationCompleted, userState);
        }

        private void OngetIOSEmployeeslistOperationCompleted(object arg)
        {
            if (this.getIOSEmployeeslistCompleted != null)
            {
                InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
                this.getIOSEmployeeslistCompleted(this, new getIOSEmployeeslistCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
            }
        }

        [SoapRpcMethod("urn:nevrona.com/indysoap/v1/encodedTypes#getIOSEmployeeslistExtra", RequestNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: SoapElement("return")]
        public string getIOSEmployeeslistExtra()
        {
            // Extra is a separate server operation from getIOSEmployeeslist, with its own action
            // and reply; the two replies are not shown to share a format.
            return (string)Invoke("getIOSEmployeeslistExtra", new object[0])[0];
        }

        public void getIOSEmployeeslistExtraAsync()
        {
            this.getIOSEmployeeslistExtraAsync(null);
        }

        public void getIOSEmployeeslistExtraAsync(object userState)
        {
            if (this.getIOSEmployeeslistExtraOperationCompleted == null)
            {
                this.getIOSEmployeeslistExtraOperationCompleted = OngetIOSEmployeeslistExtraOperationCompleted;
            }
            InvokeAsync("getIOSEmployeeslistExtra", new object[0], this.getIOSEmployeeslistExtraOperationCompleted, userState);
        }

        private void OngetIOSEmployeeslistExtraOperationCompleted(object arg)
        {
            if (this.getIOSEmployeeslistExtraCompleted != null)
            {
                InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
                this.getIOSEmployeeslistExtraCompleted(this, new getIOSEmployeeslistExtraCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
            }
        }

        [SoapRpcMethod("urn:nevrona.com/indysoap/v1/encodedTypes#getIOSEmployeeslistWS", RequestNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: SoapElement("return")]
        public string getIOSEmployeeslistWS(string WS)
        {
            // Here WS is a string, whereas getIOSjoblistWS takes its workshop as an int. A value
            // passed to one has to be converted before it can be passed to the other.
            return (string)Invoke("getIOSEmployeeslistWS", new object[1] { WS })[0];
        }

        public void getIOSEmployeeslistWSAsync(string WS)
        {
            this.getIOSEmployeeslistWSAsync(WS, null);
        }

        public void getIOSEmployeeslistWSAsync(string WS, object userState)
        {
            if (this.getIOSEmployeeslistWSOperationCompleted == null)
            {
                this.getIOSEmployeeslistWSOperationCompleted = OngetIOSEmployeeslistWSOperationCompleted;
            }
            // The string WS travels as the only element, in the same position as in the blocking
            // call.
            InvokeAsync("getIOSEmployeeslistWS", new object[1] { WS }, this.getIOSEmployeeslistWSOperationCompleted, userState);
        }

        private void OngetIOSEmployeeslistWSOperationCompleted(object arg)
        {
            if (this.getIOSEmployeeslistWSCompleted != null)
            {
                InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
                this.getIOSEmployeeslistWSCompleted(this, new getIOSEmployeeslistWSCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
            }
        }

        [SoapRpcMethod("urn:nevrona.com/indysoap/v1/encodedTypes#getIOSEmployeeslistExtraWS", RequestNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: SoapElement("return")]
        public string getIOSEmployeeslistExtraWS(string WS)
        {
            // This operation takes the same single string argument as getIOSEmployeeslistWS but
            // uses a different action, so the server runs a different operation.
            return (string)Invoke("getIOSEmployeeslistExtraWS", new object[1] { WS })[0];
        }

        public void getIOSEmployeeslistExtraWSAsync(string WS)
        {
            this.getIOSEmployeeslistExtraWSAsync(WS, null);
        }

        public void getIOSEmployeeslistExtraWSAsync(string WS, object userState)
        {
            if (this.getIOSEmployeeslistExtraWSOperationCompleted == null)
            {
                this.getIOSEmployeeslistExtraWSOperationCompleted = OngetIOSEmployeeslistExtraWSOperationCompleted;
            }
            InvokeAsync("getIOSEmployeeslistExtraWS", new object[1] { WS }, this.getIOSEmployeeslistExtraWSOperationCompleted, userState);
        }

        private void OngetIOSEmployeeslistExtraWSOperationCompleted(object arg)
        {
            if (this.getIOSEmployeeslistExtraWSCompleted != null)
            {
                InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
                // The ExtraWS reply is delivered through its own event type, which keeps it apart
                // from the plain WS list reply.
                this.getIOSEmployeeslistExtraWSCompleted(this, new getIOSEmployeeslistExtraWSCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
            }
        }

        [SoapRpcMethod("urn:nevrona.com/indysoap/v1/encodedTypes#getIOSEmployeeDets", RequestNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: SoapElement("return")]
        public string getIOSEmployeeDets(string LoginName)
        {
            // Looks up one employee by login name rather than by a job or workshop key; the reply
            // string is returned exactly as the server sent it.
            return (string)Invoke("getIOSEmployeeDets", new object[1] { LoginName })[0];
        }

        public void getIOSEmployeeDetsAsync(string LoginName)
        {
            this.getIOSEmployeeDetsAsync(LoginName, null);
        }

        public void getIOSEmployeeDetsAsync(string LoginName, object userState)
        {
            if (this.getIOSEmployeeDetsOperationCompleted == null)
            {
                this.getIOSEmployeeDetsOperationCompleted = OngetIOSEmployeeDetsOperationCompleted;
            }
            // LoginName goes out in the single argument position, so the async call sends the same
            // request as the blocking call.
            InvokeAsync("getIOSEmployeeDets", new object[1] { LoginName }, this.getIOSEmployeeDetsOperationCompleted, userState);
        }

        private void OngetIOSEmployeeDetsOperationCompleted(object arg)
        {
            if (this.getIOSEmployeeDetsCompleted != null)
            {
                InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
                this.getIOSEmployeeDetsCompleted(this, new getIOSEmployeeDetsCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
            }
        }

        [SoapRpcMethod("urn:nevrona.com/indysoap/v1/encodedTypes#getIOSStages", RequestNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: SoapElement("return")]
        public string getIOSStages(string job)
        {
            // getIOSStages and getIOSStages_1 are separate server operations with different
            // actions. Both take one job argument and return a string.
            return (string)Invoke("getIOSStages", new object[1] { job })[0];
        }

        public void getIOSStagesAsync(string job)
        {
            this.getIOSStagesAsync(job, null);
        }

        public void getIOSStagesAsync(string job, object userState)
        {
            if (this.getIOSStagesOperationCompleted == null)
            {
                this.getIOSStagesOperationCompleted = OngetIOSStagesOperationCompleted;
            }
            InvokeAsync("getIOSStages", new object[1] { job }, this.getIOSStagesOperationCompleted, userState);
        }

        private void OngetIOSStagesOperationCompleted(object arg)
        {
            if (this.getIOSStagesCompleted != null)
            {
                InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
                this.getIOSStagesCompleted(this, new getIOSStagesCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
            }
        }

        [SoapRpcMethod("urn:nevrona.com/indysoap/v1/encodedTypes#getIOSStages_1", RequestNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: SoapElement("return")]
        public string getIOSStages_1(string job)
        {
            // The suffixed name has to match the C# method name here too, because Invoke looks up
            // the operation by name.
            return (string)Invoke("getIOSStages_1", new object[1] { job })[0];
        }

        public void getIOSStages_1Async(string job)
        {
            this.getIOSStages_1Async(job, null);
        }

        public void getIOSStages_1Async(string job, object userState)
        {
            if (this.getIOSStages_1OperationCompleted == null)
            {
                this.getIOSStages_1OperationCompleted = OngetIOSStages_1OperationCompleted;
            }
            // This call is routed through getIOSStages_1's own callback field, so its reply raises
            // getIOSStages_1Completed and never getIOSStagesCompleted.
            InvokeAsync("getIOSStages_1", new object[1] { job }, this.getIOSStages_1OperationCompleted, userState);
        }

        private void OngetIOSStages_1OperationCompleted(object arg)
        {
            if (this.getIOSStages_1Completed != null)
            {
                InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
                this.getIOSStages_1Completed(this, new getIOSStages_1CompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
            }
        }

        [SoapRpcMethod("urn:nevrona.com/indysoap/v1/encodedTypes#getJobNotes", RequestNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: SoapElement("return")]
        public string getJobNotes(string job)
        {
            // Reads the notes for one job; addJobNotes below is the call that writes to them.
            return (string)Invoke("getJobNotes", new object[1] { job })[0];
        }

        public void getJobNotesAsync(string job)
        {
            this.getJobNotesAsync(job, null);
        }

        public void getJobNotesAsync(string job, object userState)
        {
            if (this.getJobNotesOperationCompleted == null)
            {
                this.getJobNotesOperationCompleted = OngetJobNotesOperationCompleted;
            }
            InvokeAsync("getJobNotes", new object[1] { job }, this.getJobNotesOperationCompleted, userState);
        }

        private void OngetJobNotesOperationCompleted(object arg)
        {
            if (this.getJobNotesCompleted != null)
            {
                InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
                this.getJobNotesCompleted(this, new getJobNotesCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
            }
        }

        [SoapRpcMethod("urn:nevrona.com/indysoap/v1/encodedTypes#getJobNotes_1", RequestNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: SoapElement("return")]
        public string getJobNotes_1(string job)
        {
            // This operation, like getIOSStages_1, is a distinct action with its own callback
            // field and completion event, kept apart from getJobNotes.
            return (string)Invoke("getJobNotes_1", new object[1] { job })[0];
        }

        public void getJobNotes_1Async(string job)
        {
            this.getJobNotes_1Async(job, null);
        }

        public void getJobNotes_1Async(string job, object userState)
        {
            if (this.getJobNotes_1OperationCompleted == null)
            {
                this.getJobNotes_1OperationCompleted = OngetJobNotes_1OperationCompleted;
            }
            InvokeAsync("getJobNotes_1", new object[1] { job }, this.getJobNotes_1OperationCompleted, userState);
        }

        private void OngetJobNotes_1OperationCompleted(object arg)
        {
            if (this.getJobNotes_1Completed != null)
            {
                InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
                // The handler follows the same pass-through pattern, so errors and cancellation
                // reach subscribers only as flags on the event arguments.
                this.getJobNotes_1Completed(this, new getJobNotes_1CompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
            }
        }

        [SoapRpcMethod("urn:nevrona.com/indysoap/v1/encodedTypes#addJobNotes", RequestNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes", ResponseNamespace = "urn:nevrona.com/indysoap/v1/encodedTypes")]
        [return: SoapElement("return")]
        public string addJobNotes(string job, string user, string note)
        {
            // The order is job, then user, then note. Because values are matched to parameters by
            // position, swapping user and note would store the user name as the note text.
            return (string)Invoke("addJobNotes", new object[3] { job, user, note })[0];
        }

        public void addJobNotesAsync(string job, string user, string note)
        {
            this.addJobNotesAsync(job, user, note, null);
        }

        public void addJobNotesAsync(string job, string user, string note, object userState)
        {
            if (this.addJobNotesOperationCompleted == null)
            {
                this.addJobNotesOperationCompleted = OnaddJobNotesOperationCompleted;
            }
            // The asynchronous write keeps the same job, user, note order. The server's reply,
            // including any failure, reaches the caller only through addJobNotesCompleted.
            InvokeAsync("addJobNotes", new object[3] { job, user, note }, this.addJobNotesOperationCompleted, userState);
        }

        private void OnaddJobNotesOperationCompleted(object arg)
        {
            if (this.addJobNotesCompleted != null)
            {
                InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
                // This is the last completion handler; it raises addJobNotesCompleted with the
                // write's result, or with its error or cancellation flag.
                this.addJobNotesCompleted(this, new addJobNotesCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
            }
        }
    }
}
