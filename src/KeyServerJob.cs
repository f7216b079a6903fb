/*
 * Holds one KeyServer job (customer, vehicle, dates, status flags, contact consents and an event
 * list) and moves it between wire formats and KeyServerInterface calls. The main constructor fills
 * the properties either from element text, consumed one element at a time through XML.Parse, or
 * from a single delimited record read by fixed positions listed in the JobRecord enum; ToXML
 * writes the element form back. CopyKeyServerJob clones property values and is also how a nested
 * KeyServerJob element is folded in. The ShouldShow members combine these values with
 * ConfigMetaData permissions, and the server methods pass this job or its JobNo to
 * KeyServerInterface, updating LocationId or WorkshopId only when the reply signals success.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using static uk.co.RenbeFen.InterfaceLayer;

namespace uk.co.RenbeFen
{
    /// <summary>
    /// Class to handle KeyServer Job code and retrieve parameters from received data string.
    /// </summary>
    public class KeyServerJob : IDisposable
    {
        /// <summary>
        /// Set by Dispose(bool) on every call; it only stops a second explicit dispose from
        /// clearing Events again, and nothing else reads it.
        /// </summary>
        bool disposed;

        /// <summary>
        /// Constructs an empty job.
        /// </summary>
        public KeyServerJob()
        {
        }

        /// <summary>
        /// Constructs a complete job from the passed KeyServer job string parameter.
        /// </summary>
        /// <param name="data">String containing KeyServer job (typically returned from KeyServerInterface)</param>
        /// <param name="IsXML">Indicate that data is xml rather than |-delimited text (requires schema update in KeyServer)</param>
        public KeyServerJob(string data, bool IsXML = true, bool isEstimate = false, bool SkipPhotos = false)
        {
            // IsEstimate takes the argument first so that an IsEstimate element later in element
            // input can replace it; the delimited branch has no such field and keeps the argument.
            // Every property absent from the input keeps its initializer default, for example
            // VATYN stays false and Flags stays sixteen N entries.
            IsEstimate = isEstimate;
            if (IsXML) // load a job outputted in XMLMode - this should reduce errors from missing elements in the |-delimited text
            {
                // A null or empty string skips the loop entirely and leaves the job at its
                // defaults instead of failing.
                if (!string.IsNullOrEmpty(data))
                {
                    string param;
                    string value;

                    // Each pass hands the remaining text to XML.Parse, which yields one element
                    // name and its inner text and returns what follows; the loop stops once two
                    // characters or fewer remain, so the single newline that ToXML writes after
                    // its closing tag is not parsed again.
                    while (data.Length > 2)
                    {
                        data = XML.Parse(data, out param, out value);
                        // A null name means this step produced no element, and the loop simply
                        // continues with whatever text XML.Parse returned.
                        if (param != null)
                        {
                            // Element names are matched case-sensitively and may arrive in any
                            // order; when a name repeats, the last occurrence wins, except Flags,
                            // which writes into the existing array entry by entry.
                            switch (param)
                            {
                                // Output from ToXML is wrapped in one KeyServerJob element, so its
                                // inner text is parsed by a recursive call and then copied onto
                                // this object with events included. Because CopyKeyServerJob reads
                                // Status through its shortening getter, this job ends up with the
                                // shortened status, e.g. a raw 'Parts on order' arrives as 'Parts
                                // on', and it keeps the isEstimate argument.
                                case "KeyServerJob":
                                    CopyKeyServerJob(new KeyServerJob(value, true), true);
                                    break;
                                // ToXML writes DueInDate, DueOutDate and the two event dates with
                                // SystemUtils.DateTimeToString, and they are read back here with
                                // SystemUtils.StringToDateTime.
                                case "DueInDate":
                                    DueInDate = SystemUtils.StringToDateTime(value);
                                    break;
                                case "DueOutDate":
                                    DueOutDate = SystemUtils.StringToDateTime(value);
                                    break;
                                case "Status":
                                    // The backing field is written directly, so the raw text is
                                    // stored in full; the Status getter shortens it only when
                                    // read.
                                    _Status = value;
                                    break;
                                case "CustomerTitle":
                                    CustomerTitle = value;
                                    break;
                                case "CustomerForename":
                                    CustomerForename = value;
                                    break;
                                case "CustomerSurname":
                                    CustomerSurname = value;
                                    break;
                                case "CustomerPhoneHome":
                                    CustomerPhoneHome = value;
                                    break;
                                case "CustomerPhoneWork":
                                    CustomerPhoneWork = value;
                                    break;
                                case "CustomerPhoneMobile":
                                    CustomerPhoneMobile = value;
                                    break;
                                case "CustomerFax":
                                    CustomerFax = value;
                                    break;
                                case "CustomerEmail":
                                    CustomerEmail = value;
                                    break;
                                case "CustomerAddress1":
                                    CustomerAddress1 = value;
                                    break;
                                case "CustomerAddress2":
                                    CustomerAddress2 = value;
                                    break;
                                case "CustomerAddress3":
                                    CustomerAddress3 = value;
                                    break;
                                case "CustomerAddress4":
                                    CustomerAddress4 = value;
                                    break;
                                case "CustomerPostCode":
                                    CustomerPostCode = value;
                                    break;
                                case "CustomerCompanyName":
                                    CustomerCompanyName = value;
                                    break;
                                case "PaymentVAT":
                                    PaymentVAT = Parse.ToDouble(value);
                                    break;
                                case "PaymentBetterment":
                                    PaymentBetterment = Parse.ToDouble(value);
                                    break;
                                case "PaymentExcess":
                                    PaymentExcess = Parse.ToDouble(value);
                                    break;
                                case "JobNo":
                                    JobNo = value;
                                    break;
                                case "JobType":
                                    JobType = value;
                                    break;
                                case "KeyTag":
                                    KeyTag = value;
                                    break;
                                case "VehicleMake":
                                    VehicleMake = value;
                                    break;
                                case "VehicleModel":
                                    VehicleModel = value;
                                    break;
                                case "VehicleRegNo":
                                    VehicleRegNo = value;
                                    break;
                                case "VehicleVIN":
                                    VehicleVIN = value;
                                    break;
                                case "Collection":
                                    // Convert.ToBoolean accepts only True or False in any letter
                                    // case (null gives false) and throws FormatException for
                                    // anything else, such as Y, which ends the whole constructor;
                                    // ToXML writes bool.ToString(), so its own output stays within
                                    // that rule.
                                    Collection = Convert.ToBoolean(value);
                                    break;
                                case "Delivery":
                                    Delivery = Convert.ToBoolean(value);
                                    break;
                                case "JobComplete":
                                    JobComplete = Convert.ToBoolean(value);
                                    break;
                                case "CourtesyCar":
                                    CourtesyCar = Convert.ToBoolean(value);
                                    break;
                                case "CourtesyCarIdent":
                                    CourtesyCarIdent = value;
                                    break;
                                case "CourtesyCarRegNoCurrent":
                                    CourtesyCarRegNoCurrent = value;
                                    break;
                                case "CourtesyCarRegNoFuture":
                                    CourtesyCarRegNoFuture = value;
                                    break;
                                case "CourtesyCarRegNoPrevious":
                                    CourtesyCarRegNoPrevious = value;
                                    break;
                                case "Notes":
                                    Notes = value;
                                    break;
                                case "SpecialNotes":
                                    SpecialNotes = value;
                                    break;
                                case "JobEvents":
                                    // The JobEvents element carries the nested markup that ToXML
                                    // produces through Events.ToXML; a new EventList is built from
                                    // it with the SkipPhotos argument, replacing the default empty
                                    // list.
                                    Events = new EventList(value, SkipPhotos);
                                    break;
                                case "OnSite":
                                    OnSite = Convert.ToBoolean(value);
                                    break;
                                case "Collected":
                                    Collected = Convert.ToBoolean(value);
                                    break;
                                case "Ready":
                                    Ready = Convert.ToBoolean(value);
                                    break;
                                case "Valeted":
                                    Valeted = Convert.ToBoolean(value);
                                    break;
                                case "ClockOnEarly":
                                    ClockOnEarly = Convert.ToBoolean(value);
                                    break;
                                case "IsInvoiced":
                                    IsInvoiced = Convert.ToBoolean(value);
                                    break;
                                case "Event1Man":
                                    Event1Man = value;
                                    break;
                                case "Event1Data":
                                    Event1Data = value;
                                    break;
                                case "Event1Date":
                                    Event1Date = SystemUtils.StringToDateTime(value);
                                    break;
                                case "Event2Man":
                                    Event2Man = value;
                                    break;
                                case "Event2Data":
                                    Event2Data = value;
                                    break;
                                case "Event2Date":
                                    Event2Date = SystemUtils.StringToDateTime(value);
                                    break;
                                case "CarLogoFileName":
                                    CarLogoFileName = value;
                                    break;
                                case "OverdueIndicator":
                                    OverdueIndicator = value;
                                    break;
                                case "TimeRemaining":
                                    TimeRemaining = Parse.ToDouble(value);
                                    break;
                                case "LastInitials":
                                    LastInitials = value;
                                    break;
                                case "CurrentlyActive":
                                    CurrentlyActive = Convert.ToBoolean(value);
                                    break;
                                case "BookableOtherCharge":
                                    BookableOtherCharge = Convert.ToBoolean(value);
                                    break;
                                case "CourtesyCarCollectionValue":
                                    CourtesyCarCollectionValue = Parse.ToDouble(value);
                                    break;
                                case "CourtesyCarDeliveryValue":
                                    CourtesyCarDeliveryValue = Parse.ToDouble(value);
                                    break;
                                case "VIPWarning":
                                    VIPWarning = value;
                                    break;
                                case "CourtesyCarString":
                                    CourtesyCarString = value;
                                    break;
                                case "PaymentMethod":
                                    PaymentMethod = value;
                                    break;
                                case "PaymentMethodDescription":
                                    PaymentMethodDescription = value;
                                    break;
                                case "AwaitingStageName":
                                    AwaitingStageName = value;
                                    break;
                                case "CourtesyCarDescription":
                                    CourtesyCarDescription = value;
                                    break;
                                case "CourtesyCarDescriptionPrevious":
                                    CourtesyCarDescriptionPrevious = value;
                                    break;
                                case "CourtesyCarDescriptionFuture":
                                    CourtesyCarDescriptionFuture = value;
                                    break;
                                case "VehicleMileage":
                                    // The value is parsed as a double and narrowed to float, the
                                    // type of VehicleMileage, so digits beyond a float's roughly
                                    // seven significant figures are dropped.
                                    VehicleMileage = (float)Parse.ToDouble(value);
                                    break;
                                case "WorkshopCompletionDate":
                                    // These two dates use Convert.ToDateTime in the current
                                    // culture, matching the plain DateTime.ToString() that ToXML
                                    // writes them with; a null value gives DateTime.MinValue and
                                    // unreadable text throws FormatException, ending the
                                    // constructor.
                                    WorkshopCompletionDate = Convert.ToDateTime(value);
                                    break;
                                case "TaxExpiryDate":
                                    TaxExpiryDate = Convert.ToDateTime(value);
                                    break;
                                case "Overdue":
                                    Overdue = Convert.ToBoolean(value);
                                    break;
                                case "Advisor":
                                    Advisor = value;
                                    break;
                                case "EstimatorName":
                                    EstimatorName = value;
                                    break;
                                case "PaintType":
                                    PaintType = value;
                                    break;
                                case "ColourCode":
                                    ColourCode = value;
                                    break;
                                // MOTDueDate and the two estimate dates below use TryParse, so
                                // unreadable text is ignored and the property keeps its previous
                                // value instead of throwing.
                                case "MOTDueDate":
                                    DateTime m;
                                    if (DateTime.TryParse(value, out m))
                                    {
                                        MOTDueDate = m;
                                    }
                                    break;
                                case "Colour":
                                    Colour = value;
                                    break;
                                case "BodyStyle":
                                    BodyStyle = value;
                                    break;
                                case "Moulding":
                                    Moulding = value;
                                    break;
                                case "Transmission":
                                    Transmission = value;
                                    break;
                                case "TrimCode":
                                    TrimCode = value;
                                    break;
                                case "EstimateMileage":
                                    // Parse.ToFloat is used here although EstimateMileage is a
                                    // double, so the stored value carries only float precision.
                                    EstimateMileage = Parse.ToFloat(value);
                                    break;
                                case "Engine":
                                    Engine = value;
                                    break;
                                case "EstimateNo":
                                    EstimateNo = value;
                                    break;
                                case "Flags":
                                    // One flag per character. A value longer than 16 characters
                                    // overflows the 16-entry array.
                                    for (int i = 0; i < value.Length; i++)
                                    {
                                        // Each character becomes its own one-letter string at the
                                        // same index, so 'YNNY' sets Flags[0] to Y, Flags[1] and
                                        // Flags[2] to N and Flags[3] to Y, and later entries keep
                                        // their current values. ToXML writes the entries
                                        // concatenated, which this loop splits back apart.
                                        Flags[i] = value.Substring(i, 1);
                                    }
                                    break;
                                case "Driveable":
                                    Driveable = Parse.ToBool(value);
                                    break;
                                case "FuelType":
                                    FuelType = value;
                                    break;
                                case "FirstRegisteredDate":
                                    DateTime r;
                                    // FirstRegisteredDate is read with a fixed
                                    // day/month/four-digit-year pattern under the invariant
                                    // culture, the same pattern and culture ToXML writes it with;
                                    // text in any other shape leaves the property unchanged.
                                    if (DateTime.TryParseExact(value, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out r))
                                    {
                                        FirstRegisteredDate = r;
                                    }
                                    break;
                                case "Radio":
                                    Radio = value;
                                    break;
                                case "Year":
                                    // Convert.ToInt32 turns a null value into 0 and throws
                                    // FormatException for non-numeric text, whereas the delimited
                                    // branch reads the same value through Parse.ToInteger.
                                    Year = Convert.ToInt32(value);
                                    break;
                                case "EstBookingDate":
                                    DateTime eb;
                                    if (DateTime.TryParse(value, out eb))
                                    {
                                        EstBookingDate = eb;
                                    }
                                    break;
                                case "EstimatedDate":
                                    DateTime et;
                                    if (DateTime.TryParse(value, out et))
                                    {
                                        EstimatedDate = et;
                                    }
                                    break;
                                case "VATYN":
                                    // Y and N in either case map to true and false; any other
                                    // text, including the U that VATYNString writes for an unknown
                                    // value, stores null.
                                    switch (value.ToUpper())
                                    {
                                        case "Y":
                                            VATYN = true; break;
                                        case "N":
                                            VATYN = false; break;
                                        default:
                                            VATYN = null; break;
                                    }
                                    break;
                                case "ClaimNo":
                                    ClaimNo = value;
                                    break;
                                case "PolicyNo":
                                    PolicyNo = value;
                                    break;
                                case "IsEstimate":
                                    // An IsEstimate element overrides the isEstimate argument
                                    // assigned at the top of the constructor.
                                    IsEstimate = Convert.ToBoolean(value);
                                    break;
                                case "WorkshopId":
                                    // WorkshopId and LocationId come back from ToXML only when
                                    // StripKnownContent was off, since that flag omits them.
                                    WorkshopId = Parse.ToInteger(value);
                                    break;
                                case "LocationId":
                                    LocationId = Parse.ToInteger(value);
                                    break;
                                case "PartsLocation":
                                    PartsLocation = value;
                                    break;
                                case "Times":
                                    Times = value;
                                    break;
                                case "AllowMarketing":
                                    AllowMarketing = Parse.ToBool(value);
                                    break;
                                case "PreferredContactMethod":
                                    PreferredContactMethod = value;
                                    break;
                                case "PreferredContactFrequency":
                                    PreferredContactFrequency = value;
                                    break;
                                case "ContactAdditionalInfo":
                                    ContactAdditionalInfo = value;
                                    break;

                                case "AllowContactToAddress":
                                    // Consent elements use Convert.ToBoolean and so follow the
                                    // True/False rule, while the delimited branch reads the same
                                    // values through Parse.ToBool.
                                    AllowContactToAddress = Convert.ToBoolean(value);
                                    break;
                                case "AllowContactToHomePhone":
                                    AllowContactToHomePhone = Convert.ToBoolean(value);
                                    break;
                                case "AllowContactToWorkPhone":
                                    AllowContactToWorkPhone = Convert.ToBoolean(value);
                                    break;
                                case "AllowContactToFax":
                                    AllowContactToFax = Convert.ToBoolean(value);
                                    break;
                                case "AllowContactToMobile":
                                    AllowContactToMobile = Convert.ToBoolean(value);
                                    break;
                                case "AllowContactToEmail":
                                    AllowContactToEmail = Convert.ToBoolean(value);
                                    break;

                                default:
                                    // Unrecognised element names are only logged and skipped, so
                                    // an element this switch does not know does not stop the load.
                                    Debug.Output("LoadKeyServerJob: Unknown Parameter: " + param);
                                    break;
                            }
                        }
                    }
                }
            }
            else
            {
                // strip the end of record marker if present
                if (data.Length >= 6 && data.Substring(data.Length - 6) == "|EOR\r\n")
                {
                    // Removing the six-character end-of-record suffix keeps it from being glued
                    // onto the last field after the split; the whole suffix, carriage return and
                    // line feed included, must sit at the very end to be removed.
                    data = data.Substring(0, data.Length - 6);
                }

                // The record is split on one delimiter character, so field positions are fixed:
                // each literal index below equals the position of the matching JobRecord member,
                // e.g. 34 is JobStatus and 73 is MOTDueDate. Empty values between delimiters still
                // count as positions, so every field must be present for the later indices to line
                // up.
                string[] fields = data.Split('ﾙ');
                // Ten fields or fewer are not treated as a record, and every property keeps its
                // default.
                if (fields.Length > 9)
                {
                    // parse the pre-delimited job structure

                    JobNo = fields[(int)JobRecord.JobNumber].Replace("'", "");
                    VehicleRegNo = fields[(int)JobRecord.RegNumber];
                    VehicleMake = fields[(int)JobRecord.Make];
                    VehicleModel = fields[(int)JobRecord.Model];
                    CustomerCompanyName = fields[(int)JobRecord.CustomerCompanyName];

                    DateTime dueOutDate = DateTime.MinValue;
                    // Record dates are day/month/four-digit year with no time; a value that does
                    // not match leaves DueOutDate at its default, and the time of day is added
                    // later from position 57. The same local is reused for DueInDate at position
                    // 13.
                    if (DateTime.TryParseExact(fields[5], "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out dueOutDate))
                    {
                        DueOutDate = dueOutDate;
                    }
                    bool temp = false;
                    // Positions 6 to 9 go through Boolean.TryParse, so only True or False in any
                    // case is accepted and other text leaves the property false; the flags at 41
                    // to 46 follow a different rule, an exact uppercase Y.
                    if (Boolean.TryParse(fields[6], out temp))
                    {
                        Collection = temp;
                    }
                    if (Boolean.TryParse(fields[7], out temp))
                    {
                        Delivery = temp;
                    }
                    if (Boolean.TryParse(fields[8], out temp))
                    {
                        CourtesyCar = temp;
                    }
                    if (Boolean.TryParse(fields[9], out temp))
                    {
                        JobComplete = temp;
                    }

                    // Courtesy car registrations sit in the record as current, previous, future at
                    // positions 10, 11 and 12, which is why Future reads 12 and Previous reads 11.
                    CourtesyCarRegNoCurrent = fields[10];
                    CourtesyCarRegNoFuture = fields[12];
                    CourtesyCarRegNoPrevious = fields[11];

                    if (DateTime.TryParseExact(fields[13], "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out dueOutDate))
                    {
                        DueInDate = dueOutDate;
                    }
                    CustomerTitle = fields[14];
                    CustomerForename = fields[15];
                    CustomerSurname = fields[16];
                    CustomerPhoneHome = fields[17];
                    CustomerPhoneWork = fields[18];
                    CustomerPhoneMobile = fields[19];
                    CustomerFax = fields[20];
                    CustomerEmail = fields[21];
                    CustomerAddress1 = fields[22];
                    CustomerAddress2 = fields[23];
                    CustomerAddress3 = fields[24];
                    CustomerAddress4 = fields[25];
                    CustomerPostCode = fields[26];

                    double val = 0;
                    // Position 28 lies between VAT and excess; PaymentBetterment is not set from
                    // this record and stays 0.
                    PaymentVAT = Parse.ToDouble(fields[27]);
                    PaymentExcess = Parse.ToDouble(fields[29]);

                    KeyTag = fields[30];
                    VehicleVIN = fields[31];
                    Notes = fields[32];
                    SpecialNotes = fields[33];

                    // Single quotes are removed from the job number, the status, the time
                    // remaining and the registration date, radio and year fields, while the other
                    // text fields are stored exactly as received; the assignment goes through the
                    // Status setter, so the raw text is kept.
                    Status = fields[34].Replace("'", "");

                    CarLogoFileName = fields[47];


                    // new in line eventdata
                    Event1Data = fields[37].Replace("<br>", "|br|").Replace("</br>", "|</br>|"); ;
                    // Each event arrives as three adjacent positions in date, man, data order (35
                    // to 37 and 38 to 40); the data part has <br> rewritten to |br| and </br> to
                    // |</br>| before it is stored, e.g. 'A<br>B' becomes 'A|br|B'.
                    Event1Man = Parse.ToString(fields[36]);
                    Event1Date = SystemUtils.StringToDateTime(fields[35]);

                    Event2Data = fields[40].Replace("<br>", "|br|").Replace("</br>", "|</br>|"); ;
                    Event2Man = Parse.ToString(fields[39]);
                    Event2Date = SystemUtils.StringToDateTime(fields[38]);


                    // These six flags are true only for an exact uppercase Y; a lowercase y, an
                    // empty value or any other text gives false.
                    OnSite = (fields[41] == "Y");
                    Collected = (fields[42] == "Y");
                    Ready = (fields[43] == "Y");
                    Valeted = (fields[44] == "Y");
                    ClockOnEarly = (fields[45] == "Y");
                    IsInvoiced = (fields[46] == "Y");

                    // The status is then overwritten in a fixed precedence, each later step
                    // beating the earlier: a non-empty result from SpecialDates.CheckSpecialDates
                    // for the due-out date, then Ready, then Valeted, then Collected. A record
                    // flagged both Ready and Collected therefore ends with Status Collected
                    // whatever position 34 held. DueOutDate at this point still has no time of
                    // day, because the hours from position 57 are added further down.
                    string inspectionStatus = SpecialDates.CheckSpecialDates(DueOutDate);
                    if (inspectionStatus != String.Empty)
                    {
                        Status = inspectionStatus;
                    }

                    if (Ready)
                    {
                        Status = "Ready";
                    }
                    if (Valeted)
                    {
                        // With SeparateValetAndQC off, a valeted job gets the status Ready instead
                        // of Valeted.
                        if (ConfigMetaData.SeparateValetAndQC)
                        {
                            Status = "Valeted";
                        }
                        else
                        {
                            Status = "Ready";
                        }
                    }
                    if (Collected)
                    {
                        Status = "Collected";
                    }


                    // gets awaiting stage details
                    if (fields.Length > 48)
                    {
                        // AwaitingStageName is position 48 and OverdueIndicator position 49, so
                        // these two assignments run in the reverse of record order.
                        OverdueIndicator = fields[49];
                        AwaitingStageName = fields[48];

                        if (fields.Length > 50)
                        {
                            TimeRemaining = Parse.ToDouble(fields[50].Replace("'", ""));
                            LastInitials = fields[51];

                            // sort of workaround, temporary solution.
                            if (fields[34].ToLower().Contains("working in") && fields[52].ToLower().Contains("a"))
                            {
                                // CurrentlyActive is derived from the raw text at position 34, not
                                // the overwritten Status, together with position 52: a status
                                // containing 'working in' in any case plus a position 52 value
                                // containing the letter a gives true. SetFRV refuses to change
                                // flags while the server's copy reports this as true.
                                CurrentlyActive = true;
                            } // otherwise it defaults to false

                            // Exact uppercase Y, like the flags at 41 to 46.
                            BookableOtherCharge = (fields[53] == "Y");

                            // The collection value is position 55 and the delivery value 54,
                            // following JobRecord, where delivery comes first.
                            CourtesyCarCollectionValue = Parse.ToDouble(fields[55]);
                            CourtesyCarDeliveryValue = Parse.ToDouble(fields[54]);
                        }
                    }

                    // additional fields added at same time
                    if (fields.Length > 58)
                    {
                        // Positions 56 and 57 hold hours added to the due-in and due-out dates,
                        // which were parsed at midnight; e.g. 14.5 moves a due-out date to 14:30
                        // on the same day. The hours are read with double.TryParse in the current
                        // culture, and a date still at MinValue is left alone so an unparsed date
                        // does not turn into a time on the first day of year one.
                        if (DueInDate > DateTime.MinValue && double.TryParse(fields[56], out val))
                        {
                            DueInDate = DueInDate.AddHours(val);
                        }
                        if (DueOutDate > DateTime.MinValue && double.TryParse(fields[57], out val))
                        {
                            DueOutDate = DueOutDate.AddHours(val);
                        }

                        // CourtesyCarString is position 59 and VIPWarning 58; a non-empty
                        // VIPWarning is what ShouldShowVIPWarning tests.
                        CourtesyCarString = fields[59];
                        VIPWarning = fields[58];

                        PaymentMethod = fields[60];
                        PaymentMethodDescription = fields[61];
                    }

                    if (fields.Length > 63)
                    {
                        // Positions 62, 63 and 64 hold the previous, current and future courtesy
                        // car descriptions, a different order from the registrations at 10 to 12.
                        CourtesyCarDescription = fields[63];
                        CourtesyCarDescriptionPrevious = fields[62];
                        CourtesyCarDescriptionFuture = fields[64];
                    }

                    if (fields.Length > 67)
                    {
                        DateTime workshopCompletionDate = DateTime.MinValue;
                        // 66 has the time as well as the date

                        if (DateTime.TryParseExact(fields[66], "dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out workshopCompletionDate))
                        {
                            // A value that does not match the date-and-time pattern leaves
                            // WorkshopCompletionDate at its previous value, MinValue for a fresh
                            // job.
                            WorkshopCompletionDate = workshopCompletionDate;
                        }
                        //and there are some dates that are '30/12/1899 00:00:00'
                        if (WorkshopCompletionDate == new DateTime(1899, 12, 30))
                        {
                            // A completion date exactly equal to the 1899 date tested here, at
                            // midnight, is replaced by DueOutDate, which already includes the
                            // hours from position 57; the same day with a non-zero time is kept as
                            // it is.
                            WorkshopCompletionDate = DueOutDate;
                        }

                        DateTime taxExpiryDate = DateTime.MinValue;

                        // 67 has no time
                        if (DateTime.TryParseExact(fields[67], "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out taxExpiryDate))
                        {
                            TaxExpiryDate = taxExpiryDate;
                        }
                        // and there are some dates that are 31/12/1899 00:00:00
                        if (TaxExpiryDate < new DateTime(1900, 1, 1))
                        {
                            // Any tax expiry before the start of 1900 collapses to MinValue, which
                            // ShouldShowTaxExpiryDate treats as absent; a failed parse also lands
                            // here, since MinValue itself is before 1900.
                            TaxExpiryDate = DateTime.MinValue;
                        }

                        if (fields[68] == "Y")
                        {
                            // Overdue is only ever set true here, from an exact Y; anything else
                            // leaves the default false.
                            Overdue = true;
                        }
                        // else false (default)
                    }

                    if (fields.Length > 70)
                    {
                        // Positions 69 to 72 hold advisor, estimator, paint type and colour code
                        // in that order.
                        Advisor = fields[69];
                        EstimatorName = fields[70];
                        PaintType = fields[71];
                        ColourCode = fields[72];
                    }


                    DateTime motDate = new DateTime();
                    if (fields.Length > 73 && DateTime.TryParseExact(fields[73], "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out motDate) && (motDate != new DateTime(1899, 12, 30)))
                    {
                        // The MOT date is stored only when position 73 exists, matches the
                        // day/month/year pattern and is not the 1899 date at midnight; otherwise
                        // MOTDueDate keeps its value, MinValue for a fresh job, and
                        // ShouldShowMOTDueDate stays false.
                        MOTDueDate = motDate;
                    }

                    if (fields.Length > 74)
                    {
                        Colour = fields[74];
                        BodyStyle = fields[75];
                        Moulding = fields[76];
                        Transmission = fields[77];
                        TrimCode = fields[78];
                        EstimateMileage = Parse.ToDouble(fields[79]);
                        Engine = fields[80];
                        // The sixteen YN positions 81 to 96 replace the Flags array with a new one
                        // in the same order, so Flags[0] is YN01 and Flags[15] is YN16; each entry
                        // is the field text exactly as received.
                        Flags = new[] { fields[81], fields[82], fields[83], fields[84], fields[85], fields[86], fields[87], fields[88], fields[89], fields[90], fields[91], fields[92], fields[93], fields[94], fields[95], fields[96] };

                        if (fields.Length > 97)
                        {
                            Driveable = Parse.ToBool(fields[97]);
                            FuelType = fields[98];

                            DateTime firstRegisteredDate = new DateTime();
                            // The registration date is read with the same pattern and culture as
                            // the other record dates, after quotes are stripped.
                            if (DateTime.TryParseExact(fields[99].Replace("'", ""), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out firstRegisteredDate))
                            {
                                FirstRegisteredDate = firstRegisteredDate;
                            }

                            Radio = fields[100].Replace("'", "");
                            // Year goes through Parse.ToInteger here, unlike the Convert.ToInt32
                            // used for the Year element.
                            Year = Parse.ToInteger(fields[101].Replace("'", ""));


                            DateTime estBookingDate = new DateTime();
                            // The estimate booking and estimated dates at 102 and 103 keep their
                            // previous values when they fail to parse.
                            if (DateTime.TryParseExact(fields[102], "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out estBookingDate))
                            {
                                EstBookingDate = estBookingDate;
                            }

                            DateTime estimatedDate = new DateTime();
                            if (DateTime.TryParseExact(fields[103], "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out estimatedDate))
                            {
                                EstimatedDate = estimatedDate;
                            }
                        }
                    }

                    if (fields.Length > 104)
                    {
                        EstimateNo = fields[104];
                    }


                    if (fields.Length > 105)
                    {
                        // Position 105 maps to VATYN with the same rule as the element branch and
                        // the VATYNString setter: Y true, N false, anything else null.
                        switch (fields[105].ToUpper())
                        {
                            case "Y":
                                VATYN = true;
                                break;
                            case "N":
                                VATYN = false;
                                break;
                            default:
                                VATYN = null; // Unknown
                                break;
                        }
                    }

                    if (fields.Length > 106)
                    {
                        ClaimNo = fields[106];
                        PolicyNo = fields[107];
                    }

                    if (fields.Length > 117)
                    {
                        // Positions 108 to 116 belong to the tyre entries listed in JobRecord; the
                        // workshop and location ids follow at 117 and 118.
                        WorkshopId = Parse.ToInteger(fields[117]);
                        LocationId = Parse.ToInteger(fields[118]);
                    }

                    if (fields.Length > 120)
                    {
                        PartsLocation = fields[119];
                        // Position 120 becomes a bool through Parse.ToBool and is then passed to
                        // Parse.FromBool with the texts Confirmed and empty, so Times holds text,
                        // not a flag.
                        Times = Parse.FromBool(Parse.ToBool(fields[120]), "Confirmed", "");
                    }

                    if (fields.Length > 122)
                    {
                        // Positions 121 to 130 carry the marketing consent, contact preferences
                        // and six contact consents in JobRecord order.
                        AllowMarketing = Parse.ToBool(fields[121]);
                        PreferredContactMethod = fields[122];
                        PreferredContactFrequency = fields[123];
                        ContactAdditionalInfo = fields[124];

                        AllowContactToAddress = Parse.ToBool(fields[125]);
                        AllowContactToHomePhone = Parse.ToBool(fields[126]);
                        AllowContactToWorkPhone = Parse.ToBool(fields[127]);
                        AllowContactToFax = Parse.ToBool(fields[128]);
                        AllowContactToMobile = Parse.ToBool(fields[129]);
                        AllowContactToEmail = Parse.ToBool(fields[130]);
                    }
                    else
                    {
                        // Records too short to carry the consent fields set every consent to true
                        // and the preferences to empty, unlike an empty job or element input
                        // without these elements, where the bool properties stay false.
                        AllowMarketing = true;
                        PreferredContactMethod = "";
                        PreferredContactFrequency = "";
                        ContactAdditionalInfo = "";

                        AllowContactToAddress = true;
                        AllowContactToHomePhone = true;
                        AllowContactToWorkPhone = true;
                        AllowContactToFax = true;
                        AllowContactToMobile = true;
                        AllowContactToEmail = true;
                    }

                    // In demo mode the parsed dates are replaced with ones relative to
                    // DateTime.Now. Which event texts are present decides which block runs; when
                    // both are present, both run, the second one's DueOutDate and TaxExpiryDate
                    // win, and either block leaves Event1Date one day after Event2Date.
                    if (ConfigMetaData.DemoMode) // end to end testing
                    {
                        if (!string.IsNullOrEmpty(Event1Data) || !string.IsNullOrEmpty(Event2Data)) // for demo: if we have some events
                        {
                            if (!string.IsNullOrEmpty(Event1Data)) // if ONLY event1 then this is like collections so event 1 is later
                            {
                                Event1Date = DateTime.Now.AddDays(1);
                                Event2Date = DateTime.Now;
                                DueInDate = DateTime.Now;
                                TaxExpiryDate = DateTime.Now.AddMonths(5);
                            }

                            if (!string.IsNullOrEmpty(Event2Data)) // if ONLY event2 then this is like deliveries so event 2 is later
                            {
                                // this is like deliveries
                                // end to end testing is event2 is later than event 1
                                Event1Date = DateTime.Now.AddDays(1);
                                Event2Date = DateTime.Now;
                                DueOutDate = DateTime.Now.AddDays(1);
                                TaxExpiryDate = DateTime.Now.AddMonths(2);
                            }
                        }
                        else
                        {
                            // With no event text, IsFinished, which reads the Status derived
                            // above, pushes DueOutDate one day into the future, otherwise one day
                            // into the past.
                            if (IsFinished) // no event 1 or 2, make some up for the calendar to show off badge colours (finished (green) and on site (orange)
                            {
                                DueOutDate = DateTime.Now.AddDays(1);
                            }
                            else
                            {
                                DueOutDate = DateTime.Now.AddDays(-1);
                            }
                        }
                    }
                }
                fields = null;
            }
        }

        /// <summary>
        /// Creates a KeyServerJob object from one that is passed as a parameter
        /// </summary>
        /// <param name="job">KeyServerJob object from which the properties should be copied</param>
        public KeyServerJob(KeyServerJob job)
        {
            // Copies every property that CopyKeyServerJob handles, events included; a null source
            // gives a job with all defaults.
            CopyKeyServerJob(job);
        }

        /// <summary>
        /// Dispose method for the IDisposable interface
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) clears Events, after which ToXML and GetEvent, which both read Events,
            // can no longer be called on this job.
            Dispose(true);
        }

        /// <summary>
        /// Private dispose method to allow nested garbage collector calls and keep our own code well formed.
        /// </summary>
        /// <param name="disposing">Is the dispose method being called explicitly or implicitly by garbage collection?</param>
        protected void Dispose(bool disposing)
        {
            // Events is cleared only by an explicit dispose that has not run before; the flag is
            // set either way, so Dispose(false) marks the job disposed without touching Events.
            if (disposing)
            {
                if (!disposed)
                {
                    Events = null;
                }
            }
            disposed = true;
        }

        /// <summary>
        /// Copies the value of all the properties of the object that are passed as the parameter to the 'job' object. Used for cloning if required.
        /// </summary>
        /// <param name="job">KeyServerJob object that should be copied to the job object used by the class that calls this method.</param>
        public void CopyKeyServerJob(KeyServerJob job, bool CopyEvents = true)
        {
            // A null source leaves this job unchanged. Events are copied only when CopyEvents is
            // set; IsEstimate is never copied.
            if (job != null)
            {
                if (CopyEvents)
                {
                    // Events, and Flags further down, are assigned rather than cloned; for Flags
                    // that means both jobs share one string array, so changing an entry through
                    // one job changes it in the other.
                    Events = job.Events;
                }
                CarLogoFileName = job.CarLogoFileName;

                ClockOnEarly = job.ClockOnEarly;
                Collected = job.Collected;
                Collection = job.Collection;

                CourtesyCar = job.CourtesyCar;
                CourtesyCarIdent = job.CourtesyCarIdent;
                CourtesyCarRegNoCurrent = job.CourtesyCarRegNoCurrent;
                CourtesyCarRegNoFuture = job.CourtesyCarRegNoFuture;
                CourtesyCarRegNoPrevious = job.CourtesyCarRegNoPrevious;

                CustomerAddress1 = job.CustomerAddress1;
                CustomerAddress2 = job.CustomerAddress2;
                CustomerAddress3 = job.CustomerAddress3;
                CustomerAddress4 = job.CustomerAddress4;
                CustomerCompanyName = job.CustomerCompanyName;
                CustomerEmail = job.CustomerEmail;
                CustomerFax = job.CustomerFax;
                CustomerForename = job.CustomerForename;
                CustomerPhoneHome = job.CustomerPhoneHome;
                CustomerPhoneMobile = job.CustomerPhoneMobile;
                CustomerPhoneWork = job.CustomerPhoneWork;
                CustomerPostCode = job.CustomerPostCode;
                CustomerSurname = job.CustomerSurname;
                CustomerTitle = job.CustomerTitle;
                Delivery = job.Delivery;
                DueInDate = job.DueInDate;
                DueOutDate = job.DueOutDate;

                JobComplete = job.JobComplete;
                JobNo = job.JobNo;
                JobType = job.JobType;
                KeyTag = job.KeyTag;
                Notes = job.Notes;
                OnSite = job.OnSite;
                PaymentBetterment = job.PaymentBetterment;
                PaymentExcess = job.PaymentExcess;
                PaymentVAT = job.PaymentVAT;
                Ready = job.Ready;
                SpecialNotes = job.SpecialNotes;
                // Status is read through its getter, so the copy holds the shortened form, e.g. a
                // source storing 'Not started yet' passes on 'Not started'.
                Status = job.Status;
                Valeted = job.Valeted;
                VehicleMake = job.VehicleMake;
                VehicleModel = job.VehicleModel;
                VehicleRegNo = job.VehicleRegNo;
                VehicleVIN = job.VehicleVIN;


                Event1Data = job.Event1Data;
                Event1Man = job.Event1Man;
                Event1Date = job.Event1Date;

                Event2Data = job.Event2Data;
                Event2Man = job.Event2Man;
                Event2Date = job.Event2Date;
                IsInvoiced = job.IsInvoiced;


                OverdueIndicator = job.OverdueIndicator;
                AwaitingStageName = job.AwaitingStageName;
                TimeRemaining = job.TimeRemaining;
                LastInitials = job.LastInitials;
                CurrentlyActive = job.CurrentlyActive;
                BookableOtherCharge = job.BookableOtherCharge;
                CourtesyCarCollectionValue = job.CourtesyCarCollectionValue;
                CourtesyCarDeliveryValue = job.CourtesyCarDeliveryValue;

                CourtesyCarString = job.CourtesyCarString;
                VIPWarning = job.VIPWarning;

                PaymentMethod = job.PaymentMethod;
                PaymentMethodDescription = job.PaymentMethodDescription;

                CourtesyCarDescription = job.CourtesyCarDescription;
                CourtesyCarDescriptionPrevious = job.CourtesyCarDescriptionPrevious;
                CourtesyCarDescriptionFuture = job.CourtesyCarDescriptionFuture;

                VehicleMileage = job.VehicleMileage;

                WorkshopCompletionDate = job.WorkshopCompletionDate;
                TaxExpiryDate = job.TaxExpiryDate;

                Overdue = job.Overdue;

                Advisor = job.Advisor;
                EstimatorName = job.EstimatorName;
                PaintType = job.PaintType;
                ColourCode = job.ColourCode;

                MOTDueDate = job.MOTDueDate;

                // from iOS 
                Colour = job.Colour;
                BodyStyle = job.BodyStyle;
                Moulding = job.Moulding;
                Transmission = job.Transmission;
                TrimCode = job.TrimCode;
                EstimateMileage = job.EstimateMileage;
                Engine = job.Engine;
                Flags = job.Flags;
                Driveable = job.Driveable;
                FuelType = job.FuelType;
                FirstRegisteredDate = job.FirstRegisteredDate;
                Radio = job.Radio;
                Year = job.Year;

                EstBookingDate = job.EstBookingDate;
                EstimatedDate = job.EstimatedDate;
                EstimateNo = job.EstimateNo;
                VATYN = job.VATYN;
                ClaimNo = job.ClaimNo;
                PolicyNo = job.PolicyNo;

                WorkshopId = job.WorkshopId;
                LocationId = job.LocationId;
                PartsLocation = job.PartsLocation;
                Times = job.Times;
                AllowMarketing = job.AllowMarketing;
                PreferredContactMethod = job.PreferredContactMethod;
                PreferredContactFrequency = job.PreferredContactFrequency;
                ContactAdditionalInfo = job.ContactAdditionalInfo;

                AllowContactToAddress = job.AllowContactToAddress;
                AllowContactToHomePhone = job.AllowContactToHomePhone;
                AllowContactToWorkPhone = job.AllowContactToWorkPhone;
                AllowContactToFax = job.AllowContactToFax;
                AllowContactToMobile = job.AllowContactToMobile;
                AllowContactToEmail = job.AllowContactToEmail;


            }
        }

        /// <summary>
        /// Method to get the current instance of the KeyServerJob as XML
        /// </summary>
        /// <param name="Offset">Indentation prefixed to every line of the XML.</param>
        /// <param name="StripKnownContent">Indicates if the content that is known to be not used by the receiver (e.g. events for startsheet) should be removed.</param>
        /// <param name="HeaderDetailsOnly">Indicates whether only the header details should be output.</param>
        /// <param name="PerformConversion">Indicates whether values should be converted for XML output.</param>
        /// <returns></returns>
        public string ToXML(string Offset = "", bool StripKnownContent = false, bool HeaderDetailsOnly = false, bool PerformConversion = false)
        {
            // Builds the text by plain concatenation, one element per line prefixed by Offset and
            // a tab, with the whole job wrapped in a KeyServerJob element, the shape the string
            // constructor unwraps and parses back. Text values go through Parse.ToXML with
            // PerformConversion; booleans, numbers and dates are written straight from ToString or
            // a date format, so their form depends on the type and, for several, on the current
            // culture.
            string job = string.Empty;


            job = Offset + "<KeyServerJob>\n";
            job = job + Offset + "\t<JobNo>" + Parse.ToXML(JobNo, PerformConversion) + "</JobNo>\n";
            job = job + Offset + "\t<EstimateNo>" + Parse.ToXML(EstimateNo, PerformConversion) + "</EstimateNo>\n";
            job = job + Offset + "\t<IsEstimate>" + Parse.ToXML(IsEstimate.ToString(), PerformConversion) + "</IsEstimate>\n";
            job = job + Offset + "\t<Status>" + Parse.ToXML(Status, PerformConversion) + "</Status>\n";
            job = job + Offset + "\t<JobType>" + Parse.ToXML(JobType, PerformConversion) + "</JobType>\n";

            job = job + Offset + "\t<CustomerTitle>" + Parse.ToXML(CustomerTitle, PerformConversion) + "</CustomerTitle>\n";
            job = job + Offset + "\t<CustomerForename>" + Parse.ToXML(CustomerForename, PerformConversion) + "</CustomerForename>\n";
            job = job + Offset + "\t<CustomerSurname>" + Parse.ToXML(CustomerSurname, PerformConversion) + "</CustomerSurname>\n";
            job = job + Offset + "\t<CustomerPhoneHome>" + Parse.ToXML(CustomerPhoneHome, PerformConversion) + "</CustomerPhoneHome>\n";
            job = job + Offset + "\t<CustomerPhoneWork>" + Parse.ToXML(CustomerPhoneWork, PerformConversion) + "</CustomerPhoneWork>\n";
            job = job + Offset + "\t<CustomerPhoneMobile>" + Parse.ToXML(CustomerPhoneMobile, PerformConversion) + "</CustomerPhoneMobile>\n";
            job = job + Offset + "\t<CustomerFax>" + Parse.ToXML(CustomerFax, PerformConversion) + "</CustomerFax>\n";
            job = job + Offset + "\t<CustomerEmail>" + Parse.ToXML(CustomerEmail, PerformConversion) + "</CustomerEmail>\n";
            job = job + Offset + "\t<CustomerAddress1>" + Parse.ToXML(CustomerAddress1, PerformConversion) + "</CustomerAddress1>\n";
            job = job + Offset + "\t<CustomerAddress2>" + Parse.ToXML(CustomerAddress2, PerformConversion) + "</CustomerAddress2>\n";
            job = job + Offset + "\t<CustomerAddress3>" + Parse.ToXML(CustomerAddress3, PerformConversion) + "</CustomerAddress3>\n";
            job = job + Offset + "\t<CustomerAddress4>" + Parse.ToXML(CustomerAddress4, PerformConversion) + "</CustomerAddress4>\n";
            job = job + Offset + "\t<CustomerPostCode>" + Parse.ToXML(CustomerPostCode, PerformConversion) + "</CustomerPostCode>\n";
            job = job + Offset + "\t<CustomerCompanyName>" + Parse.ToXML(CustomerCompanyName, PerformConversion) + "</CustomerCompanyName>\n";

            // These two dates are written with SystemUtils.DateTimeToString, the form the
            // constructor reads with SystemUtils.StringToDateTime.
            job = job + Offset + "\t<DueInDate>" + SystemUtils.DateTimeToString(DueInDate) + "</DueInDate>\n";
            job = job + Offset + "\t<DueOutDate>" + SystemUtils.DateTimeToString(DueOutDate) + "</DueOutDate>\n";

            job = job + Offset + "\t<KeyTag>" + Parse.ToXML(KeyTag, PerformConversion) + "</KeyTag>\n";
            job = job + Offset + "\t<VehicleMake>" + Parse.ToXML(VehicleMake, PerformConversion) + "</VehicleMake>\n";
            job = job + Offset + "\t<VehicleModel>" + Parse.ToXML(VehicleModel, PerformConversion) + "</VehicleModel>\n";
            job = job + Offset + "\t<VehicleRegNo>" + Parse.ToXML(VehicleRegNo, PerformConversion) + "</VehicleRegNo>\n";
            job = job + Offset + "\t<VehicleVIN>" + Parse.ToXML(VehicleVIN, PerformConversion) + "</VehicleVIN>\n";
            job = job + Offset + "\t<Notes>" + Parse.ToXML(Notes, PerformConversion) + "</Notes>\n"; 
            // The estimate dates use a custom day/month/year format under the current culture, so
            // the slash becomes that culture's date separator; a MinValue date is still written
            // out, e.g. 01/01/0001 where the separator is a slash.
            job = job + Offset + "\t<EstBookingDate>" + EstBookingDate.ToString("dd/MM/yyyy") + "</EstBookingDate>\n";
            job = job + Offset + "\t<EstimatedDate>" + EstimatedDate.ToString("dd/MM/yyyy") + "</EstimatedDate>\n";
            job = job + Offset + "\t<OnSite>" + Parse.ToXML(OnSite.ToString(), PerformConversion) + "</OnSite>\n";

            job = job + Offset + "\t<Colour>" + Parse.ToXML(Colour, PerformConversion) + "</Colour>\n";
            job = job + Offset + "\t<BodyStyle>" + Parse.ToXML(BodyStyle, PerformConversion) + "</BodyStyle>\n";
            job = job + Offset + "\t<Moulding>" + Parse.ToXML(Moulding, PerformConversion) + "</Moulding>\n";
            job = job + Offset + "\t<Transmission>" + Parse.ToXML(Transmission, PerformConversion) + "</Transmission>\n";
            job = job + Offset + "\t<TrimCode>" + Parse.ToXML(TrimCode, PerformConversion) + "</TrimCode>\n";
            // EstimateMileage is written with double.ToString in the current culture and read back
            // through Parse.ToFloat.
            job = job + Offset + "\t<EstimateMileage>" + Parse.ToXML(EstimateMileage.ToString(), PerformConversion) + "</EstimateMileage>\n";
            job = job + Offset + "\t<Engine>" + Parse.ToXML(Engine, PerformConversion) + "</Engine>\n";

            // The flag entries are written back to back inside one element with no separator, so a
            // default job produces sixteen N characters; the constructor splits them again one
            // character per entry.
            job = job + Offset + "\t<Flags>";
            // All 16 flags, one character each.
            for (int x = 0; x < Flags.Length; x++)
            {
                job = job + Flags[x];
            }
            job = job + "</Flags>\n";

            job = job + Offset + "\t<Driveable>" + Driveable.ToString() + "</Driveable>\n";
            job = job + Offset + "\t<FuelType>" + FuelType + "</FuelType>\n";
            // FirstRegisteredDate is the only date here written with the invariant culture,
            // matching the fixed pattern the constructor parses it with.
            job = job + Offset + "\t<FirstRegisteredDate>" + FirstRegisteredDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "</FirstRegisteredDate>\n";
            job = job + Offset + "\t<Radio>" + Parse.ToXML(Radio, PerformConversion) + "</Radio>\n";

            job = job + Offset + "\t<JobComplete>" + JobComplete.ToString() + "</JobComplete>\n";
            job = job + Offset + "\t<Year>" + Year.ToString() + "</Year>\n"; 
            job = job + Offset + "\t<PaymentExcess>" + PaymentExcess.ToString() + "</PaymentExcess>\n";

            // the following fields aren't currently used from iOS so just return XML
            if (!HeaderDetailsOnly)
            {
                // HeaderDetailsOnly drops the payment amounts, collection and delivery, courtesy
                // car, the Collected/Ready/Valeted and clock-on flags, logo, special notes,
                // mileage and tax expiry; parsing such output back leaves those properties at
                // their defaults.
                job = job + Offset + "\t<PaymentVAT>" + PaymentVAT.ToString() + "</PaymentVAT>\n";
                job = job + Offset + "\t<PaymentBetterment>" + PaymentBetterment.ToString() + "</PaymentBetterment>\n";

                job = job + Offset + "\t<Collection>" + Collection.ToString() + "</Collection>\n";
                job = job + Offset + "\t<Delivery>" + Delivery.ToString() + "</Delivery>\n";

                job = job + Offset + "\t<CourtesyCar>" + CourtesyCar.ToString() + "</CourtesyCar>\n";
                job = job + Offset + "\t<CourtesyCarIdent>" + Parse.ToXML(CourtesyCarIdent, PerformConversion) + "</CourtesyCarIdent>\n";
                job = job + Offset + "\t<CourtesyCarRegNoCurrent>" + Parse.ToXML(CourtesyCarRegNoCurrent, PerformConversion) + "</CourtesyCarRegNoCurrent>\n";
                job = job + Offset + "\t<CourtesyCarRegNoFuture>" + Parse.ToXML(CourtesyCarRegNoFuture, PerformConversion) + "</CourtesyCarRegNoFuture>\n";
                job = job + Offset + "\t<CourtesyCarRegNoPrevious>" + Parse.ToXML(CourtesyCarRegNoPrevious, PerformConversion) + "</CourtesyCarRegNoPrevious>\n";

                job = job + Offset + "\t<Collected>" + Collected.ToString() + "</Collected>\n";
                job = job + Offset + "\t<Ready>" + Ready.ToString() + "</Ready>\n";
                job = job + Offset + "\t<Valeted>" + Valeted.ToString() + "</Valeted>\n";

                job = job + Offset + "\t<ClockOnEarly>" + ClockOnEarly.ToString() + "</ClockOnEarly>\n";
                job = job + Offset + "\t<CarLogoFileName>" + Parse.ToXML(CarLogoFileName, PerformConversion) + "</CarLogoFileName>\n";
                job = job + Offset + "\t<SpecialNotes>" + Parse.ToXML(SpecialNotes, PerformConversion) + "</SpecialNotes>\n";
                job = job + Offset + "\t<VehicleMileage>" + VehicleMileage.ToString() + "</VehicleMileage>\n";
                // TaxExpiryDate is written with DateTime.ToString() and read with
                // Convert.ToDateTime, both in the current culture, so writer and reader must share
                // a culture for the value to survive.
                job = job + Offset + "\t<TaxExpiryDate>" + TaxExpiryDate.ToString() + "</TaxExpiryDate>\n";
            }

            if (!StripKnownContent)
            {
                // StripKnownContent drops the two inline events and the workshop, location, times
                // and contact elements, while the JobEvents list below is still written and its
                // own ToXML receives the same flag.
                job = job + Offset + "\t<Event1Data>" + Parse.ToXML(Event1Data, PerformConversion) + "</Event1Data>\n";
                job = job + Offset + "\t<Event1Date>" + SystemUtils.DateTimeToString(Event1Date) + "</Event1Date>\n";
                job = job + Offset + "\t<Event1Man>" + Parse.ToXML(Event1Man, PerformConversion) + "</Event1Man>\n";

                job = job + Offset + "\t<Event2Data>" + Parse.ToXML(Event2Data, PerformConversion) + "</Event2Data>\n";
                job = job + Offset + "\t<Event2Date>" + SystemUtils.DateTimeToString(Event2Date) + "</Event2Date>\n";
                job = job + Offset + "\t<Event2Man>" + Parse.ToXML(Event2Man, PerformConversion) + "</Event2Man>\n";

                job = job + Offset + "\t<WorkshopId>" + WorkshopId.ToString() + "</WorkshopId>\n";
                job = job + Offset + "\t<LocationId>" + LocationId.ToString() + "</LocationId>\n";
                // PartsLocation, Times, PreferredContactMethod and ContactAdditionalInfo are
                // written through ToString() without Parse.ToXML, so PerformConversion does not
                // apply to them.
                job = job + Offset + "\t<PartsLocation>" + PartsLocation.ToString() + "</PartsLocation>\n";
                job = job + Offset + "\t<Times>" + Times.ToString() + "</Times>\n";
                job = job + Offset + "\t<AllowMarketing>" + AllowMarketing.ToString() + "</AllowMarketing>\n";
                job = job + Offset + "\t<PreferredContactMethod>" + PreferredContactMethod.ToString() + "</PreferredContactMethod>\n";

                job = job + Offset + "\t<ContactAdditionalInfo>" + ContactAdditionalInfo.ToString() + "</ContactAdditionalInfo>\n";

                job = job + Offset + "\t<AllowContactToAddress>" + AllowContactToAddress.ToString() + "</AllowContactToAddress>\n";
                job = job + Offset + "\t<AllowContactToHomePhone>" + AllowContactToHomePhone.ToString() + "</AllowContactToHomePhone>\n";
                job = job + Offset + "\t<AllowContactToWorkPhone>" + AllowContactToWorkPhone.ToString() + "</AllowContactToWorkPhone>\n";
                job = job + Offset + "\t<AllowContactToFax>" + AllowContactToFax.ToString() + "</AllowContactToFax>\n";
                job = job + Offset + "\t<AllowContactToMobile>" + AllowContactToMobile.ToString() + "</AllowContactToMobile>\n";
                job = job + Offset + "\t<AllowContactToEmail>" + AllowContactToEmail.ToString() + "</AllowContactToEmail>\n";
            }

            // Everything from here to the closing tag is written regardless of the three options.
            job = job + Offset + "\t<OverdueIndicator>" + Parse.ToXML(OverdueIndicator, PerformConversion) + "</OverdueIndicator>\n";
            job = job + Offset + "\t<AwaitingStageName>" + Parse.ToXML(AwaitingStageName, PerformConversion) + "</AwaitingStageName>\n";
            job = job + Offset + "\t<TimeRemaining>" + TimeRemaining.ToString() + "</TimeRemaining>\n";
            job = job + Offset + "\t<LastInitials>" + Parse.ToXML(LastInitials, PerformConversion) + "</LastInitials>\n";

            job = job + Offset + "\t<BookableOtherCharge>" + BookableOtherCharge.ToString() + "</BookableOtherCharge>\n";
            job = job + Offset + "\t<CourtesyCarCollectionValue>" + CourtesyCarCollectionValue.ToString() + "</CourtesyCarCollectionValue>\n";
            job = job + Offset + "\t<CourtesyCarDeliveryValue>" + CourtesyCarDeliveryValue.ToString() + "</CourtesyCarDeliveryValue>\n";

            job = job + Offset + "\t<CourtesyCarString>" + Parse.ToXML(CourtesyCarString, PerformConversion) + "</CourtesyCarString>\n";
            job = job + Offset + "\t<VIPWarning>" + Parse.ToXML(VIPWarning, PerformConversion) + "</VIPWarning>\n";

            job = job + Offset + "\t<PaymentMethod>" + Parse.ToXML(PaymentMethod, PerformConversion) + "</PaymentMethod>\n";
            job = job + Offset + "\t<PaymentMethodDescription>" + Parse.ToXML(PaymentMethodDescription, PerformConversion) + "</PaymentMethodDescription>\n";

            job = job + Offset + "\t<CourtesyCarDescription>" + Parse.ToXML(CourtesyCarDescription, PerformConversion) + "</CourtesyCarDescription>\n";
            job = job + Offset + "\t<CourtesyCarDescriptionPrevious>" + Parse.ToXML(CourtesyCarDescriptionPrevious, PerformConversion) + "</CourtesyCarDescriptionPrevious>\n";
            job = job + Offset + "\t<CourtesyCarDescriptionFuture>" + Parse.ToXML(CourtesyCarDescriptionFuture, PerformConversion) + "</CourtesyCarDescriptionFuture>\n";

            job = job + Offset + "\t<WorkshopCompletionDate>" + WorkshopCompletionDate.ToString() + "</WorkshopCompletionDate>\n";

            job = job + Offset + "\t<Overdue>" + Overdue.ToString() + "</Overdue>\n";

            job = job + Offset + "\t<Advisor>" + Parse.ToXML(Advisor, PerformConversion) + "</Advisor>\n";
            job = job + Offset + "\t<EstimatorName>" + Parse.ToXML(EstimatorName, PerformConversion) + "</EstimatorName>\n"; 
            job = job + Offset + "\t<PaintType>" + Parse.ToXML(PaintType, PerformConversion) + "</PaintType>\n";
            job = job + Offset + "\t<ColourCode>" + Parse.ToXML(ColourCode, PerformConversion) + "</ColourCode>\n";

            // MOTDueDate uses DateTime.ToString() in the current culture, which the constructor
            // reads with DateTime.TryParse in the same culture; a failed read there leaves the
            // property at MinValue.
            job = job + Offset + "\t<MOTDueDate>" + MOTDueDate.ToString() + "</MOTDueDate>\n";
            // VATYN goes out as Y, N or U through VATYNString and comes back through the same
            // three-way rule in the constructor.
            job = job + Offset + "\t<VATYN>" + VATYNString + "</VATYN>\n";

            job = job + Offset + "\t<ClaimNo>" + Parse.ToXML(ClaimNo, PerformConversion) + "</ClaimNo>\n";
            job = job + Offset + "\t<PolicyNo>" + Parse.ToXML(PolicyNo, PerformConversion) + "</PolicyNo>\n";
            
            job = job + Offset + "\t<IsInvoiced>" + IsInvoiced.ToString() + "</IsInvoiced>\n";

            job = job + Offset + "\t<JobEvents>\n";
            // The event list is nested two tabs deeper than the job's own elements and receives
            // all four options, so it can strip or shorten its content in step with the job.
            job += Events.ToXML(Offset + "\t\t", StripKnownContent, HeaderDetailsOnly, PerformConversion);
            job = job + Offset + "\t</JobEvents>\n";

            job = job + Offset + "</KeyServerJob>\n";

            return job;
        }

        /// <summary>
        /// A method to find any additional bookings made against the job (if there are any) 
        /// </summary>
        /// <returns>A list of strings containing the book hours descriptions. Returns empty list if none are found.</returns>
        public IList<string> GetBookings()
        {
            // The lookup uses JobNo alone, so the result reflects what the server holds for that
            // number, not unsaved changes on this object.
            return KeyServerInterface.GetBookings(JobNo);
        }

        private string StringFromDate(DateTime inputDate)
        {
            // Both MinValue and the 1899 date at exactly midnight show as (Not Set); any other
            // date shows as day/month/year with a 24-hour time, so half past two in the afternoon
            // appears as 14:30 after the date.
            if (inputDate == DateTime.MinValue ||  inputDate == new DateTime(1899,12,30))
                return "(Not Set)";
            else
                return inputDate.ToString("dd/MM/yyyy HH:mm");
        }

        #region Properties

        /// <summary>
        /// Returns the expected in date and time for the vehicle (jobs).
        /// </summary>
        public DateTime DueInDate { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Text properties start as empty strings rather than null, which CustomerName relies on
        /// when it compares against string.Empty.
        /// </summary>
        public string CustomerTitle { get; set; } = string.Empty;
        public string CustomerForename { get; set; } = string.Empty;
        public string CustomerSurname { get; set; } = string.Empty;
        public string CustomerPhoneHome { get; set; } = string.Empty;
        public string CustomerPhoneWork { get; set; } = string.Empty;
        public string CustomerPhoneMobile { get; set; } = string.Empty;
        public string CustomerFax { get; set; } = string.Empty;
        public string CustomerEmail { get; set; } = string.Empty;
        public string CustomerAddress1 { get; set; } = string.Empty;
        public string CustomerAddress2 { get; set; } = string.Empty;
        public string CustomerAddress3 { get; set; } = string.Empty;
        public string CustomerAddress4 { get; set; } = string.Empty;
        public string CustomerPostCode { get; set; } = string.Empty;
        public string CustomerCompanyName { get; set; } = string.Empty;

        public string EstimateNo { get; set; } = string.Empty;
        /// <summary>
        /// VATYN starts as false rather than null, so a new job reports N, not U, through
        /// VATYNString until something sets it.
        /// </summary>
        public bool? VATYN { get; set; } = false;
        public string ClaimNo { get; set; } = string.Empty;
        public string PolicyNo { get; set; } = string.Empty;

        public string JobNo { get; set; } = string.Empty;
        public string JobType { get; set; } = string.Empty;
        public string KeyTag { get; set; } = string.Empty;
        public string VehicleMake { get; set; } = string.Empty;
        public string VehicleModel { get; set; } = string.Empty;
        public string VehicleRegNo { get; set; } = string.Empty;
        public string VehicleVIN { get; set; } = string.Empty;
        public string CourtesyCarIdent { get; set; } = string.Empty;
        public string Notes { get; set; } = string.Empty;
        public string SpecialNotes { get; set; } = string.Empty;
        public string CourtesyCarRegNoCurrent { get; set; } = string.Empty;
        public string CourtesyCarRegNoFuture { get; set; } = string.Empty;
        public string CourtesyCarRegNoPrevious { get; set; } = string.Empty;

        /// <summary>
        /// Events starts as an empty EventList, so ToXML and GetEvent work on a job that never
        /// received events.
        /// </summary>
        public EventList Events { get; set; } = new EventList();

        public string PaymentMethod { get; set; } = string.Empty;
        public string PaymentMethodDescription { get; set; } = string.Empty;
        public string CourtesyCarDescription { get; set; } = string.Empty;
        public string CourtesyCarDescriptionPrevious { get; set; } = string.Empty;
        public string CourtesyCarDescriptionFuture { get; set; } = string.Empty;
        public string Advisor { get; set; } = string.Empty;
        public string EstimatorName { get; set; } = string.Empty;
        public string PaintType { get; set; } = string.Empty;
        public string ColourCode { get; set; } = string.Empty;
        /// <summary>
        /// MinValue here means no MOT date, which ShouldShowMOTDueDate treats as hidden.
        /// </summary>
        public DateTime MOTDueDate { get; set; } = DateTime.MinValue;
        public string CarLogoFileName { get; set; } = string.Empty;

        public string Event1Data { get; set; } = string.Empty;
        public string Event1Man { get; set; } = string.Empty;
        public DateTime Event1Date { get; set; } = DateTime.MinValue;
        public string Event2Data { get; set; } = string.Empty;
        public string Event2Man { get; set; } = string.Empty;
        public DateTime Event2Date { get; set; } = DateTime.MinValue;

        public string OverdueIndicator { get; set; } = string.Empty;
        public string AwaitingStageName { get; set; } = string.Empty;
        public string LastInitials { get; set; } = string.Empty;
        public string CourtesyCarString { get; set; } = string.Empty;
        public string VIPWarning { get; set; } = string.Empty;
        /// <summary>
        /// Both dates start at MinValue, which the ShouldShow checks for these dates treat as
        /// unset.
        /// </summary>
        public DateTime WorkshopCompletionDate { get; set; } = DateTime.MinValue;
        public DateTime TaxExpiryDate { get; set; } = DateTime.MinValue;

        public string Colour { get; set; } = string.Empty;
        public string BodyStyle { get; set; } = string.Empty;
        public string Moulding { get; set; } = string.Empty;
        public string Transmission { get; set; } = string.Empty;
        public string TrimCode { get; set; } = string.Empty;
        public string Engine { get; set; } = string.Empty;
        /// <summary>
        /// Flags starts as sixteen N entries, matching the sixteen YN positions of the delimited
        /// record.
        /// </summary>
        public string[] Flags { get; set; } = new string[] { "N", "N", "N", "N", "N", "N", "N", "N", "N", "N", "N", "N", "N", "N", "N", "N" };
        public string FuelType { get; set; } = string.Empty;
        public DateTime FirstRegisteredDate { get; set; } = DateTime.MinValue;
        public string Radio { get; set; } = string.Empty;
        public DateTime EstBookingDate { get; set; } = DateTime.MinValue;
        public DateTime EstimatedDate { get; set; } = DateTime.MinValue;

        public string PartsLocation { get; set; } = string.Empty;
        public string Times { get; set; } = string.Empty;
        public string PreferredContactMethod { get; set; } = string.Empty;
        public string PreferredContactFrequency { get; set; } = string.Empty;
        public string ContactAdditionalInfo { get; set; } = string.Empty;

        /// <summary>
        /// Returns the expected in date and time for the vehicle (jobs) as a
        /// formatted string
        /// </summary>
        public string DueInDateString
        {
            get
            {
                // Formatting goes through StringFromDate, so an unset date reads (Not Set) instead
                // of a year-one date.
                return StringFromDate(DueInDate);
            }
        }

        /// <summary>
        /// Returns the expected out date and time for the vehicle (jobs).
        /// </summary>
        public DateTime DueOutDate { get; set; }

        /// <summary>
        /// Returns the expected out date and time for the vehicle (jobs) as a 
        /// formatted string
        /// </summary>
        public string DueOutDateString
        {
            get
            {
                return StringFromDate(DueOutDate);
            }
        }

        /// <summary>
        /// Gets the first individual word of the complete string in mServiceStatus class variable.
        /// </summary>
        private string _Status = string.Empty;
        /// <summary>
        /// Reading Status shortens the raw text for a few known first words; every other status
        /// comes back whole.
        /// </summary>
        public string Status
        {
            get
            {
                string status = _Status;

                // Alter the displayed status based on the tense of the KeyServer status output
                // Lets show the present tense everywhere for clarity.
                // e.g. Hides the "in", "on", and "ed" if present.
                string[] s = _Status.Split(' ');
                // The raw text is split on spaces and only the first word decides: Ready, Finished
                // and Estimated keep one word, Not, Parts and Started keep two. So 'Ready for
                // collection' reads as Ready and 'Not started yet' as 'Not started', while
                // 'Working in Paint' is returned unchanged; an empty status splits into one empty
                // word and comes back empty.
                switch (s[0])
                {
                    case "Ready":
                    case "Finished":
                    case "Estimated":
                        status = s[0];
                        break;
                    case "Not":
                    case "Parts":
                    case "Started":
                        status = s[0] + " " + s[1];
                        break;
                }



                return status;
            }
            // The setter stores text untouched, so the shortening happens on every read, and
            // IsFinished, CopyKeyServerJob and ToXML all see the shortened form.
            set { _Status = value; }
        }

        /// <summary>
        /// The customer name property.
        /// </summary>
        public string CustomerName
        {
            get
            {
                string customer = string.Empty;
                // A company name, when present, replaces the personal name entirely; otherwise
                // forename and surname are joined by one space and trimmed, so a lone surname
                // gives just the surname and both empty give an empty string.
                if (CustomerCompanyName != string.Empty)
                {
                    customer = CustomerCompanyName;
                }
                else
                {
                    if (CustomerForename != string.Empty)
                    {
                        customer = CustomerForename + " ";
                    }
                    if (CustomerSurname != string.Empty)
                    {
                        customer += CustomerSurname;
                    }
                }
                return customer.Trim();
            }
        }


        /// <summary>
        /// The VAT payment mode for the job.
        /// </summary>
        public double PaymentVAT { get; set; }

        /// <summary>
        /// Maps the nullable VATYN to one letter and back; this is the form ToXML writes and the
        /// constructor accepts.
        /// </summary>
        public string VATYNString
        {
            get
            {
                // True gives Y and false gives N; only null keeps the U set here.
                string vatYN = "U"; // Unknown
                if (VATYN != null)
                {
                    if (VATYN == true)
                    {
                        vatYN = "Y";
                    }
                    else
                    {
                        vatYN = "N";
                    }
                }
                return vatYN;
            }
            set
            {
                // The setter upper-cases its input, so y and n work too; any other text, U
                // included, makes VATYN null.
                switch (value.ToUpper())
                {
                    case "Y":
                        VATYN = true; break;
                    case "N":
                        VATYN = false; break;
                    default:
                        VATYN = null; break;
                }
            }
        }



        /// <summary>
        /// Payment mode for betterment.
        /// </summary>
        public double PaymentBetterment { get; set; }

        /// <summary>
        /// Payment mode for excess.
        /// </summary>
        public double PaymentExcess { get; set; }

        /// <summary>
        /// Returns if the vehicle needs to be collected.
        /// </summary>
        public bool Collection { get; set; }

        /// <summary>
        /// Returns if the vehicle needs to be delivered.
        /// </summary>
        public bool Delivery { get; set; }

        /// <summary>
        /// Returns if the repair is finished and paid for (acronym used in the database to determine this).
        /// </summary>
        public bool JobComplete { get; set; }

        /// <summary>
        /// Returns if a courtesy car is required.
        /// </summary>
        public bool CourtesyCar { get; set; }

        public double CourtesyCarCollectionValue { get; set;}

        public double CourtesyCarDeliveryValue { get; set; }

        public float VehicleMileage { get; set; }

        public bool IsEstimate { get; set; }


        /// <summary>
        /// Returns if the vehicle repair is finished
        /// </summary>
        public bool IsFinished
        {
            get
            {
                // The checks are combined with the non-short-circuit |, so every one is evaluated
                // and Status is recomputed for each comparison. Status is compared in its
                // shortened form, so a raw 'Finished on bay 2' counts as Finished, and any of the
                // four flags makes the job finished whatever the text says.
                bool result = false;
                return result
                    | this.Status == "Finished"
                    | this.Status == "Ready"
                    | this.Status == "Valeted"
                    | this.Status == "Complete"
                    | this.Status == "Collected"
                    | this.Status == "Invoiced"
                    | this.Status == "Collected"
                    | this.JobComplete
                    | this.Ready
                    | this.Valeted
                    | this.Collected
                    | this.IsInvoiced;
            }
        }
        public bool IsNonRev
        {
            get
            {
                // True when JobNo is non-empty and its first character is not a decimal digit:
                // A1234 gives true, 1234 gives false and an empty job number gives false. The
                // image menu, parts and supplementary request options are hidden for such jobs.
                return (JobNo.Length > 0 && !char.IsDigit(Convert.ToChar(JobNo.Substring(0, 1))));
            }
        }

        /// <summary>
        /// Gets the full customer name - title, forename and surname
        /// </summary>
        public string FullCustomerName
        {
            get
            {
                // Title, forename and surname are each followed by one space when non-empty and
                // the end is trimmed, so title T with no forename and surname S gives 'T S'.
                string fullCustomerName = string.Empty;

                if (!string.IsNullOrEmpty(CustomerTitle))
                {
                    fullCustomerName += CustomerTitle + " ";
                }
                if (!string.IsNullOrEmpty(CustomerForename))
                {
                    fullCustomerName += CustomerForename + " ";
                }
                if (!string.IsNullOrEmpty(CustomerSurname))
                {
                    fullCustomerName += CustomerSurname + " ";
                }

                return fullCustomerName.Trim();
            }
        }

        /// <summary>
        /// Gets the full customer address - four lines and post code
        /// </summary>
        public string FullCustomerAddress
        {
            get
            {
                // Each non-empty part is appended with a trailing comma and space, and the last
                // two characters are cut at the end, so lines A and C with post code P give 'A, C,
                // P', and an all-empty address gives an empty string.
                string fullCustomerAddress = string.Empty;

                if (!string.IsNullOrEmpty(CustomerAddress1))
                {
                    fullCustomerAddress += CustomerAddress1 + ", ";
                }
                if (!string.IsNullOrEmpty(CustomerAddress2))
                {
                    fullCustomerAddress += CustomerAddress2 + ", ";
                }
                if (!string.IsNullOrEmpty(CustomerAddress3))
                {
                    fullCustomerAddress += CustomerAddress3 + ", ";
                }
                if (!string.IsNullOrEmpty(CustomerAddress4))
                {
                    fullCustomerAddress += CustomerAddress4 + ", ";
                }
                if (!string.IsNullOrEmpty(CustomerPostCode))
                {
                    fullCustomerAddress += CustomerPostCode + ", ";
                }

                if (fullCustomerAddress.Length > 0)
                {
                    fullCustomerAddress = fullCustomerAddress.Substring(0, fullCustomerAddress.Length - 2);
                }

                return fullCustomerAddress;
            }
        }

        /// <summary>
        /// Gets full vehicle details - make, model, and reg no
        /// </summary>
        public string FullVehicleDetails
        {
            get
            {
                // Same joining rule as the address: make M and reg R with no model give 'M, R'.
                string fullVehicleDetails = string.Empty;

                if (!string.IsNullOrEmpty(VehicleMake))
                {
                    fullVehicleDetails += VehicleMake + ", ";
                }
                if (!string.IsNullOrEmpty(VehicleModel))
                {
                    fullVehicleDetails += VehicleModel + ", ";
                }
                if (!string.IsNullOrEmpty(VehicleRegNo))
                {
                    fullVehicleDetails += VehicleRegNo + ", ";
                }

                if (fullVehicleDetails.Length > 0)
                {
                    fullVehicleDetails = fullVehicleDetails.Substring(0, fullVehicleDetails.Length - 2);
                }

                return fullVehicleDetails;
            }
        }

        /// <summary>
        /// Gets full telephone number - home, mobile and work, seperated by "| "
        /// </summary>
        public string FullTelephoneNumber
        {
            get
            {
                // Numbers are taken in home, mobile, work order, each followed by a pipe and a
                // space; cutting the last two characters removes the final separator, so home H
                // and work W give 'H| W'.
                string telNo = string.Empty;

                if (!string.IsNullOrEmpty(CustomerPhoneHome))
                {
                    telNo += CustomerPhoneHome + "| ";
                }

                if (!string.IsNullOrEmpty(CustomerPhoneMobile))
                {
                    telNo += CustomerPhoneMobile + "| ";
                }

                if (!string.IsNullOrEmpty(CustomerPhoneWork))
                {
                    telNo += CustomerPhoneWork + "| ";
                }

                if (telNo.Length > 0)
                {
                    telNo = telNo.Substring(0, telNo.Length - 2);
                }

                return telNo;   
            }
        }


        /// <summary>
        /// Returns if vehicle is on site.
        /// </summary>
        public bool OnSite { get; set; }

        /// <summary>
        /// Returns if the vehicle has been collected.
        /// </summary>
        public bool Collected { get; set; }

        /// <summary>
        /// Returns if the vehicle is ready.
        ///</summary>
        public bool Ready { get; set; }

        /// <summary>
        /// Returns if the vehicle is valeted.
        /// </summary>
        public bool Valeted { get; set; }

        public bool Selected { get; set; }

        public bool ClockOnEarly { get; set; }

        public bool IsInvoiced { get; set; }

        public double TimeRemaining { get; set; } // fAWT

        /// <summary>
        /// Filled only from the delimited record's status text or from an element; SetFRV checks
        /// the server's copy of this flag, and ShouldShowFinished checks this object's.
        /// </summary>
        public bool CurrentlyActive { get; set; }

        public bool BookableOtherCharge { get; set; }



        public bool Overdue { get; set; }

        public double EstimateMileage { get; set; }

        public bool Driveable { get; set; }

        public int Year { get; set; }

        public int WorkshopId
        {
            get; set;
        }

        public int LocationId
        {
            get; set;
        }

        public bool AllowMarketing { get; set; }
        public bool AllowContactToAddress { get; set; }
        public bool AllowContactToHomePhone { get; set; }
        public bool AllowContactToWorkPhone { get; set; }
        public bool AllowContactToFax { get; set; }
        public bool AllowContactToMobile { get; set; }
        public bool AllowContactToEmail { get; set; }

        /// <summary>
        /// Gets the full job record
        /// </summary>
        /// <param name="JobNo">Job number attempting to be retrieved.</param>
        public static KeyServerJob GetKeyServerJob(string JobNo)
        {
            return KeyServerInterface.GetKeyServerJob(JobNo);
        }

        /// <summary>
        /// Gets all the job images that are available (as specified in the KeyServer .INI)
        /// </summary>
        /// <param name="metadataOnly">Should just the image metadata (name, date, type) be sent, or the full images too</param>
        public PhotoList GetImages(bool metadataOnly = false)
        {
            // Runs on the caller's thread and returns the photo list directly; GetImagesAsync
            // calls the same KeyServerInterface method with the same trailing false.
            return KeyServerInterface.GetJobImages(this, metadataOnly, false);
        }

        /// <summary>
        /// Shared by GetImagesAsync and GetImagesAsyncGetter; each GetImagesAsync call replaces it,
        /// and GetImagesAsyncGetter completes whichever source is current when it runs.
        /// </summary>
        TaskCompletionSource<PhotoList> GetImagesTask;

        public System.Threading.Tasks.Task<PhotoList> GetImagesAsync(bool MetaDataOnly)
        {
            GetImagesTask = new TaskCompletionSource<PhotoList>();
            // Invoking the delegate runs GetImagesAsyncGetter directly on the caller's thread, so
            // the images are fetched and the task completed before this method returns, and an
            // exception from the fetch leaves this method rather than faulting the task.
            new ParameterizedThreadStart(GetImagesAsyncGetter).Invoke(MetaDataOnly);

            return GetImagesTask.Task;
        }

        void GetImagesAsyncGetter(object o)
        {
            bool metadataOnly = false;
            // A non-bool argument falls back to fetching full images rather than metadata only.
            if (o is bool)
                metadataOnly = (bool)o;

            var result = KeyServerInterface.GetJobImages(this, metadataOnly, false);
            GetImagesTask.SetResult(result);
        }


        /// <summary>
        /// Gets the stages that are available for this specific job (for the specified employee).
        /// </summary>
        /// <param name="Employee">An object containing the employee's information.</param>
        /// <returns>A list of StageList objects.</returns>
        public StageList GetJobStages(EmployeeListEmployee Employee)
        {
            // The employee's ID and department, the latter converted with Convert.ToInt32, select
            // which stages come back for this job.
            return KeyServerInterface.GetJobStagesAsObject(this, Employee.ID, Convert.ToInt32(Employee.DepartmentID));
        }

        /// <summary>
        /// Gets the job stages reported by IOS 1.1 (test)
        /// </summary>
        /// <returns></returns>
        public IOSStageList GetIOSJobStages()
        {
            return KeyServerInterface.GetJobStagesFromIOS1_1(this);
        }

        /// <summary>
        /// Gets the notes attached to a specific job (if there are any).
        /// </summary>
        /// <returns>A list of NotesListNote objects</returns>
        public List<NotesListNote> GetJobNotes()
        {
            return KeyServerInterface.GetJobsNotes(this);
        }

        /// <summary>
        /// Gets a specific event for the specific job.
        /// </summary>
        /// <param name="eventName">The event name to get.</param>
        /// <returns>An Event object with its results.</returns>
        public Event GetEvent(string eventName)
        {
            Event e = null;
            bool eventNameFound = false;

            // The local event list only decides whether the event exists; the event itself is
            // fetched fresh with Event.LoadEvent by job number and name. A name absent from Events
            // gives null without contacting the server, and the match is exact and case-sensitive.
            for (int count = 0; count < Events.EventItems.Count; count++)
            {
                if (Events.EventItems[count].EventName == eventName)
                {
                    eventNameFound = true;
                }
            }

            if (eventNameFound == true)
            {
                e = Event.LoadEvent(JobNo, eventName);
            }

            return e;
        }

        /// <summary>
        /// Gets the components & parts for the job.
        /// </summary>
        /// <returns>A list of JobPart objects.</returns>
        public List<JobPart> GetParts()
        {
            return KeyServerInterface.GetJobParts(this);
        }

        /// <summary>
        /// Gets an image stored for the job stored as the name given.
        /// </summary>
        /// <param name="imageType">The name of the image file. RMI350, RMI351, RMI361 is the list that can be obtained from the database for a valid list of options</param>
        /// <returns>A byte array of the file</returns>
        public byte[] DownloadDocument(string imageType)
        {
           return KeyServerInterface.DownloadDocument(this, imageType);
        }

        /// <summary>
        /// Sends the job to the KeyServer for storing the modified results in the database.
        /// </summary>
        /// <param name="isEstimate">Indicates whether the Job string refers to an estimate or job.</param>
        /// <returns>A string containing the status of the operation.</returns>
        public string SetJob(bool isEstimate = false, bool NewSendMethod = false)
        {
            string result = string.Empty;

            // Both paths receive this job and the isEstimate argument, not the IsEstimate
            // property, so callers must pass the estimate flag themselves.
            if (NewSendMethod) // The new method (ie KeyServer 5.0.0 and above )
            {
                result = KeyServerInterface.UpdateIOSVehicle(this, isEstimate);
            }
            else
            {
                result = KeyServerInterface.SetKeyServerJob(this, isEstimate);
            }
            return result;
        }

        /// <summary>
        /// Finished, Ready, Valeted, Collected (invoiced??) control mechanism for the WF. Sets appropriate tags in the FRVIC line (see documentation).
        /// </summary>
        /// <param name="Employee">An EmployeeListEmployee object containing information about the employee.</param>
        /// <returns>A string containing the status of the operation. Returns null if unsuccessful.</returns>
        public string SetFRV(EmployeeListEmployee Employee)
        {
            
            string result = null;
            // A fresh copy is fetched by JobNo only to check CurrentlyActive; the values sent are
            // this object's JobComplete, Ready and Valeted. A failed fetch returns null without
            // touching LastError, and an active technician sets LastError and also returns null.
            KeyServerJob job = GetKeyServerJob(JobNo);

            if (job != null)
            {
                if (job.CurrentlyActive)
                {
                    KeyServerInterface.LastError = "Cannot set the job status whilst a technician is still active on it.";
                }
                else
                {
                    result = KeyServerInterface.SetFRV(this, Employee, JobComplete, Ready, Valeted);
                }
            }

            return result;
        }

        public string UpdateLocation(int locationId, string userName)
        {
            // LocationId changes locally only when the reply contains 'current location changed
            // to' in any letter case; a null or any other reply is returned unchanged and leaves
            // LocationId as it was.
            string result = KeyServerInterface.UpdateJobLocation(JobNo, userName, locationId);
            if (result != null)
            {
                if (result.ToLower().Contains("current location changed to"))
                {
                    LocationId = locationId;
                }
            }
            return result;
        }

        public int UpdateWorkshopLocation(int workshopId, bool CheckedHours, out string outputMessage, EmployeeListEmployee employee = null)
        {
            string userName;
            // Without an employee, the user name from ConfigMetaData is sent.
            if (employee == null)
            {
                userName = ConfigMetaData.UserName;
            }
            else
            {
                userName = employee.Name;
            }

            int result = KeyServerInterface.UpdateJobWorkshopLocation(JobNo, userName, workshopId, CheckedHours, out outputMessage);

            // Only a result of exactly 1 updates WorkshopId locally; every other value, and
            // outputMessage, is passed back for the caller to interpret.
            if (result == 1)
            {
                WorkshopId = workshopId;
            }
            return result;
        }

        public bool ShouldShowVIPWarning
        {
            get
            {
                // VIP warning, notes and special notes each need some text and the WorkshopControl
                // permission in the current security set.
                return VIPWarning != string.Empty && ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl);
            }
        }

        public bool ShouldShowNotes
        {
            get
            {
                return !string.IsNullOrEmpty(Notes) && ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl);
            }
        }

        public bool ShouldShowSpecialNotes
        {
            get
            {

                return !string.IsNullOrEmpty(SpecialNotes) && ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl);
            }
        }

        public bool ShouldShowOverdue
        {
            get
            {
                // Overdue additionally needs a login and WorkshopControl, and the flag itself,
                // which the delimited record sets only from an exact Y.
                return ConfigMetaData.LoggedIn && ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl) && this.Overdue;
            }
        }

        public bool ShouldShowCustomerDetails
        {
            get
            {
                // Customer details need both WorkshopControl and CanViewCustomerDetails; having
                // either alone hides them.
                return ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl) && ConfigMetaData.Security.Contains(Constants.Permissions.CanViewCustomerDetails);
            }

        }

        public bool ShouldShowCustomerAddressLine2
        {
            get
            {
                return !string.IsNullOrEmpty(this.CustomerAddress2);
            }
        }

        public bool ShouldShowCustomerAddressLine3
        {
            get
            {
                return !string.IsNullOrEmpty(this.CustomerAddress3);
            }
        }

        public bool ShouldShowCustomerAddressLine4
        {
            get
            {
                return !string.IsNullOrEmpty(this.CustomerAddress4);
            }
        }

        public bool ShouldShowCustomerPostCode
        {
            get
            {
                return !string.IsNullOrEmpty(this.CustomerPostCode);
            }
        }

        public bool ShouldShowCustomerPhoneHome
        {
            get
            {
                return !string.IsNullOrEmpty(this.CustomerPhoneHome);
                                    
            }
        }

        public bool ShouldShowCustomerPhoneMobile
        {
            get
            {
                // Mobile is hidden when it repeats the home number, and work below when it repeats
                // either; the non-short-circuit & evaluates every comparison.
                return !string.IsNullOrEmpty(this.CustomerPhoneMobile) & this.CustomerPhoneMobile != this.CustomerPhoneHome;
            }
        }

        public bool ShouldShowCustomerPhoneWork
        {
            get
            {
                return !string.IsNullOrEmpty(this.CustomerPhoneWork) & this.CustomerPhoneWork != this.CustomerPhoneHome & this.CustomerPhoneWork != this.CustomerPhoneMobile;
            }
        }

        public bool ShouldShowPreferredContactMethod
        {
            get
            {
                return !string.IsNullOrEmpty(this.PreferredContactMethod);
            }
        }

        public bool ShouldShowContactAdditionalInfo
        {
            get
            {
                return !string.IsNullOrEmpty(this.ContactAdditionalInfo);
            }
        }

        public bool ShouldShowFVRIC
        {
            get
            {
                // True when any of the five flags is set; the Status text plays no part here,
                // unlike IsFinished.
                return JobComplete || Valeted || Ready || IsInvoiced || Collected;
            }
        }

        public bool ShouldShowDueOutDate
        {
            get
            {
                // Due-out is hidden only for a user without WorkshopControl who is shown the
                // workshop completion date; every other user sees it.
                return ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl) || !ShouldShowWorkshopCompletionDate;
            }
        }

        public bool ShouldShowWorkshopCompletionDate
        {
            get
            {
                // The completion date counts only when it falls after the start of 1900, which
                // excludes MinValue and the 1899 date, and it also needs WorkshopControl or the
                // ShowWorkshopCompletionDate setting.
                return (ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl) || ConfigMetaData.ShowWorkshopCompletionDate) && this.WorkshopCompletionDate > new DateTime(1900, 1, 1);
            }
        }

        public bool ShouldShowWorkshopLocation
        {
            get
            {
                // Needs workshop locations enabled in ConfigMetaData and the WorkshopControl
                // permission.
                return ConfigMetaData.IsWorkshopLocationsUsed && ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl) && ConfigMetaData.IsWorkshopLocationsUsed;
            }
        }

        public bool ShouldShowLocation
        {
            get
            {
                // Needs locations enabled in ConfigMetaData and the WorkshopControl permission.
                return ConfigMetaData.IsLocationsUsed && ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl) && ConfigMetaData.IsLocationsUsed;
            }
        }

        public bool ShouldShowPartsLocation
        {
            get
            {
                // Depends only on the BusinessManager setting, not on permissions or on the job.
                return !ConfigMetaData.BusinessManager;
            }
        }

        public bool ShouldShowTaxExpiryDate
        {
            get
            {
                // The parser collapses pre-1900 tax dates to MinValue, so those stay hidden
                // together with unset ones.
                return this.TaxExpiryDate > DateTime.MinValue;
            }
        }

        public bool ShouldShowMOTDueDate
        {
            get
            {
                return this.MOTDueDate > DateTime.MinValue;
            }
        }


        public bool ShouldShowWorkProvider
        {
            get
            {
                // Work provider and stages depend only on WorkshopControl, not on login state.
                return ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl);
            }
        }

        public bool ShouldShowStages
        {
            get
            {
                return ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl);
            }
        }

        public bool ShouldShowDueOutChange
        {
            get
            {
                // Due-out changes and staff clock-on need a login and WorkshopControl and are
                // withdrawn once the job is invoiced.
                return ConfigMetaData.LoggedIn && ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl) && !IsInvoiced;
            }
        }

        public bool ShouldShowStaffClockOn
        {
            get
            {
                return ConfigMetaData.LoggedIn && ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl) && !IsInvoiced;
            }
        }

        public bool ShouldShowProductiveClockOn
        {
            get
            {
                // Productive and current-employee clock-on are the exact negation of staff
                // clock-on, so a user sees either the staff option or these two, never both.
                return !ShouldShowStaffClockOn;
            }
        }

        public bool ShouldShowCurrentEmployeeClockOn
        {
            get
            {
                return !ShouldShowStaffClockOn;
            }
        }

        public bool ShouldShowEditCustomerDetails
        {
            get
            {
                // Editing customer details needs a login, WorkshopControl and
                // CanEditCustomerDetails together.
                return ConfigMetaData.LoggedIn && ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl) && ConfigMetaData.Security.Contains(Constants.Permissions.CanEditCustomerDetails);
            }
        }

        public bool ShouldShowEditVehicleDetails
        {
            get
            {
                return ConfigMetaData.LoggedIn && ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl);
            }
        }

        public bool ShouldShowAddReminder
        {
            get
            {
                // Adding a reminder and F1 comments share the same test: a login and the Reminders
                // permission.
                return ConfigMetaData.LoggedIn && ConfigMetaData.Security.Contains(Constants.Permissions.Reminders);
            }
        }

        public bool ShouldShowClockOnLiteOnly
        {
            get
            {
                return !IsInvoiced;
            }
        }

        public bool ShouldShowImageMenu
        {
            get
            {
                // Hidden for job numbers starting with a non-digit, and whenever PhotoFunctions is
                // off in ConfigMetaData.
                return !IsNonRev && ConfigMetaData.PhotoFunctions;
            }
        }

        public bool ShouldShowF1Comments
        {
            get
            {
                return ConfigMetaData.LoggedIn && ConfigMetaData.Security.Contains(Constants.Permissions.Reminders);
            }
        }

        public bool ShouldShowParts
        {
            get
            {
                // Parts and supplementary requests are hidden for job numbers that start with a
                // non-digit.
                return !IsNonRev;
            }
        }

        public bool ShouldShowFinished(IOSStageList jobStages, EmployeeDetails employeeDetails)
        {
            // Both arguments must be non-null, the job must be finishable by its stages or already
            // JobComplete, and it must be neither invoiced nor currently active.
            if((jobStages != null) && (employeeDetails != null))
            {
                if(jobStages.IsFinishable || this.JobComplete)
                {
                    if(!this.IsInvoiced && !this.CurrentlyActive)
                    {
                        // && binds tighter than ||, so WorkshopControl alone is enough, while
                        // other users need CanFinishBool and a job that IsFinished does not
                        // already count as finished.
                        return ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl) || employeeDetails.CanFinishBool && !this.IsFinished;
                    }
                }
            }
            return false;
        }

        public bool ShouldShowReady(EmployeeDetails employeeDetails)
        {
            if(employeeDetails != null)
            {
                // The test reduces to JobComplete or Ready; without WorkshopControl the employee
                // also needs CanReadyBool, and the job must not already be Ready.
                if(this.JobComplete || (!this.JobComplete && this.Ready))
                {
                    return ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl) || (employeeDetails.CanReadyBool && !this.Ready);
                }
            }
            return false;
        }

        public bool ShouldShowValeted(EmployeeDetails employeeDetails)
        {
            if(employeeDetails != null)
            {
                // The valet option exists only when SeparateValetAndQC is set; otherwise it is
                // hidden for every user, and the rule mirrors ShouldShowReady with CanValetBool
                // and Valeted.
                if(ConfigMetaData.SeparateValetAndQC)
                {
                    if(this.JobComplete || (!this.JobComplete && this.Valeted))
                    {
                        return ConfigMetaData.Security.Contains(Constants.Permissions.WorkshopControl) || (employeeDetails.CanValetBool && !this.Valeted);
                    }
                }
                return false;
            }
            return false;
        }

        public bool ShouldShowViewSupplementaryRequests
        {
            get
            {
                return !IsNonRev;
            }
        }

        public string FVRIC
        {
            get
            {
                // Builds a status strip in F, V, R, I, C order: a set flag adds its letter, with a
                // leading space for all but F; an unset flag adds three spaces, and an unset
                // Collected adds nothing. JobComplete and Ready only, with SeparateValetAndQC off,
                // give 'F', three spaces, ' R', three spaces. Valeted shows only when
                // SeparateValetAndQC is on.
                string fvric = string.Empty;

                if (JobComplete)
                {
                    fvric = "F";
                }
                else
                {
                    fvric = "   ";
                }

                if ((Valeted) && (ConfigMetaData.SeparateValetAndQC))
                {
                    fvric = fvric + " V";
                }
                else
                {
                    fvric = fvric + "   ";
                }

                if (Ready)
                {
                    fvric = fvric + " R";
                }
                else
                {
                    fvric = fvric + "   ";
                }

                if (IsInvoiced)
                {
                    fvric = fvric + " I";
                }
                else
                {
                    fvric = fvric + "   ";
                }

                if (Collected)
                {
                    fvric = fvric + " C";
                }

                return fvric;
            }
        }

        #endregion

        /// <summary>
        /// Lists the delimited record's positions in order, each member's value being its
        /// zero-based index, so JobNumber is 0, JobStatus 34 and AllowContactToEmail 130. The
        /// constructor reads only the first five fields by member name and the rest by literal
        /// index, so inserting or removing a member here does not move those literal reads.
        /// </summary>
        private enum JobRecord
        {
            JobNumber,
            RegNumber,
            Make,
            Model,
            CustomerCompanyName,
            DueOutDate,
            Collection,
            Delivery,
            CourtesyCar,
            /// <summary>
            /// Position 9 is read into JobComplete.
            /// </summary>
            Finished,

            CourtesyCarRegNoCurrent,
            CourtesyCarRegNoPrevious,
            CourtesyCarRegNoFuture,

            DueInDate,

            CustomerTitle,
            CustomerForename,
            CustomerSurname,
            CustomerPhoneHome,
            CustomerPhoneWork,
            CustomerPhoneMobile,
            CustomerFax,
            CustomerEmail,
            CustomerAddr1,
            CustomerAddr2,
            CustomerAddr3,
            CustomerAddr4,
            CustomerPostCode,

            BettermentVAT,
            BettermentBetterment,
            BettermentExcess,

            VehicleKeyTag,
            VehicleChassisNo,
            JobNotes,
            JobComments,
            JobStatus,
            CollDelv1Date,
            CollDelv1Man,
            CollDelv1Address,
            CollDelv2Date,
            CollDelv2Man,
            CollDelv2Address,
            OnSite,
            Collected,
            Ready,
            Valeted,
            ClockOnEarly,
            IsInvoiced,
            CarLogoFileName,
            AwaitingStageName,
            OverdueIndicator,
            TimeRemaining,
            LastInitials,
            CurrentlyActive,
            BookableOtherCharge,
            CourtesyCarDeliveryValue,
            CourtesyCarCollectionValue,

            /// <summary>
            /// Positions 56 and 57, the hour values added to DueInDate and DueOutDate.
            /// </summary>
            DueInTime,
            DueOutTime,

            VIPWarning,

            CourtesyCarString,

            PaymentMethod,
            PaymentMethodDescription,

            CourtesyCarDescriptionPrevious,
            CourtesyCarDescription,
            CourtesyCarDescriptionFuture,

            Mileage,
            WorkshopCompletionDate,
            TaxExpiryDate,


            Overdue,

            Advisor,
            EstimatorName,
            PaintType,
            ColourCode,

            MOTDueDate,

            Colour,
            BodyStyle,
            Moulding,
            Transmission,
            TrimCode,
            EstimateMileage,
            Engine,
            /// <summary>
            /// YN01 to YN16 occupy positions 81 to 96 and become Flags[0] to Flags[15].
            /// </summary>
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
            Driveable,
            FuelType,
            FirstRegisteredDate,
            Radio,

            Year,

            EstBooking,
            Estimated,
            EstimateNo,
            VATYN,
            ClaimNo,
            PolicyNo,

            TyreDepthRHF,
            TyreDepthLHF,

            TyreDepthRHR,
            TyreDepthLHR,

            TyreDepthRHRO,
            TyreDepthLHRO,

            TyreDepthSpare,

            TyrePreAccCondition,
            TyreCondition,

            WorkshopId,
            LocationId,
            PartsLocation,
            Times,

            AllowMarketing,
            PreferredContactMethod,
            PreferredContactFrequency,
            ContactAdditionalInfo,

            AllowContactToAddress,
            AllowContactToHomePhone,
            AllowContactToWorkPhone,
            AllowContactToFax,
            AllowContactToMobile,
            AllowContactToEmail,
            

        };
    }
}
