/*
 * Models one job visit, such as a collection, delivery, courtesy car hand-over or estimate, with
 * the customer, vehicle, insurance, signature, photo and checklist details that go with it. An
 * Event is built from diary text split on |br| markers, from a KeyServerJob, from a courtesy car
 * change-over or from its own XML, and every constructor ends by deriving the two details-entered
 * flags from Status. Several setters and the HedgehogEntered getter only raise Status, and
 * StatusText, StatusPercent and the Show* properties read it to decide what comes next. ToXML and
 * the XML constructor round-trip an event, which Save and LoadEvent keep encrypted in a per-job
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using static uk.co.RenbeFen.InterfaceLayer;
using uk.co.RenbeFen;
using System.Linq;

namespace uk.co.RenbeFen
{
    /// <summary>
    /// State lives in private fields behind mostly plain properties, but a few members write to
    /// Status as a side effect. These are the CustomerSignature, CustomerDetailsEntered,
    /// VehicleDetailsEntered and EstimateDetails setters and the HedgehogEntered getter. Reading a
    /// property can therefore move the event forward, so check for these side effects before you
    /// reorder calls or replace a property access with a field access.
    /// </summary>
    public class Event
    {
        /// <summary>
        /// The empty default matters: the diary parser derives a name from the first line's bold
        /// text only while this is still empty. Save, Delete and LoadEvent also build the stored
        /// file name from this value, so renaming an event changes which file it maps to.
        /// </summary>
        String _EventName = String.Empty;
        /// <summary>
        /// This is the progress code. StatusText reads 0 as nothing done, 10 as customer details,
        /// 20 as vehicle details, 30 as hedgehog or estimate notes, 40 as user signature, 49 and 50
        /// as T&amp;Cs declined or accepted, and 60 to 70 as the completed states. Constructors
        /// never set it except from an XML "Status" key, so a freshly built event starts at 0.
        /// </summary>
        private int _Status;
        bool _CourtesyCar;
        bool _TransferredToServer;
        InterfaceLayer.Image _CustomerSignatureImage;
        InterfaceLayer.Image _UserSignatureImage;
        double _FuelLevel;
        double _Mileage;
        Boolean _MilesTrueKilometersFalse;
        InterfaceLayer.Image _HedgehogBackground;
        bool _AcceptedDocumentation;
        KeyServerJob _Parent;
        double _RetailValue;
        double _CustomerInsuranceExcessAmount;
        DateTime _VehicleDueInDate;
        bool _PickUp;
        /// <summary>
        /// This holds the PDF document handler for this event. ToXML stores only its FileName, and
        /// the XML constructor rebuilds a FileHandler from that name. The view and email properties
        /// check that its Value holds at least one byte.
        /// </summary>
        FileHandler _ThisEventDoc;
        /// <summary>
        /// For a courtesy car collection, this is the earlier event rebuilt from the text GetPDF
        /// returns. PopulateCurrentFromPrevious copies insurance, licence and signature details
        /// from it. ToXML writes it nested inside a PreviousEvent element.
        /// </summary>
        Event _PreviousEvent;
        /// <summary>
        /// The diary, job and estimate paths set this to true. The courtesy car collection paths
        /// set it to false when the GetPDF download comes back empty, so the event is then handled
        /// without a previous digital document.
        /// </summary>
        bool _DigitalBasedEvent;
        /// <summary>
        /// Every constructor overwrites these two flags from Status (above 9 and above 19). Any
        /// value read from XML for them is therefore replaced at the end of parsing.
        /// </summary>
        bool _CustomerDetailsEntered;
        bool _VehicleDetailsEntered;
        /// <summary>
        /// ToXML writes this count under the NumberOfImagesTaken tag, which is the key the XML
        /// constructor reads back into it.
        /// </summary>
        int _NumberOfImagesAdded;
        private ELROMEXReport _Report;
        /// <summary>
        /// This stays false until IntHedgeHog or ExtHedgeHog is first read, which triggers one scan
        /// of the checklist. After that it stays true, so checklist items added later are not
        /// picked up by those getters.
        /// </summary>
        private bool CheckedForHedgehogs;
        private CustomCheck _IntHedgeHog;
        private CustomCheck _ExtHedgeHog;

        DateTime _EventDate = DateTime.MinValue;
        string _EmployeeName = String.Empty;
        /// <summary>
        /// Defaults to true, so an event that never states otherwise is treated as a collection.
        /// For example, ShowCustomerSignature then uses its collection rule and
        /// ShowTermsAndConditions its non-courtesy collection case.
        /// </summary>
        Boolean _Collection = true;
        string _CustomerName = String.Empty;
        string _CustomerAddress1 = String.Empty;
        String _CustomerAddress2 = String.Empty;
        String _CustomerAddress3 = String.Empty;
        String _CustomerAddress4 = String.Empty;
        String _CustomerPostCode = String.Empty;
        String _CustomerPhoneHome = String.Empty;
        String _CustomerPhoneMobile = String.Empty;
        String _CustomerPhoneWork = String.Empty;
        String _CustomerEmail = String.Empty;
        String _JobKeyTag = String.Empty;
        String _PaymentMethod = String.Empty;
        String _Notes = String.Empty;
        String _SpecialNotes = String.Empty;
        String _EventType = String.Empty;
        /// <summary>
        /// HedgehogEntered treats this drawing as entered once its LastModifiedDate is later than
        /// DateTime.MinValue. ToXML passes StripKnownContent through when writing it.
        /// </summary>
        VertexStructure _Hedgehog = new VertexStructure();
        VertexStructure _CustomerSignature = new VertexStructure();
        VertexStructure _UserSignature = new VertexStructure();
        List<NotesListNote> _EventNotes = new List<NotesListNote>();
        /// <summary>
        /// The XML constructor leaves this empty when SkipPhotos is set. ToXML omits it when
        /// StripKnownContent is true.
        /// </summary>
        PhotoList _Photos = new PhotoList();
        List<CollectionNoteQA> _CustomerSurvey = new List<CollectionNoteQA>();
        String _TermsAndConditions = String.Empty;
        String _Documentation = String.Empty;
        String _CustomerDriverLicenceNo = String.Empty;
        DateTime _CustomerDriverLicenceExpiryDate = DateTime.MinValue;
        DateTime _CustomerDateOfBirth = DateTime.MinValue;
        String _CustomerInsuranceCompany = String.Empty;
        String _CustomerInsurancePolicyNumber = String.Empty;
        String _CustomerInsuranceCoverNoteNo = String.Empty;
        String _CustomerInsuranceContactName = String.Empty;
        String _CustomerInsuranceContactNumber = String.Empty;
        /// <summary>
        /// These two charges start from ConfigMetaData when the instance is created. An XML key of
        /// the same name or PopulateCurrentFromPrevious can replace them afterwards.
        /// </summary>
        double _VehicleAllowableDailyMileage = ConfigMetaData.AllowableDailyMileage;
        double _VehicleExcessMileageCharge = ConfigMetaData.ExcessMileageCharge;
        String _VehicleMakeAndModel = String.Empty;
        String _VehicleRegNo = String.Empty;
        CustomCheckList _EventCheckList = new CustomCheckList();
        CustomerContactList _EventCustomerContacts = new CustomerContactList();
        string _VehicleConditionNotes = String.Empty;
        private string _ReportName = String.Empty;
        /// <summary>
        /// These are the estimate text lines. PopulateEstimateDetails refills the list from
        /// DetailLine elements, ToXML writes them back as DetailLine elements, and EstimateNotesXML
        /// writes them as Line elements.
        /// </summary>
        private List<string> _EstimateDetails = new List<string>();
        /// <summary>
        /// Stays at -1 until a constructor or parser sets it. The code sets it alongside the event
        /// names: 5 with Vehicle Collection, 6 with Vehicle Delivery, 7 with Estimate, 9 with the
        /// courtesy car collections and 10 with the courtesy car deliveries.
        /// </summary>
        private int _EventReportType = -1;

        public Event()
        {
            // With Status at its initial 0, both comparisons are false, so a default event starts
            // with neither details flag set.
            _CustomerDetailsEntered = _Status > 9;
            _VehicleDetailsEntered = _Status > 19;
        }

        /// <summary>
        /// Builds a digital, non-courtesy event from diary text. SetEventDetailsFromDiaryHTML
        /// supplies the type, name, customer, phone, key tag, payment and notes, using the job's
        /// stored phone numbers to sort the diary telephone text.
        /// </summary>
        public Event(DateTime eventDate, string employeeName, string inputData, KeyServerJob j)
        {
            _EventDate = eventDate;
            _EmployeeName = employeeName;
            _DigitalBasedEvent = true;
            _CourtesyCar = false;
            // Any parse error is logged inside the call and rethrown, so construction fails rather
            // than returning a half-filled event.
            SetEventDetailsFromDiaryHTML(inputData, j);

            // The diary parser never sets Status, so it is still 0 here and both flags come out
            // false.
            _CustomerDetailsEntered = _Status > 9;
            _VehicleDetailsEntered = _Status > 19;
        }

        /// <summary>
        /// Reads one diary entry whose fields are separated by |br| markers and labelled with bold
        /// tags. The first line's prefix picks the path: delivery, collection, estimate, or a name
        /// taken from its bold text. Non-estimates are read by fixed line positions plus labelled
        /// lookups through GetParameter. Estimates are re-read line by line on CRLF, with the
        /// address taken from before the "customer" line. Any exception is logged against the job
        /// number and rethrown.
        /// </summary>
        public void SetEventDetailsFromDiaryHTML(string diaryHTML, KeyServerJob j)
        {
            string inputData = diaryHTML;
            bool homeMatch = false, workMatch = false, mobileMatch = false;
            try
            {
                // StringSplitOptions.None keeps empty segments, so blank address lines still hold
                // their positions. That keeps the name at index 1 and the address at indexes 2 to
                // 6.
                string[] dataLines = inputData.Split(new string[] { "|br|" }, StringSplitOptions.None);
                List<string> lines = StringArrayToStringList(dataLines);

                // The three prefixes are tested in turn. "<b>To" marks a delivery and "<b>From" a
                // collection, each with its report type, and "At :" marks an estimate.
                if (lines[0].Substring(0, 5) == "<b>To")
                {
                    _Collection = false;
                    _EventName = "Vehicle Delivery";
                    _EventReportType = 6;
                }
                if (lines[0].Substring(0, 7) == "<b>From")
                {
                    _Collection = true;
                    _EventName = "Vehicle Collection";
                    _EventReportType = 5;
                }
                if (lines[0].Substring(0, 4) == "At :")
                {
                    _EventName = "Estimate";
                    _EventReportType = 7;
                    // sometimes the estimate is written in one long line, so we'll split it
                    lines = StringArrayToStringList(lines[0].Substring(5).Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
                }


                // Reached only when none of the prefixes matched. The name is the text between the
                // first "<b>" and the next "</b>", with colons removed and trimmed, so
                // "<b>Valet:</b> ..." gives "Valet". A first line without both tags gives "Event".
                if (_EventName == "")
                {
                    if (lines[0].Contains("<b>") && lines[0].Contains("</b>"))
                    {
                        _EventName = lines[0].Substring(lines[0].IndexOf("<b>") + 3);
                        _EventName = _EventName.Substring(0, _EventName.IndexOf("</b>"));
                        _EventName = _EventName.Replace(":", "").Trim();
                    }
                    else
                    {
                        _EventName = "Event";
                    }
                }
                // Non-estimate entries are read by position. Index 1 is the customer name, and
                // index 2 onwards is the address when there are enough segments.
                if (_EventName != "Estimate")
                {
                    _CustomerName = lines[1];

                    // The five address lines are taken only when the entry has at least ten
                    // segments. Shorter entries keep the empty defaults for address and postcode.
                    if (dataLines.Length > 9)
                    {
                        _CustomerAddress1 = lines[2];
                        _CustomerAddress2 = lines[3];
                        _CustomerAddress3 = lines[4];
                        _CustomerAddress4 = lines[5];
                        _CustomerPostCode = lines[6];
                        // A postcode slot holding a bold label means the address was shorter than
                        // five lines. The code then shifts back to the last non-empty line among
                        // Address4, Address3 and Address2. Example: Address3 "PC1 1AA", Address4
                        // "" and the slot holding "<b>Telephone..." leaves PostCode "PC1 1AA" and
                        // Address3 empty.
                        if (_CustomerPostCode.Contains("<b>"))
                        {
                            _CustomerPostCode = string.Empty;
                        }
                        if (string.IsNullOrEmpty(_CustomerPostCode))
                        {

                            _CustomerPostCode = _CustomerAddress4;
                            _CustomerAddress4 = string.Empty;
                            if (string.IsNullOrEmpty(_CustomerPostCode))
                            {
                                _CustomerPostCode = _CustomerAddress3;
                                _CustomerAddress3 = string.Empty;
                                if (string.IsNullOrEmpty(_CustomerPostCode))
                                {
                                    _CustomerPostCode = _CustomerAddress2;
                                    _CustomerAddress2 = "";
                                }
                            }
                        }
                    }

                    // GetParameter returns null when no line holds the label and "" when the label
                    // has nothing after it. Both cases skip phone handling, so the phone fields
                    // keep their empty defaults.
                    string telephone = GetParameter(lines, "<b>Telephone");
                    if (telephone != null && telephone != "")
                    {
                        string telephone2 = telephone.Replace(" ", "");
                        // Each of the job's known numbers that appears in the space-stripped diary
                        // text is adopted and cut out of that text. Work is skipped when it equals
                        // home, and mobile when it equals either. Example: job home "0111 222333"
                        // against diary "0111 222333 07000111222" adopts home and leaves
                        // "07000111222".
                        if (!String.IsNullOrEmpty(j.CustomerPhoneHome.Trim()) && telephone2.Contains(j.CustomerPhoneHome.Replace(" ", "")))
                        {
                            _CustomerPhoneHome = j.CustomerPhoneHome;
                            telephone2 = telephone2.Replace(j.CustomerPhoneHome.Replace(" ", ""), "");
                            homeMatch = true;
                        }

                        if (!String.IsNullOrEmpty(j.CustomerPhoneWork.Trim()) && telephone2.Contains(j.CustomerPhoneWork.Replace(" ", "")) && j.CustomerPhoneHome != j.CustomerPhoneWork)
                        {
                            _CustomerPhoneWork = j.CustomerPhoneWork;
                            telephone2 = telephone2.Replace(j.CustomerPhoneWork.Replace(" ", ""), "");
                            workMatch = true;
                        }

                        if (!String.IsNullOrEmpty(j.CustomerPhoneMobile.Trim()) && telephone2.Contains(j.CustomerPhoneMobile.Replace(" ", "")) && j.CustomerPhoneMobile != j.CustomerPhoneHome && j.CustomerPhoneMobile != j.CustomerPhoneWork)
                        {
                            _CustomerPhoneMobile = j.CustomerPhoneMobile;
                            telephone2 = telephone2.Replace(j.CustomerPhoneMobile.Replace(" ", ""), "");
                            mobileMatch = true;
                        }
                        // Any digits left after cutting out the known numbers go to the first free
                        // slot. Text starting "07" goes to mobile when mobile was not matched.
                        // Otherwise it goes to home, then work, then mobile, whichever was not
                        // matched. When all three matched, it is appended to home after a space.
                        if (telephone2.Length > 0)
                        {
                            if (homeMatch || workMatch || mobileMatch)
                            {
                                // Continuing the example, the leftover "07000111222" starts with
                                // "07" and mobile was not matched, so it becomes the mobile number
                                // while home keeps the job's value.
                                if (telephone2.Length > 1 && telephone2.Substring(0, 2) == "07" && !mobileMatch)
                                {
                                    _CustomerPhoneMobile = telephone2;
                                }
                                else if (!homeMatch)
                                {
                                    _CustomerPhoneHome = telephone2;
                                }
                                else
                                {
                                    if (!workMatch)
                                    {
                                        _CustomerPhoneWork = telephone2;
                                    }
                                    else
                                    {
                                        if (!mobileMatch)
                                        {
                                            _CustomerPhoneMobile = telephone2;
                                        }
                                        else
                                        {
                                            if (homeMatch)
                                            {
                                                _CustomerPhoneHome = _CustomerPhoneHome + " " + telephone2;
                                            }
                                            else
                                            {
                                                _CustomerPhoneHome = telephone2;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // None of the job's numbers matched, so the raw telephone text is
                                // split on spaces. Empty tokens from repeated spaces are dropped,
                                // and any token under ten characters is joined with the next.
                                // Example: "0111 222333 07000 111222" becomes "0111222333" and
                                // "07000111222". The index steps back after each change so the
                                // joined token is tested again.
                                List<string> telBits = StringArrayToStringList(telephone.Split(' '));
                                for (int i = 0; i < telBits.Count; i++)
                                {
                                    if (telBits[i] == "")
                                    {
                                        telBits.Remove("");
                                        i--;
                                    }
                                    if (telBits[i].ToString().Length < 10 && i < telBits.Count - 1)
                                    {
                                        telBits[i] = telBits[i] + telBits[i + 1];
                                        telBits.Remove(telBits[i + 1]);
                                        i--;
                                    }
                                }

                                // The joined numbers fill home, work and mobile in that order.
                                // Tokens beyond the third are ignored.
                                if (telBits.Count > 0)
                                {
                                    _CustomerPhoneHome = telBits[0];
                                }

                                if (telBits.Count > 1)
                                {
                                    _CustomerPhoneWork = telBits[1];
                                }

                                if (telBits.Count > 2)
                                {
                                    _CustomerPhoneMobile = telBits[2];
                                }
                                // A home or work number starting "07" is moved to mobile when
                                // mobile is still empty. In the example above, "07000111222" sits
                                // in work, so it moves to mobile and work becomes empty.
                                if (_CustomerPhoneHome.Length > 2 && string.IsNullOrEmpty(_CustomerPhoneMobile) && _CustomerPhoneHome.Substring(0, 2) == "07")
                                {
                                    _CustomerPhoneMobile = _CustomerPhoneHome;
                                    _CustomerPhoneHome = string.Empty;
                                }
                                if (_CustomerPhoneWork.Length > 2 && string.IsNullOrEmpty(_CustomerPhoneMobile) && _CustomerPhoneWork.Substring(0, 2) == "07")
                                {
                                    _CustomerPhoneMobile = _CustomerPhoneWork;
                                    _CustomerPhoneWork = string.Empty;
                                }
                            }
                        }
                    }

                    // GetParameter returns null when the label is absent, so these two fields can
                    // become null rather than staying as empty strings.
                    _JobKeyTag = GetParameter(lines, "<b>Key Tag");
                    _PaymentMethod = GetParameter(lines, "<b>Payment");

                    // Four spaces are appended to the last two lines so the three-character prefix
                    // test below cannot run past the end of a short or empty line. Trim removes
                    // the padding again before the text is stored. Index 1 was read above, so at
                    // least two lines exist.
                    lines[lines.Count - 1] += "    ";
                    lines[lines.Count - 2] += "    ";

                    // Trailing unlabelled lines are taken as notes. If both of the last two lines
                    // lack a bold label, the second-to-last becomes Notes and the last, with HTML
                    // removed, becomes SpecialNotes. If only the last is unlabelled, it alone
                    // becomes Notes.
                    if (lines[lines.Count - 1].Substring(0, 3) != "<b>")
                    {
                        if (lines[lines.Count - 2].Substring(0, 3) != "<b>")
                        {
                            _Notes = lines[lines.Count - 2].Trim();
                            _SpecialNotes = XML.RemoveHTML(lines[lines.Count - 1].Trim());
                        }
                        else
                        {
                            _Notes = XML.RemoveHTML(lines[lines.Count - 1].Trim());
                        }
                    }              
                }
                else
                {
                    // Parse estimates
                    List<string> lines2 = StringArrayToStringList(inputData.Split(new string[] { "\r\n" }, StringSplitOptions.None));
                    // The estimate is re-read from the whole diary text split on CRLF, keeping
                    // empty lines so their positions match the scan below.
                    if (lines2[0].Substring(0, 4) == "At :")
                    {
                        int i;
                        // This finds the first line after the first whose opening eight
                        // characters, lower-cased, read "customer". The eight spaces appended let
                        // shorter lines be tested. If no such line exists, the index runs past the
                        // end, and the exception is logged and rethrown by the catch below.
                        for (i = 1; (lines2[i] + "        ").Substring(0, 8).ToLower() != "customer"; i++) ;

                        // The lines before "customer" are the address, with the postcode on the
                        // last of them. Example: "At : 1 High St", "Town", "County", "PC1 1AA",
                        // "Customer..." gives i = 4, so Address1 "1 High St", Address2 "Town",
                        // Address3 "County" and PostCode "PC1 1AA", with Address4 left empty.
                        if (i > 1)
                        {
                            _CustomerAddress1 = lines2[0].Substring(4).Trim();
                            _CustomerAddress2 = "";
                            _CustomerAddress3 = "";
                            _CustomerAddress4 = "";
                            _CustomerPostCode = "";
                            if (i > 2)
                            {
                                _CustomerAddress2 = lines2[1];
                            }
                            if (i > 3)
                            {
                                _CustomerAddress3 = lines2[2];
                            }
                            if (i > 4)
                            {
                                _CustomerAddress4 = lines2[3];
                            }
                            // With six or more lines before "customer", the fifth is appended to
                            // Address4 after a comma, so no line is lost from a long address.
                            if (i > 5 && !string.IsNullOrEmpty(lines2[4]))
                            {
                                _CustomerAddress4 = this.CustomerAddress4 + ", " + lines2[4];
                            }
                            this.CustomerPostCode = lines2[i - 1];
                        }

                        // Every line beginning "telephone" is processed in turn, so a later
                        // telephone line can overwrite numbers set by an earlier one.
                        foreach (string line2 in lines2)
                        {
                            if (line2.Length > 8 && line2.Substring(0, 9).ToLower() == "telephone")
                            {
                                // Substring(10) skips the nine letters of the label and the one
                                // character after them, such as a colon or space, before spaces
                                // are removed.
                                string telephone2 = line2.Substring(10).Replace(" ", "");

                                if (!String.IsNullOrEmpty(j.CustomerPhoneHome.Trim()) && telephone2.Contains(j.CustomerPhoneHome.Replace(" ", "")))
                                {
                                    _CustomerPhoneHome = j.CustomerPhoneHome;
                                    telephone2 = telephone2.Replace(j.CustomerPhoneHome.Replace(" ", ""), "");
                                    homeMatch = true;
                                }

                                if (!String.IsNullOrEmpty(j.CustomerPhoneWork.Trim()) && telephone2.Contains(j.CustomerPhoneWork.Replace(" ", "")) && j.CustomerPhoneHome != j.CustomerPhoneWork)
                                {
                                    _CustomerPhoneWork = j.CustomerPhoneWork;
                                    telephone2 = telephone2.Replace(j.CustomerPhoneWork.Replace(" ", ""), "");
                                    workMatch = true;
                                }

                                if (!String.IsNullOrEmpty(j.CustomerPhoneMobile.Trim()) && telephone2.Contains(j.CustomerPhoneMobile.Replace(" ", "")) && j.CustomerPhoneMobile != j.CustomerPhoneHome && j.CustomerPhoneMobile != j.CustomerPhoneWork)
                                {
                                    _CustomerPhoneMobile = j.CustomerPhoneMobile;
                                    telephone2 = telephone2.Replace(j.CustomerPhoneMobile.Replace(" ", ""), "");
                                    mobileMatch = true;
                                }
                                if (telephone2.Length > 0)
                                {
                                    // Leftover digits are placed by the same rule as in the diary
                                    // branch. Text starting "07" goes to an unmatched mobile.
                                    // Otherwise it goes to the first unmatched of home, work and
                                    // mobile, and is appended to home when all three matched.
                                    if (homeMatch || workMatch || mobileMatch)
                                    {
                                        if (!mobileMatch && telephone2.Length > 1 && telephone2.Substring(0, 2) == "07")
                                        {
                                            _CustomerPhoneMobile = telephone2;
                                        }
                                        else
                                        {
                                            if (!homeMatch)
                                            {
                                                _CustomerPhoneHome = telephone2;
                                            }
                                            else
                                            {
                                                if (!workMatch)
                                                {
                                                    _CustomerPhoneWork = telephone2;
                                                }
                                                else
                                                {
                                                    if (!mobileMatch)
                                                    {
                                                        _CustomerPhoneMobile = telephone2;
                                                    }
                                                    else
                                                    {
                                                        if (homeMatch)
                                                        {
                                                            _CustomerPhoneHome = _CustomerPhoneHome + " " + telephone2;
                                                        }
                                                        else
                                                        {
                                                            _CustomerPhoneHome = telephone2;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {

                                        // Here the whole line is split, so token 0 is the
                                        // "Telephone" label itself. The numbers are taken from
                                        // tokens 1, 2 and 3, and there is no joining of short
                                        // pieces as in the diary branch.
                                        String[] telBits = line2.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                                        if (telBits.Length > 1)
                                        {
                                            _CustomerPhoneHome = telBits[1];
                                        }

                                        if (telBits.Length > 2)
                                        {
                                            _CustomerPhoneWork = telBits[2];
                                        }

                                        // The move of an "07" home or work number into mobile only
                                        // happens when the line gave fewer than four tokens,
                                        // because a fourth token already supplies the mobile.
                                        if (telBits.Length > 3)
                                        {
                                            _CustomerPhoneMobile = telBits[3];
                                        }
                                        else
                                        {
                                            if (_CustomerPhoneHome.Length > 2 && string.IsNullOrEmpty(_CustomerPhoneMobile) && _CustomerPhoneHome.Substring(0, 2) == "07")
                                            {
                                                _CustomerPhoneMobile = _CustomerPhoneHome;
                                                _CustomerPhoneHome = string.Empty;
                                            }
                                            if (_CustomerPhoneWork.Length > 2 && string.IsNullOrEmpty(_CustomerPhoneMobile) && _CustomerPhoneWork.Substring(0, 2) == "07")
                                            {
                                                _CustomerPhoneMobile = _CustomerPhoneWork;
                                                _CustomerPhoneWork = "";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The last line becomes Notes unless it is longer than 14 characters and
                        // begins "payment method". A line of 14 characters or fewer is always
                        // taken, including an empty one.
                        if (lines2[lines2.Count - 1].Length > 14)
                        {
                            
                            if (lines2[lines2.Count - 1].Substring(0, 14).ToLower() != "payment method")
                            {
                                _Notes = lines2[lines2.Count - 1];
                            }
                        }
                        else
                        {
                            _Notes = lines2[lines2.Count - 1];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The job number, message and stack trace go to the upload status log before the
                // exception is rethrown. A constructor calling this method therefore fails as
                // well.
                ConfigMetaData.LastUploadStatus.AddMessage("Error converting HTML on job " + j.JobNo + ", Error Message: " + ex.Message + ", Stacktrace: " + ex.StackTrace, "", 2);
                throw ex;
            }

        }


        /// <summary>
        /// Copies the customer, vehicle, key tag and notes straight from the job record, with no
        /// diary parsing. The collection flag picks which of the job's dates becomes both the event
        /// date and the due-in date.
        /// </summary>
        public Event(KeyServerJob job, bool collection)
        {
            _CustomerAddress1 = job.CustomerAddress1;
            _CustomerAddress2 = job.CustomerAddress2;
            _CustomerAddress3 = job.CustomerAddress3;
            _CustomerAddress4 = job.CustomerAddress4;
            _CustomerPostCode = job.CustomerPostCode;
            _CustomerName = job.CustomerName;
            _CustomerPhoneHome = job.CustomerPhoneHome;
            _CustomerPhoneWork = job.CustomerPhoneWork;
            _CustomerPhoneMobile = job.CustomerPhoneMobile;
            _CustomerEmail = job.CustomerEmail;
            _CustomerInsuranceExcessAmount = job.PaymentExcess;
            _VehicleMakeAndModel = job.VehicleMake + " " + job.VehicleModel;
            _VehicleRegNo = job.VehicleRegNo;
            _JobKeyTag = job.KeyTag;
            _Notes = job.Notes;
            _SpecialNotes = job.SpecialNotes;

            // A collection uses the job's due-in date, name Vehicle Collection and report type 5,
            // with PickUp true. A delivery uses the due-out date, name Vehicle Delivery and report
            // type 6, with PickUp false.
            if (collection)
            {
                _VehicleDueInDate = job.DueInDate;
                _EventDate = job.DueInDate;
                _EventName = "Vehicle Collection";
                _EventReportType = 5;
                _VehicleDueInDate = job.DueInDate;
                _DigitalBasedEvent = true;
                _Collection = true;
                _PickUp = true;
            }
            else
            {
                _VehicleDueInDate = job.DueOutDate;
                _EventDate = job.DueOutDate;
                _EventName = "Vehicle Delivery";
                _EventReportType = 6;
                _VehicleDueInDate = job.DueOutDate;
                _DigitalBasedEvent = true;
                _Collection = false;
                _PickUp = false;
            }

            // Status is still 0 after this constructor, so both flags are false.
            _CustomerDetailsEntered = _Status > 9;
            _VehicleDetailsEntered = _Status > 19;
        }

        /// <summary>
        /// Rebuilds an event from its own XML. When e is given, its values are copied first as a
        /// base, and any key in data then overrides them. Photo parsing can be skipped with
        /// SkipPhotos. The details-entered flags are derived from the parsed Status at the end.
        /// </summary>
        public Event(string data, Event e = null, bool SkipPhotos = false)
        {
            if (e != null)
            {
                this.CopyEvent(e);
            }

            // Each XML.Parse call yields one key and value and hands back the rest of the text.
            // The loop stops once two characters or fewer remain, so trailing whitespace or a lone
            // newline ends it.
            while (data.Length > 2)
            {
                string key, value;
                data = XML.Parse(data, out key, out value);
                if (key != null)
                {
                    switch (key)
                    {
                        // ToXML wraps everything in one Event element, so parsing saved text
                        // arrives here first. The inner content is parsed into a new Event and
                        // copied over this one with CopyEvent. A nested PreviousEvent element is
                        // rebuilt the same way.
                        case "Event":
                            CopyEvent(new Event(value));
                            break;
                        case "EventType":
                            _EventType = value;
                            break;
                        case "TransferredToServer":
                            _TransferredToServer = Parse.ToBool(value);
                            break;
                        case "Hedgehog":
                            _Hedgehog = new VertexStructure(value);
                            break;
                        case "CustomerSignature":
                            _CustomerSignature = new VertexStructure(value);
                            break;
                        case "UserSignature":
                            _UserSignature = new VertexStructure(value);
                            break;
                        case "CustomerSignatureImage":
                            _CustomerSignatureImage = new InterfaceLayer.Image(value, false);
                            break;
                        case "UserSignatureImage":
                            _UserSignatureImage = new InterfaceLayer.Image(value, false);
                            break;
                        case "EventNotes":
                            _EventNotes = NotesListNote.ListFromXML(value);
                            break;
                        case "SpecialNotes":
                            _SpecialNotes = value;
                            break;
                        case "Notes":
                            _Notes = value;
                            break;
                        case "Photos":
                            if (!SkipPhotos)
                            {
                                _Photos = new PhotoList(value, false);
                            }
                            break;
                        case "CustomerSurvey":
                            _CustomerSurvey = CollectionNoteQA.ListFromXML(value);
                            break;
                        case "EventName":
                            _EventName = value;
                            break;
                        case "EventDate":
                            _EventDate = SystemUtils.StringToDateTime(value);
                            break;
                        case "EmployeeName":
                            _EmployeeName = value;
                            break;
                        case "Collection":
                            _Collection = Convert.ToBoolean(value);
                            break;
                        case "CustomerName":
                            _CustomerName = value;
                            break;
                        case "CustomerAddress1":
                            _CustomerAddress1 = value;
                            break;
                        case "CustomerAddress2":
                            _CustomerAddress2 = value;
                            break;
                        case "CustomerAddress3":
                            _CustomerAddress3 = value;
                            break;
                        case "CustomerAddress4":
                            _CustomerAddress4 = value;
                            break;
                        case "CustomerPostCode":
                            _CustomerPostCode = value;
                            break;
                        case "CustomerPhoneHome":
                            _CustomerPhoneHome = value;
                            break;
                        case "CustomerPhoneMobile":
                            _CustomerPhoneMobile = value;
                            break;
                        case "CustomerPhoneWork":
                            _CustomerPhoneWork = value;
                            break;
                        case "CustomerEmail":
                            _CustomerEmail = value;
                            break;
                        case "CustomerDriverLicenceNo":
                            _CustomerDriverLicenceNo = value;
                            break;
                        case "CustomerDriverLicenceExpiryDate":
                            _CustomerDriverLicenceExpiryDate = SystemUtils.StringToDateTime(value);
                            break;
                        case "CustomerDateOfBirth":
                            _CustomerDateOfBirth = SystemUtils.StringToDateTime(value);
                            break;
                        case "JobKeyTag":
                            _JobKeyTag = value;
                            break;
                        case "PaymentMethod":
                            _PaymentMethod = value;
                            break;
                        case "CourtesyCar":
                            _CourtesyCar = Convert.ToBoolean(value);
                            break;
                        case "Mileage":
                            _Mileage = Convert.ToDouble(value);
                            break;
                        case "FuelLevel":
                            _FuelLevel = Convert.ToDouble(value);
                            break;
                        case "HedgehogBackground":
                            _HedgehogBackground = new InterfaceLayer.Image(value, false);
                            break;
                        case "TermsAndConditions":
                            _TermsAndConditions = value;
                            break;
                        case "Documentation":
                            _Documentation = value;
                            break;
                        case "AcceptedDocumentation":
                            _AcceptedDocumentation = Convert.ToBoolean(value);
                            break;
                        case "RetailValue":
                            _RetailValue = Convert.ToDouble(value);
                            break;
                        case "CustomerInsuranceCompany":
                            _CustomerInsuranceCompany = value;
                            break;
                        case "CustomerInsurancePolicyNumber":
                            _CustomerInsurancePolicyNumber = value;
                            break;
                        case "CustomerInsuranceCoverNoteNo":
                            _CustomerInsuranceCoverNoteNo = value;
                            break;
                        case "CustomerInsuranceContactName":
                            _CustomerInsuranceContactName = value;
                            break;
                        case "CustomerInsuranceContactNumber":
                            _CustomerInsuranceContactNumber = value;
                            break;
                        case "CustomerInsuranceExcessAmount":
                            _CustomerInsuranceExcessAmount = Convert.ToDouble(value);
                            break;
                        case "VehicleAllowableDailyMileage":
                            _VehicleAllowableDailyMileage = Convert.ToDouble(value);
                            break;
                        case "VehicleExcessMileageCharge":
                            _VehicleExcessMileageCharge = Convert.ToDouble(value);
                            break;
                        case "VehicleDueInDate":
                            _VehicleDueInDate = SystemUtils.StringToDateTime(value);
                            break;
                        case "VehicleMakeAndModel":
                            _VehicleMakeAndModel = value;
                            break;
                        case "VehicleRegNo":
                            _VehicleRegNo = value;
                            break;
                        case "PickUp":
                            _PickUp = Convert.ToBoolean(value);
                            break;
                        case "ThisEventDoc":
                            _ThisEventDoc = new FileHandler(value, Constants.FilesFolder);
                            break;
                        // The previous event is parsed recursively with its own photos included,
                        // since SkipPhotos is not passed on.
                        case "PreviousEvent":
                            _PreviousEvent = new Event(value);
                            break;
                        case "DigitalBasedEvent":
                            _DigitalBasedEvent = Convert.ToBoolean(value);
                            break;
                        case "Status":
                            _Status = Convert.ToInt32(value);
                            break;
                        case "EventCheckList":
                            _EventCheckList = new CustomCheckList(value);
                            break;
                        case "CustomerContactList":
                            _EventCustomerContacts = new CustomerContactList(value);
                            break;
                        case "VehicleConditionNotes":
                            _VehicleConditionNotes = value;
                            break;
                        case "CustomerDetailsEntered":
                            _CustomerDetailsEntered = Convert.ToBoolean(value);
                            break;
                        case "VehicleDetailsEntered":
                            _VehicleDetailsEntered = Convert.ToBoolean(value);
                            break;
                        // The tag is NumberOfImagesTaken, matching what ToXML writes for this
                        // count.
                        case "NumberOfImagesTaken":
                            _NumberOfImagesAdded = Convert.ToInt32(value);
                            break;
                        case "Report":
                            _Report = new ELROMEXReport(value);
                            break;
                        case "ReportName":
                            _ReportName = value;
                            break;
                        // The estimate lines are replaced in place rather than through the
                        // EstimateDetails setter, so reading them here does not raise Status.
                        case "EstimateDetails":
                            this.PopulateEstimateDetails(value);
                            break;
                        case "EventReportType":
                            _EventReportType = Convert.ToInt32(value);
                            break;
                        // Unknown keys are only logged and otherwise ignored, so extra elements do
                        // not stop parsing.
                        default:
                            Debug.Output("Event: " + Constants.UnknownXML + key);
                            break;
                    }
                }
                else
                {
                    Debug.Output("Event: " + Constants.UnknownXML + key);
                }
            }
            // These derived values replace any CustomerDetailsEntered or VehicleDetailsEntered
            // read above. After loading, the flags follow Status alone: for example, Status 15
            // gives customer true and vehicle false.
            _CustomerDetailsEntered = _Status > 9;
            _VehicleDetailsEntered = _Status > 19;
        }

        /// <summary>
        /// Clears the list and then collects the value of every DetailLine element in order. Any
        /// other element is logged and skipped, so the result holds only estimate lines.
        /// </summary>
        public void PopulateEstimateDetails(string data)
        {
            _EstimateDetails.Clear();
            while (data.Length > 2)
            {
                string key, value;
                data = XML.Parse(data, out key, out value);
                if (key != null && key == "DetailLine")
                {
                    _EstimateDetails.Add(value);
                }
                else
                {
                    Debug.Output("PopulateEstimateDetails: " + Constants.UnknownXML + ": " + key, value);
                }
            }
        }

        /// <summary>
        /// Copies the array into a list in the same order, so callers can remove and join items
        /// while walking it.
        /// </summary>
        static List<string> StringArrayToStringList(string[] input)
        {
            List<string> returnString = new List<string>();
            foreach (string item in input)
            {
                returnString.Add(item);
            }
            return returnString;
        }

        /// <summary>
        /// Looks for the saved file for the job and event name under the preferences folder. It
        /// returns null when neither file exists or the file vanished before opening. eventName
        /// must carry any report name prefix that Save added, or the file will not be found.
        /// </summary>
        public static Event LoadEvent(string JobNo, string eventName)
        {
            string fileName = Constants.GetFullPath(new string[] { Constants.PreferencesFolder, JobNo, "new-" + JobNo + eventName }, 0);
            string fileName2 = Constants.GetFullPath(new string[] { Constants.PreferencesFolder, JobNo, JobNo + eventName }, 0);
            Event e = null;
            // Save writes a new- file, deletes the current one and then moves the new one into
            // place. If only the new- file exists, because the process stopped between those
            // steps, that file is loaded instead.
            if (!File.Exists(fileName2) && File.Exists(fileName))
            {
                fileName2 = fileName;
            }
            if (File.Exists(fileName2))
            {
                try
                {
                    using (FileStream file = new FileStream(fileName2, FileMode.Open, FileAccess.Read))
                    {
                        // The file is decrypted with the AES key from Certificates, and the text
                        // is parsed by the XML constructor.
                        e = new Event(Encryption.AES.DecryptToString(file, Certificates.GetAESKey()));
                    }
                }
                catch (FileNotFoundException)
                {
                    // the file may have been moved before it could be read, ignore and move
                    // on to next event.
                }
                catch (Exception)
                {
                    // Any other failure, whether in decryption or in parsing, leads to reading the
                    // file as plain text and parsing that. An exception from this second attempt
                    // is not caught here.
                    StreamReader fileStream = new StreamReader(fileName2);
                    string data = fileStream.ReadToEnd();
                    fileStream.Close();
                    e = new Event(data);
                }
            }
            return e;
        }

        /// <summary>
        /// Returns a courtesy car event only when the job flags a courtesy car with the string "Y"
        /// and the diary's Courtesy field holds something other than "No". Otherwise it returns
        /// null. The diary's direction is inverted, because the customer's vehicle being collected
        /// means the courtesy car is delivered.
        /// </summary>
        public static Event GetCCEvent(KeyServerJob Job, DateTime eventDate, string employeeName, string inputData)
        {
            Event retEvent = null;
            if (Job.CourtesyCar && Job.CourtesyCarString == "Y")
            {
                string[] dataLines = inputData.Split(new string[] { "|br|" }, StringSplitOptions.None);
                List<string> lines = StringArrayToStringList(dataLines);

                // The last line containing "<b>Courtesy" supplies the text after its closing bold
                // tag. A missing line gives null, and no courtesy event is made.
                string test = GetParameter(lines, "<b>Courtesy");
                if (test != null && test != "No")
                {
                    retEvent = new Event(eventDate, employeeName, inputData, Job);
                    string regNo = string.Empty;
                    string makeModel = string.Empty;
                    // The first space splits the text into registration and make and model, so
                    // "REG123 Small Hatch" gives reg "REG123" and make/model "Small Hatch". Text
                    // without a space is taken whole as the registration, leaving make/model
                    // empty.
                    if (test.Contains(" "))
                    {
                        regNo = test.Substring(0, test.IndexOf(" "));
                        makeModel = test.Substring(test.IndexOf(" ")).Trim();
                    }
                    else
                    {
                        regNo = test;
                    }

                    retEvent.VehicleRegNo = regNo;
                    retEvent.VehicleMakeAndModel = makeModel;
                    retEvent.CustomerEmail = Job.CustomerEmail;
                    retEvent.CourtesyCar = true;
                    // A diary collection becomes a courtesy car delivery, with report type 10 and
                    // the job's delivery value. Any other diary event becomes a courtesy car
                    // collection, with report type 9 and the job's collection value.
                    if (retEvent.EventName == "Vehicle Collection")
                    {
                        retEvent.EventName = "Courtesy Car Delivery";
                        retEvent.EventReportType = 10;
                        retEvent.RetailValue = Job.CourtesyCarDeliveryValue;
                        retEvent.Collection = false;
                        retEvent.DigitalBasedEvent = true;
                    }
                    else
                    {
                        retEvent.EventName = "Courtesy Car Collection";
                        retEvent.EventReportType = 9;
                        retEvent.RetailValue = Job.CourtesyCarCollectionValue;
                        retEvent.Collection = true;
                        string fileName = string.Empty;
                        // For a collection, the earlier delivery's document is fetched. A null
                        // result leaves DigitalBasedEvent as the constructor set it, true. An
                        // empty array sets it to false.
                        byte[] doc = KeyServerInterface.GetPDF(Job, retEvent, out fileName);
                        if (doc != null)
                        {
                            if (doc.Length > 0)
                            {
                                // The text returned through fileName is parsed as event XML to
                                // rebuild the previous event. Its insurance, licence and signature
                                // details are then copied into this one.
                                retEvent.PreviousEvent = new Event(fileName);
                                retEvent.PopulateCurrentFromPrevious();

                                // The document is named from the previous event's registration, an
                                // underscore, its date as yyyyMMddHHmm, then "c" for a collection
                                // or "d" for a delivery, and ".pdf". For example: REG123_ followed
                                // by twelve digits and c.pdf.
                                string docType = "d";
                                if (retEvent.PreviousEvent.Collection)
                                {
                                    docType = "c";
                                }
                                retEvent.PreviousEvent.ThisEventDoc = new FileHandler(doc, fileName, Job.JobNo, retEvent.PreviousEvent.VehicleRegNo + "_" + retEvent.PreviousEvent.EventDate.ToString("yyyyMMddHHmm") + docType + ".pdf", Constants.FilesFolder, true);
                                retEvent.PreviousEvent.ThisEventDoc.JobNo = Job.JobNo;
                                retEvent.DigitalBasedEvent = true;
                            }
                            else
                            {
                                retEvent.DigitalBasedEvent = false;
                            }
                        }
                        // These go through the property setters, which raise Status to at least 10
                        // and then to at least 20 even when assigning false. A new courtesy car
                        // collection therefore leaves here with Status 20 and both flags false.
                        retEvent.CustomerDetailsEntered = retEvent.Status > 9;
                        retEvent.VehicleDetailsEntered = retEvent.Status > 19;
                    }
                }
            }
            return retEvent;
        }

        /// <summary>
        /// Builds one side of a courtesy car change-over from the job's customer details. Car1 is
        /// collected, its previous document is fetched and its details are copied forward. Car2 is
        /// delivered. FullDescription must start with the car's registration and one separator,
        /// with " value " followed by a number and a space later on, or the parsing throws.
        /// </summary>
        public Event(KeyServerJob Job, CourtesyCarChangeOver Ccco, string emp, bool Car1)
        {
            _CustomerName = Job.CustomerName;
            _CustomerPhoneHome = Job.CustomerPhoneHome;
            _CustomerPhoneMobile = Job.CustomerPhoneMobile;
            _CustomerPhoneWork = Job.CustomerPhoneWork;
            _CustomerAddress1 = Job.CustomerAddress1;
            _CustomerAddress2 = Job.CustomerAddress2;
            _CustomerAddress3 = Job.CustomerAddress3;
            _CustomerAddress4 = Job.CustomerAddress4;
            _CustomerPostCode = Job.CustomerPostCode;
            _CourtesyCar = true;
            _EmployeeName = emp;
            if (Car1)
            {
                _EventDate = Ccco.Car1Date;
                _VehicleRegNo = Ccco.Car1RegNo;
                // The registration and the character after it are cut off the front of
                // FullDescription. For "REG123 Small Hatch value 9000 x", this leaves "Small Hatch
                // value 9000 x".
                _VehicleMakeAndModel = Ccco.FullDescription.Substring(Ccco.Car1RegNo.Length + 1, Ccco.FullDescription.Length - (Ccco.Car1RegNo.Length + 1));
                string retValString = _VehicleMakeAndModel.Substring(_VehicleMakeAndModel.IndexOf(" value ") + 7).Trim();
                retValString = retValString.Substring(0, retValString.IndexOf(" ")).Trim();
                // The word after " value " up to the next space is read as an integer, so "9000 x"
                // gives 9000. The make and model is cut back to "Small Hatch". A non-numeric word
                // throws from Convert.ToInt32.
                _RetailValue = Convert.ToInt32(retValString);
                _VehicleMakeAndModel = _VehicleMakeAndModel.Substring(0, _VehicleMakeAndModel.IndexOf(" value "));
                _EventName = "Courtesy Car Collection: " + Ccco.Car1RegNo;
                _EventReportType = 9;
                _PickUp = true;
                // The value that remains on this event is the job's courtesy car collection value,
                // set after the parsed figure.
                _RetailValue = Job.CourtesyCarCollectionValue;
                DigitalBasedEvent = true;
                string fileName = string.Empty;
                // GetPDF receives this partly built event, whose registration, make, date and name
                // are already set. A null or empty document marks the event as not digital.
                byte[] doc = KeyServerInterface.GetPDF(Job, this, out fileName);
                if (doc != null)
                {
                    if (doc.Length > 0)
                    {
                        _PreviousEvent = new Event(fileName);
                        PopulateCurrentFromPrevious();
                        // If the parsed previous event already named its document, that handler is
                        // given the downloaded bytes. Otherwise a new handler is made under the
                        // same naming pattern as in GetCCEvent.
                        if (_PreviousEvent.ThisEventDoc != null)
                        {
                            _PreviousEvent.ThisEventDoc.Value = doc;
                        }
                        else
                        {
                            _PreviousEvent.ThisEventDoc = new FileHandler(doc, fileName, Job.JobNo, _PreviousEvent.VehicleRegNo + "_" + _PreviousEvent.EventDate.ToString("yyyyMMddHHmm") + (_PreviousEvent.Collection ? "c" : "d") + ".pdf", Constants.FilesFolder, true);
                            _PreviousEvent.ThisEventDoc.JobNo = Job.JobNo;
                        }
                        _DigitalBasedEvent = true;
                    }
                    else
                    {
                        _DigitalBasedEvent = false;
                    }
                }
                else
                {
                    _DigitalBasedEvent = false;
                }
            }
            else
            {
                // Car2 is the delivery side, with report type 10 and the job's courtesy car
                // delivery value. No document is fetched and no previous event is set.
                _EventDate = Ccco.Car2Date;
                _VehicleRegNo = Ccco.Car2RegNo;
                _VehicleMakeAndModel = Ccco.FullDescription.Substring(Ccco.Car2RegNo.Length + 1, Ccco.FullDescription.Length - (Ccco.Car2RegNo.Length + 1));
                string retValString = _VehicleMakeAndModel.Substring(_VehicleMakeAndModel.IndexOf(" value ") + 7).Trim();
                retValString = retValString.Substring(0, retValString.IndexOf(" ")).Trim();
                _RetailValue = Convert.ToInt32(retValString);
                _VehicleMakeAndModel = _VehicleMakeAndModel.Substring(0, _VehicleMakeAndModel.IndexOf(" value "));
                _EventName = "Courtesy Car Delivery: " + Ccco.Car2RegNo;
                _EventReportType = 10;
                _PickUp = false;
                _RetailValue = Job.CourtesyCarDeliveryValue;
                _DigitalBasedEvent = true;
            }
            // EventType takes the full name, including the registration, so StatusText and
            // StatusPercent treat a change-over event as a non-estimate. The whole change-over
            // description is kept in Notes.
            _EventType = _EventName;
            _Notes = Ccco.FullDescription;
            _CustomerDetailsEntered = _Status > 9;
            _VehicleDetailsEntered = _Status > 19;
        }

        public String ReportName
        {
            get { return _ReportName; }
            set { _ReportName = value; }
        }

        public Int32 EventReportType
        {
            get { return _EventReportType; }
            set { _EventReportType = value; }
        }

        public Boolean TransferredToServer
        {
            get { return _TransferredToServer; }
            set { _TransferredToServer = value; }
        }

        public String EventType
        {
            get { return _EventType; }
            set { _EventType = value; }
        }

        public Int32 NumberOfImagesAdded
        {
            get { return _NumberOfImagesAdded; }
            set { _NumberOfImagesAdded = value; }
        }

        public VertexStructure Hedgehog
        {
            get { return _Hedgehog; }
            set { _Hedgehog = value; }
        }

        /// <summary>
        /// Setting a customer signature that has at least one line completes the event. Status
        /// below 60 jumps to 60 and EventDate is reset to the current time. A non-courtesy event
        /// then moves straight on to 70, while a courtesy car event stays at 60, which StatusText
        /// shows as Complete, Not Emailed.
        /// </summary>
        public VertexStructure CustomerSignature
        {
            get { return _CustomerSignature; }
            set
            {
                _CustomerSignature = value;
                if (value != null)
                {
                    if (CustomerSignature.Lines.Count > 0 && Status < 60)
                    {
                        Status = 60;
                        EventDate = DateTime.Now;
                    }
                    // This runs even when the signature has no lines. A non-courtesy event already
                    // at 60 is therefore advanced to 70 by any non-null assignment.
                    if (Status == 60 && !CourtesyCar)
                    {
                        Status = 70;
                    }
                }
            }
        }

        public VertexStructure UserSignature
        {
            get { return _UserSignature; }
            set { _UserSignature = value; }
        }

        public InterfaceLayer.Image CustomerSignatureImage
        {
            get { return _CustomerSignatureImage; }
            set { _CustomerSignatureImage = value; }
        }

        public InterfaceLayer.Image UserSignatureImage
        {
            get { return _UserSignatureImage; }
            set { _UserSignatureImage = value; }
        }

        public List<NotesListNote> EventNotes
        {
            get { return _EventNotes; }
            set { _EventNotes = value; }
        }

        public PhotoList Photos
        {
            get
            {
                return _Photos;
            }
            set
            {
                _Photos = value;
            }
        }

        public List<CollectionNoteQA> CustomerSurvey
        {
            get { return _CustomerSurvey; }
            set { _CustomerSurvey = value; }
        }

        public DateTime EventDate
        {
            get { return _EventDate; }
            set { _EventDate = value; }
        }

        public String EmployeeName
        {
            get { return _EmployeeName; }
            set { _EmployeeName = value; }
        }

        /// <summary>
        /// Takes the first letter of the trimmed name and of each word after a space, and repeated
        /// spaces are skipped by the trim inside the loop. For example, "Site Team Lead" gives
        /// "STL". An empty or null name gives an empty string.
        /// </summary>
        public String EmployeeInitials
        {
            get
            {
                string initials = string.Empty;
                if (!string.IsNullOrEmpty(_EmployeeName))
                {
                    string EmpwButFirstPersonUnderscoreName = _EmployeeName.Trim();
                    initials = EmpwButFirstPersonUnderscoreName.Substring(0, 1);
                    while (EmpwButFirstPersonUnderscoreName.Contains(" "))
                    {
                        EmpwButFirstPersonUnderscoreName = EmpwButFirstPersonUnderscoreName.Substring(EmpwButFirstPersonUnderscoreName.IndexOf(" ")).Trim();
                        initials += EmpwButFirstPersonUnderscoreName.Substring(0, 1);
                    }
                }
                return initials;
            }
        }

        public Boolean Collection
        {
            get { return _Collection; }
            set { _Collection = value; }
        }

        public String CustomerName
        {
            get { return _CustomerName; }
            set { _CustomerName = value; }
        }

        public String CustomerAddress1
        {
            get { return _CustomerAddress1; }
            set { _CustomerAddress1 = value; }
        }

        public String CustomerAddress2
        {
            get { return _CustomerAddress2; }
            set { _CustomerAddress2 = value; }
        }

        public String CustomerAddress3
        {
            get { return _CustomerAddress3; }
            set { _CustomerAddress3 = value; }
        }

        public String CustomerAddress4
        {
            get { return _CustomerAddress4; }
            set { _CustomerAddress4 = value; }
        }

        public String CustomerPostCode
        {
            get { return _CustomerPostCode; }
            set { _CustomerPostCode = value; }
        }

        public String CustomerPhoneHome
        {
            get { return _CustomerPhoneHome; }
            set { _CustomerPhoneHome = value; }
        }

        public String CustomerPhoneMobile
        {
            get { return _CustomerPhoneMobile; }
            set { _CustomerPhoneMobile = value; }
        }

        public String CustomerPhoneWork
        {
            get { return _CustomerPhoneWork; }
            set { _CustomerPhoneWork = value; }
        }

        public String CustomerEmail
        {
            get { return _CustomerEmail; }
            set { _CustomerEmail = value; }
        }

        public String JobKeyTag
        {
            get { return _JobKeyTag; }
            set { _JobKeyTag = value; }
        }

        public String PaymentMethod
        {
            get { return _PaymentMethod; }
            set { _PaymentMethod = value; }
        }

        public Boolean CourtesyCar
        {
            get { return _CourtesyCar; }
            set { _CourtesyCar = value; }
        }

        public String Notes
        {
            get { return _Notes; }
            set { _Notes = value; }
        }

        public String SpecialNotes
        {
            get { return _SpecialNotes; }
            set { _SpecialNotes = value; }
        }

        public String EventName
        {
            get { return _EventName; }
            set { _EventName = value; }
        }

        public Double FuelLevel
        {
            get { return _FuelLevel; }
            set { _FuelLevel = value; }
        }

        public Double Mileage
        {
            get { return _Mileage; }
            set { _Mileage = value; }
        }

        public Boolean MilesTrueKilometersFalse
        {
            get { return _MilesTrueKilometersFalse; }
            set { _MilesTrueKilometersFalse = value; }
        }

        public InterfaceLayer.Image HedgehogBackground
        {
            get { return _HedgehogBackground; }
            set { _HedgehogBackground = value; }
        }

        public String TermsAndConditions
        {
            get { return _TermsAndConditions; }
            set { _TermsAndConditions = value; }
        }

        public String Documentation
        {
            get { return _Documentation; }
            set { _Documentation = value; }
        }

        public Boolean AcceptedDocumentation
        {
            get { return _AcceptedDocumentation; }
            set { _AcceptedDocumentation = value; }
        }

        public KeyServerJob Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        public String CustomerDriverLicenceNo
        {
            get { return _CustomerDriverLicenceNo; }
            set { _CustomerDriverLicenceNo = value; }
        }

        public DateTime CustomerDriverLicenceExpiryDate
        {
            get { return _CustomerDriverLicenceExpiryDate; }
            set { _CustomerDriverLicenceExpiryDate = value; }
        }

        public DateTime CustomerDateOfBirth
        {
            get { return _CustomerDateOfBirth; }
            set { _CustomerDateOfBirth = value; }
        }

        public Double RetailValue
        {
            get { return _RetailValue; }
            set { _RetailValue = value; }
        }

        public String CustomerInsuranceCompany
        {
            get { return _CustomerInsuranceCompany; }
            set { _CustomerInsuranceCompany = value; }
        }

        public String CustomerInsurancePolicyNumber
        {
            get { return _CustomerInsurancePolicyNumber; }
            set { _CustomerInsurancePolicyNumber = value; }
        }

        public String CustomerInsuranceCoverNoteNo
        {
            get { return _CustomerInsuranceCoverNoteNo; }
            set { _CustomerInsuranceCoverNoteNo = value; }
        }

        public String CustomerInsuranceContactName
        {
            get { return _CustomerInsuranceContactName; }
            set { _CustomerInsuranceContactName = value; }
        }

        public String CustomerInsuranceContactNumber
        {
            get { return _CustomerInsuranceContactNumber; }
            set { _CustomerInsuranceContactNumber = value; }
        }

        public Double CustomerInsuranceExcessAmount
        {
            get { return _CustomerInsuranceExcessAmount; }
            set { _CustomerInsuranceExcessAmount = value; }
        }

        public Double VehicleAllowableDailyMileage
        {
            get { return _VehicleAllowableDailyMileage; }
            set { _VehicleAllowableDailyMileage = value; }
        }

        public Double VehicleExcessMileageCharge
        {
            get { return _VehicleExcessMileageCharge; }
            set { _VehicleExcessMileageCharge = value; }
        }

        public DateTime VehicleDueInDate
        {
            get { return _VehicleDueInDate; }
            set { _VehicleDueInDate = value; }
        }

        public String VehicleMakeAndModel
        {
            get { return _VehicleMakeAndModel; }
            set { _VehicleMakeAndModel = value; }
        }

        public String VehicleRegNo
        {
            get { return _VehicleRegNo; }
            set { _VehicleRegNo = value; }
        }

        public Boolean PickUp
        {
            get { return _PickUp; }
            set { _PickUp = value; }
        }

        public String VehicleConditionNotes
        {
            get { return _VehicleConditionNotes; }
            set { _VehicleConditionNotes = value; }
        }

        public ELROMEXReport Report
        {
            get { return _Report; }
            set { _Report = value; }
        }

        /// <summary>
        /// Joins the terms and the documentation text with nothing between them and appends three
        /// \par paragraph marks after.
        /// </summary>
        public String AllDocumentation
        {
            get { return _TermsAndConditions + _Documentation + "\\par\\par\\par"; }
        }

        /// <summary>
        /// Writes the event as tab-indented XML under one Event element, indented by Offset.
        /// HeaderDetailsOnly stops after the name, report name, flags and status. StripKnownContent
        /// leaves out the report, photos, hedgehog background, terms and documentation, and is
        /// passed on to the checklist and hedgehog writers. PerformConversion is handed to
        /// Parse.ToXML for text fields.
        /// </summary>
        public String ToXML(string Offset = "", Boolean StripKnownContent = false, Boolean HeaderDetailsOnly = false, Boolean PerformConversion = false)
        {
            String returnString = String.Empty;
            returnString += Offset + "<Event>\n";
            returnString += Offset + "\t<EventName>" + Parse.ToXML(_EventName, PerformConversion) + "</EventName>\n";
            returnString += Offset + "\t<ReportName>" + Parse.ToXML(_ReportName, PerformConversion) + "</ReportName>\n";
            returnString += Offset + "\t<CourtesyCar>" + _CourtesyCar.ToString() + "</CourtesyCar>\n";
            returnString += Offset + "\t<DigitalBasedEvent>" + _DigitalBasedEvent.ToString() + "</DigitalBasedEvent>\n";
            returnString += Offset + "\t<Status>" + _Status.ToString() + "</Status>\n";
            returnString += Offset + "\t<CustomerDetailsEntered>" + _CustomerDetailsEntered.ToString() + "</CustomerDetailsEntered>\n";
            returnString += Offset + "\t<VehicleDetailsEntered>" + _VehicleDetailsEntered.ToString() + "</VehicleDetailsEntered>\n";
            // Everything below is skipped for a header-only write, so such output carries no
            // customer, vehicle, signature or photo data.
            if (!HeaderDetailsOnly)
            {
                returnString += Offset + "\t<EventDate>" + InterfaceLayer.SystemUtils.DateTimeToString(_EventDate) + "</EventDate>\n";
                returnString += Offset + "\t<CustomerName>" + InterfaceLayer.Parse.ToXML(_CustomerName, PerformConversion) + "</CustomerName>\n";
                returnString += Offset + "\t<CustomerAddress1>" + InterfaceLayer.Parse.ToXML(_CustomerAddress1, PerformConversion) + "</CustomerAddress1>\n";
                returnString += Offset + "\t<CustomerAddress2>" + InterfaceLayer.Parse.ToXML(_CustomerAddress2, PerformConversion) + "</CustomerAddress2>\n";
                returnString += Offset + "\t<CustomerAddress3>" + InterfaceLayer.Parse.ToXML(_CustomerAddress3, PerformConversion) + "</CustomerAddress3>\n";
                returnString += Offset + "\t<CustomerAddress4>" + InterfaceLayer.Parse.ToXML(_CustomerAddress4, PerformConversion) + "</CustomerAddress4>\n";
                returnString += Offset + "\t<CustomerPostCode>" + InterfaceLayer.Parse.ToXML(_CustomerPostCode, PerformConversion) + "</CustomerPostCode>\n";
                returnString += Offset + "\t<CustomerPhoneHome>" + InterfaceLayer.Parse.ToXML(_CustomerPhoneHome, PerformConversion) + "</CustomerPhoneHome>\n";
                returnString += Offset + "\t<CustomerPhoneWork>" + InterfaceLayer.Parse.ToXML(_CustomerPhoneWork, PerformConversion) + "</CustomerPhoneWork>\n";
                returnString += Offset + "\t<CustomerPhoneMobile>" + InterfaceLayer.Parse.ToXML(_CustomerPhoneMobile, PerformConversion) + "</CustomerPhoneMobile>\n";
                returnString += Offset + "\t<CustomerEmail>" + InterfaceLayer.Parse.ToXML(_CustomerEmail, PerformConversion) + "</CustomerEmail>\n";
                returnString += Offset + "\t<EmployeeName>" + InterfaceLayer.Parse.ToXML(_EmployeeName, PerformConversion) + "</EmployeeName>\n";
                returnString += Offset + "\t<Collection>" + _Collection.ToString() + "</Collection>\n";
                returnString += Offset + "\t<CustomerDriverLicenceNo>" + InterfaceLayer.Parse.ToXML(_CustomerDriverLicenceNo, PerformConversion) + "</CustomerDriverLicenceNo>\n";
                returnString += Offset + "\t<CustomerDriverLicenceExpiryDate>" + InterfaceLayer.SystemUtils.DateTimeToString(_CustomerDriverLicenceExpiryDate) + "</CustomerDriverLicenceExpiryDate>\n";
                returnString += Offset + "\t<CustomerDateOfBirth>" + InterfaceLayer.SystemUtils.DateTimeToString(_CustomerDateOfBirth) + "</CustomerDateOfBirth>\n";
                returnString += Offset + "\t<JobKeyTag>" + InterfaceLayer.Parse.ToXML(JobKeyTag, PerformConversion) + "</JobKeyTag>\n";
                returnString += Offset + "\t<PaymentMethod>" + InterfaceLayer.Parse.ToXML(PaymentMethod, PerformConversion) + "</PaymentMethod>\n";
                returnString += Offset + "\t<Mileage>" + _Mileage.ToString() + "</Mileage>\n";
                returnString += Offset + "\t<FuelLevel>" + _FuelLevel.ToString() + "</FuelLevel>\n";
                returnString += Offset + "\t<EventType>" + InterfaceLayer.Parse.ToXML(EventType, PerformConversion) + "</EventType>\n";
                returnString += Offset + "\t<CustomerInsuranceCompany>" + InterfaceLayer.Parse.ToXML(CustomerInsuranceCompany, PerformConversion) + "</CustomerInsuranceCompany>\n";
                returnString += Offset + "\t<CustomerInsurancePolicyNumber>" + InterfaceLayer.Parse.ToXML(CustomerInsurancePolicyNumber, PerformConversion) + "</CustomerInsurancePolicyNumber>\n";
                returnString += Offset + "\t<CustomerInsuranceCoverNoteNo>" + InterfaceLayer.Parse.ToXML(CustomerInsuranceCoverNoteNo, PerformConversion) + "</CustomerInsuranceCoverNoteNo>\n";
                returnString += Offset + "\t<CustomerInsuranceContactName>" + InterfaceLayer.Parse.ToXML(CustomerInsuranceContactName, PerformConversion) + "</CustomerInsuranceContactName>\n";
                returnString += Offset + "\t<CustomerInsuranceContactNumber>" + InterfaceLayer.Parse.ToXML(CustomerInsuranceContactNumber, PerformConversion) + "</CustomerInsuranceContactNumber>\n";
                returnString += Offset + "\t<VehicleAllowableDailyMileage>" + VehicleAllowableDailyMileage.ToString() + "</VehicleAllowableDailyMileage>\n";
                returnString += Offset + "\t<CustomerInsuranceExcessAmount>" + CustomerInsuranceExcessAmount.ToString() + "</CustomerInsuranceExcessAmount>\n";
                returnString += Offset + "\t<VehicleExcessMileageCharge>" + VehicleExcessMileageCharge.ToString() + "</VehicleExcessMileageCharge>\n";
                returnString += Offset + "\t<VehicleDueInDate>" + InterfaceLayer.SystemUtils.DateTimeToString(_VehicleDueInDate) + "</VehicleDueInDate>\n";
                returnString += Offset + "\t<VehicleMakeAndModel>" + InterfaceLayer.Parse.ToXML(_VehicleMakeAndModel, PerformConversion) + "</VehicleMakeAndModel>\n";
                returnString += Offset + "\t<VehicleRegNo>" + InterfaceLayer.Parse.ToXML(_VehicleRegNo, PerformConversion) + "</VehicleRegNo>\n";
                returnString += Offset + "\t<RetailValue>" + _RetailValue.ToString() + "</RetailValue>\n";
                returnString += Offset + "\t<PickUp>" + _PickUp.ToString() + "</PickUp>\n";
                returnString += Offset + "\t<NumberOfImagesTaken>" + _NumberOfImagesAdded.ToString() + "</NumberOfImagesTaken>\n";
                returnString += Offset + "\t<VehicleConditionNotes>" + InterfaceLayer.Parse.ToXML(_VehicleConditionNotes, PerformConversion) + "</VehicleConditionNotes>\n";
                returnString += Offset + "\t<Notes>" + _Notes + "</Notes>\n";
                returnString += Offset + "\t<SpecialNotes>" + InterfaceLayer.Parse.ToXML(_SpecialNotes, PerformConversion) + "</SpecialNotes>\n";
                // The report is written only when present and not stripped, inside its own Report
                // element.
                if (_Report != null && !StripKnownContent)
                {
                    returnString += "\t<Report>\n";
                    returnString += _Report.ToXML(Offset + "\t\t", PerformConversion);
                    returnString += "\t</Report>\n";
                }
                if (_EstimateDetails != null && _EstimateDetails.Count > 0)
                {
                    returnString += Offset + "\t<EstimateDetails>\n";
                    foreach (string detLine in _EstimateDetails)
                    {
                        returnString += Offset + "\t\t<DetailLine>" + InterfaceLayer.Parse.ToXML(detLine, PerformConversion) + "</DetailLine>\n";
                    }
                    returnString += Offset + "\t</EstimateDetails>\n";
                }
                // Signature images are embedded inline as base64 text, so they survive a save and
                // load without separate files.
                if (_CustomerSignatureImage != null)
                {
                    returnString += Offset + "\t<CustomerSignatureImage>";
                    returnString += _CustomerSignatureImage.ToBase64(0.85f);
                    returnString += "</CustomerSignatureImage>\n";
                }
                if (_UserSignatureImage != null)
                {
                    returnString += Offset + "\t<UserSignatureImage>";
                    returnString += _UserSignatureImage.ToBase64(0.85f);
                    returnString += "</UserSignatureImage>\n";
                }
                if (EventCheckList != null)
                {
                    returnString += EventCheckList.ToXML(Offset + "\t", "EventCheckList", StripKnownContent, PerformConversion);
                }

                // Only the document's file name is written. The XML constructor rebuilds the
                // handler from that name and the files folder, not from embedded bytes.
                if (_ThisEventDoc != null)
                {
                    returnString += Offset + "\t<ThisEventDoc>" + _ThisEventDoc.FileName + "</ThisEventDoc>\n";
                }

                // The previous event is always written in full, nested one level deeper, with the
                // same strip and conversion options. Parsing it back goes through the Event case
                // of the XML constructor.
                if (_PreviousEvent != null)
                {
                    returnString += Offset + "\t<PreviousEvent>\n";
                    returnString += this.PreviousEvent.ToXML(Offset + "\t", StripKnownContent, false, PerformConversion);
                    returnString += Offset + "\t</PreviousEvent>\n";
                }

                // The hedgehog background is written by file name, and only when its image holds a
                // value. The terms and documentation texts are written in full.
                if (!StripKnownContent)
                {
                    if (_HedgehogBackground != null)
                    {
                        if (_HedgehogBackground.Value != null)
                        {
                            returnString += Offset + "\t<HedgehogBackground>" + _HedgehogBackground.FileName + "</HedgehogBackground>\n";
                        }
                    }
                    returnString += Offset + "\t<TermsAndConditions>" + InterfaceLayer.Parse.ToXML(_TermsAndConditions, PerformConversion) + "</TermsAndConditions>\n";
                    returnString += Offset + "\t<Documentation>" + InterfaceLayer.Parse.ToXML(_Documentation, PerformConversion) + "</Documentation>\n";
                }
                returnString += Offset + "\t<AcceptedDocumentation>" + _AcceptedDocumentation.ToString() + "</AcceptedDocumentation>\n";
                returnString += Offset + "\t<TransferredToServer>" + TransferredToServer.ToString() + "</TransferredToServer>\n";
                // The hedgehog honours StripKnownContent, while both signatures are written in
                // full in every case.
                returnString += VertexStructure.ListToXML(Hedgehog, Offset + "\t", "Hedgehog", StripKnownContent);
                returnString += VertexStructure.ListToXML(CustomerSignature, Offset + "\t", "CustomerSignature", false);
                returnString += VertexStructure.ListToXML(UserSignature, Offset + "\t", "UserSignature", false);
                returnString += NotesListNote.ListToXML(EventNotes, Offset + "\t", "EventNotes");
                if (!StripKnownContent)
                {
                    returnString += _Photos.ToXML(Offset + "\t", PerformConversion);
                }
                returnString += CollectionNoteQA.ListToXML(_CustomerSurvey, Offset + "\t", PerformConversion);
                returnString += _EventCustomerContacts.ToXML(Offset + "\t", false);
                returnString += Offset + "\t<EventReportType>" + _EventReportType.ToString() + "</EventReportType>\n";
            }

            returnString += Offset + "</Event>\n";
            return returnString;
        }

        /// <summary>
        /// Encodes ThisEventXMLString as UTF-8 bytes.
        /// </summary>
        public byte[] ThisEventXML()
        {
            return System.Text.Encoding.UTF8.GetBytes(ThisEventXMLString());
        }

        /// <summary>
        /// Copies insurance, licence, date of birth, mileage terms, excess and the customer's
        /// signature image from the previous event. It returns false and changes nothing when there
        /// is no previous event. Status is left as it was.
        /// </summary>
        public Boolean PopulateCurrentFromPrevious()
        {
            Boolean ok = false;
            if (_PreviousEvent != null)
            {
                _CustomerInsuranceCompany = _PreviousEvent.CustomerInsuranceCompany;
                _CustomerInsurancePolicyNumber = _PreviousEvent.CustomerInsurancePolicyNumber;
                _CustomerInsuranceCoverNoteNo = _PreviousEvent.CustomerInsuranceCoverNoteNo;
                _CustomerInsuranceContactName = _PreviousEvent.CustomerInsuranceContactName;
                _CustomerInsuranceContactNumber = _PreviousEvent.CustomerInsuranceContactNumber;
                _VehicleAllowableDailyMileage = _PreviousEvent.VehicleAllowableDailyMileage;
                _CustomerInsuranceExcessAmount = _PreviousEvent.CustomerInsuranceExcessAmount;
                _VehicleExcessMileageCharge = _PreviousEvent.VehicleExcessMileageCharge;
                _CustomerDriverLicenceNo = _PreviousEvent.CustomerDriverLicenceNo;
                _CustomerDriverLicenceExpiryDate = _PreviousEvent.CustomerDriverLicenceExpiryDate;
                _CustomerDateOfBirth = _PreviousEvent.CustomerDateOfBirth;
                _CustomerSignatureImage = _PreviousEvent.CustomerSignatureImage;
                ok = true;
            }
            return ok;
        }

        /// <summary>
        /// Builds a flat list of event elements with no enclosing root. Text values are inserted as
        /// they stand rather than through Parse.ToXML. The local Offline string is empty, so each
        /// element starts with a single tab.
        /// </summary>
        public String ThisEventXMLString()
        {
            string returnString = String.Empty;
            string Offline = String.Empty;
            returnString += Offline + "\t<EventName>" + _EventName + "</EventName>\n";
            returnString += Offline + "\t<EventDate>" + InterfaceLayer.SystemUtils.DateTimeToString(_EventDate) + "</EventDate>\n";
            returnString += Offline + "\t<EmployeeName>" + _EmployeeName + "</EmployeeName>\n";
            returnString += Offline + "\t<CourtesyCar>" + _CourtesyCar.ToString() + "</CourtesyCar>\n";
            returnString += Offline + "\t<Mileage>" + _Mileage.ToString() + "</Mileage>\n";
            returnString += Offline + "\t<FuelLevel>" + _FuelLevel.ToString() + "</FuelLevel>\n";
            returnString += Offline + "\t<EventType>" + EventType + "</EventType>\n";
            returnString += Offline + "\t<CustomerInsuranceCompany>" + CustomerInsuranceCompany + "</CustomerInsuranceCompany>\n";
            returnString += Offline + "\t<CustomerInsurancePolicyNumber>" + CustomerInsurancePolicyNumber + "</CustomerInsurancePolicyNumber>\n";
            returnString += Offline + "\t<CustomerInsuranceCoverNoteNo>" + CustomerInsuranceCoverNoteNo + "</CustomerInsuranceCoverNoteNo>\n";
            returnString += Offline + "\t<CustomerInsuranceContactName>" + CustomerInsuranceContactName + "</CustomerInsuranceContactName>\n";
            returnString += Offline + "\t<CustomerInsuranceContactNumber>" + CustomerInsuranceContactNumber + "</CustomerInsuranceContactNumber>\n";
            returnString += Offline + "\t<VehicleAllowableDailyMileage>" + VehicleAllowableDailyMileage.ToString() + "</VehicleAllowableDailyMileage>\n";
            returnString += Offline + "\t<CustomerInsuranceExcessAmount>" + CustomerInsuranceExcessAmount.ToString() + "</CustomerInsuranceExcessAmount>\n";
            returnString += Offline + "\t<VehicleExcessMileageCharge>" + VehicleExcessMileageCharge.ToString() + "</VehicleExcessMileageCharge>\n";
            returnString += Offline + "\t<VehicleDueInDate>" + InterfaceLayer.SystemUtils.DateTimeToString(_VehicleDueInDate) + "</VehicleDueInDate>\n";
            returnString += Offline + "\t<VehicleMakeAndModel>" + _VehicleMakeAndModel + "</VehicleMakeAndModel>\n";
            returnString += Offline + "\t<VehicleRegNo>" + _VehicleRegNo + "</VehicleRegNo>\n";
            returnString += Offline + "\t<RetailValue>" + _RetailValue.ToString() + "</RetailValue>\n";
            returnString += Offline + "\t<CustomerDriverLicenceNo>" + _CustomerDriverLicenceNo + "</CustomerDriverLicenceNo>\n";
            returnString += Offline + "\t<CustomerDriverLicenceExpiryDate>" + InterfaceLayer.SystemUtils.DateTimeToString(_CustomerDriverLicenceExpiryDate) + "</CustomerDriverLicenceExpiryDate>\n";
            returnString += Offline + "\t<CustomerDateOfBirth>" + InterfaceLayer.SystemUtils.DateTimeToString(_CustomerDateOfBirth) + "</CustomerDateOfBirth>\n";
            returnString += Offline + "\t<CustomerDetailsEntered>" + _CustomerDetailsEntered.ToString() + "</CustomerDetailsEntered>\n";
            returnString += Offline + "\t<NumberOfImagesAdded>" + _NumberOfImagesAdded.ToString() + "</NumberOfImagesAdded>\n";
            returnString += Offline + "\t<VehicleDetailsEntered>" + _VehicleDetailsEntered.ToString() + "</VehicleDetailsEntered>\n";
            returnString += Offline + "\t<VehicleConditionNotes>" + _VehicleConditionNotes + "</VehicleConditionNotes>\n";
            // The hedgehog is written with no extra indent and never stripped, followed by the
            // checklist when one exists.
            returnString += VertexStructure.ListToXML(Hedgehog, Offline, "Hedgehog", false);
            if (EventCheckList != null)
            {
                returnString += EventCheckList.ToXML(Offline + "\t", "EventCheckList", false, false);
            }
            return returnString;
        }

        public int Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        /// <summary>
        /// Assigning either true or false raises Status to at least 10. The setter never lowers it.
        /// </summary>
        public Boolean CustomerDetailsEntered
        {
            get { return _CustomerDetailsEntered; }
            set
            {
                _CustomerDetailsEntered = value;
                if (_Status < 10)
                {
                    _Status = 10;
                }
            }
        }

        /// <summary>
        /// Assigning either true or false raises Status to at least 20. The setter never lowers it.
        /// </summary>
        public Boolean VehicleDetailsEntered
        {
            get { return _VehicleDetailsEntered; }
            set
            {
                _VehicleDetailsEntered = value;
                if (_Status < 20)
                {
                    _Status = 20;
                }
            }
        }

        /// <summary>
        /// True when the main hedgehog drawing or, for a non-courtesy event, any checklist item
        /// whose type contains "Hedgehog" has a LastModifiedDate after DateTime.MinValue. Reading
        /// it raises Status to 30 when a drawing is found. With a report name set, the result is
        /// replaced by VehicleDetailsEntered, but only after that raise has happened.
        /// </summary>
        public Boolean HedgehogEntered
        {
            get
            {
                Boolean Hedge = false;
                if (_Hedgehog != null && _Hedgehog.LastModifiedDate > DateTime.MinValue)
                {
                    Hedge = true;
                }
                if (!CourtesyCar)
                {
                    if (_EventCheckList != null)
                    {
                        foreach (CustomCheck Check in EventCheckList.Items)
                        {
                            if (Check.ItemType.Contains("Hedgehog"))
                            {
                                // The item's value is parsed as a fresh vertex structure on every
                                // read, so this getter re-parses each hedgehog item each time it
                                // is called.
                                if (new VertexStructure(Check.ItemValue).LastModifiedDate > DateTime.MinValue)
                                {
                                    Hedge = true;
                                }
                            }
                        }
                    }
                }
                if (Hedge)
                {
                    if (_Status < 30)
                    {
                        _Status = 30;
                    }
                }
                // For reported events, the drawing check is overridden. A report name with vehicle
                // details entered gives true even without any drawing.
                if (!String.IsNullOrEmpty(ReportName))
                {
                    Hedge = VehicleDetailsEntered;
                }
                return Hedge;
            }
        }

        /// <summary>
        /// Picks its table by EventType, not EventName. The estimate table covers only 0, 10, 20
        /// and 30 and returns an empty string for any other code. The main table falls back to Not
        /// Complete for codes it does not list, such as 15.
        /// </summary>
        public String StatusText
        {
            get
            {
                String retVal = String.Empty;
                if (_EventType == "Estimate")
                {
                    switch (_Status)
                    {
                        case 0:
                            {
                                retVal = "Not Estimated";
                                break;
                            }
                        case 10:
                            {
                                retVal = "Customer Details Entered";
                                break;
                            }
                        case 20:
                            {
                                retVal = "Vehicle Details Entered";
                                break;
                            }
                        case 30:
                            {
                                retVal = "Estimate Notes Entered";
                                break;
                            }
                    }
                }
                else
                    switch (_Status)
                    {
                        case 0:
                            {
                                retVal = "Not Complete";
                                break;
                            }
                        case 10:
                            {
                                retVal = "Customer Details Entered";
                                break;
                            }
                        case 20:
                            {
                                retVal = "Vehicle Details Entered";
                                break;
                            }
                        case 30:
                            {
                                retVal = Constants.HedgehogName + " Entered";
                                break;
                            }
                        case 40:
                            {
                                retVal = "User Signature Completed";
                                break;
                            }
                        case 49:
                            {
                                retVal = "T&Cs Declined";
                                break;
                            }
                        // Status 50 reads as T&Cs Accepted only when the event carries terms text.
                        // Otherwise it shows the signature stage again.
                        case 50:
                            {
                                if (HasTermsAndConditions)
                                {
                                    retVal = "T&Cs Accepted";
                                }
                                else
                                {
                                    retVal = "User Signature Completed";
                                }
                                break;
                            }
                        // At 60 and 70, only courtesy car events show whether the email has gone.
                        // Other events read plain Complete at both.
                        case 60:
                            {
                                if (_CourtesyCar)
                                {
                                    retVal = "Complete, Not Emailed";
                                }
                                else
                                {
                                    retVal = "Complete";
                                }
                                break;
                            }
                        case 68:
                            {
                                retVal = "Complete";
                                break;
                            }
                        case 69:
                            {
                                retVal = "Complete, Email Drafted";
                                break;
                            }
                        case 70:
                            {
                                if (_CourtesyCar)
                                {
                                    retVal = "Complete, Emailed";
                                }
                                else
                                {
                                    retVal = "Complete";
                                }
                                break;
                            }
                        default:
                            {
                                retVal = "Not Complete";
                                break;
                            }
                    }
                return retVal;
            }
        }

        public CustomCheckList EventCheckList
        {
            get { return _EventCheckList; }
            set { _EventCheckList = value; }
        }
        public CustomerContactList EventCustomerContacts
        {
            get { return _EventCustomerContacts; }
            set { _EventCustomerContacts = value; }
        }

        /// <summary>
        /// Gives a completion fraction between 0 and 1. For estimates, each details flag adds 0.33,
        /// and any Status above 20 gives 1.0. For other events, the two flags and HedgehogEntered
        /// add 0.25 each, and Status above 39, 49 and 59 sets 0.85, 0.9 and 1.0 in turn. Example:
        /// both flags set, no hedgehog and Status 20 gives 0.5.
        /// </summary>
        public Double StatusPercent
        {
            get
            {
                Double statusPercent = 0.0;
                if (EventType == "Estimate")
                {
                    if (CustomerDetailsEntered) { statusPercent += 0.33; }
                    if (VehicleDetailsEntered) { statusPercent += 0.33; }
                    if (_Status > 20)
                    {
                        statusPercent = 1.0;
                    }
                }
                else
                {
                    if (CustomerDetailsEntered) { statusPercent += 0.25; }
                    if (VehicleDetailsEntered) { statusPercent += 0.25; }
                    // Reading HedgehogEntered here can raise Status to 30 as a side effect of
                    // computing the percentage.
                    if (HedgehogEntered) { statusPercent += 0.25; }
                    if (_Status > 39)
                    {
                        statusPercent = 0.85;
                    }
                    if (_Status > 49)
                    {
                        statusPercent = 0.9;
                    }
                    if (_Status > 59)
                    {
                        statusPercent = 1.0;
                    }
                }
                return statusPercent;
            }
        }

        /// <summary>
        /// The event locks from Status 40, the user signature stage, onwards.
        /// </summary>
        public Boolean ReadOnly { get { return _Status > 39; } }

        /// <summary>
        /// Customer details are shown for courtesy car events and for estimates only, judged by
        /// EventName. ShowVehicleDetails below uses the same rule.
        /// </summary>
        public Boolean ShowCustomerDetails
        {
            get
            {
                Boolean returnValue = true;
                if (!CourtesyCar)
                {
                    if (EventName != "Estimate")
                    {
                        returnValue = false;
                    }
                }
                return returnValue;
            }
        }

        public Boolean ShowVehicleDetails
        {
            get
            {
                Boolean returnValue = true;
                if (!CourtesyCar)
                {
                    if (EventName != "Estimate")
                    {
                        returnValue = false;
                    }
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Compares EventName, so an event whose type says Estimate but whose name differs does not
        /// show estimate details.
        /// </summary>
        public Boolean ShowEstimateDetails
        {
            get
            {
                Boolean returnValue = false;
                if (EventName == "Estimate")
                {
                    returnValue = true;
                }
                return returnValue;
            }
        }

        /// <summary>
        /// The first read scans the checklist once. Later reads return the cached item even if the
        /// checklist has changed since. Assigning through the setter replaces the cached item.
        /// </summary>
        public CustomCheck IntHedgeHog
        {
            get
            {
                if (!CheckedForHedgehogs)
                {
                    CheckForHedgeHogs();
                }
                return _IntHedgeHog;
            }
            set { _IntHedgeHog = value; }
        }

        public CustomCheck ExtHedgeHog
        {
            get
            {
                if (!CheckedForHedgehogs)
                {
                    CheckForHedgeHogs();
                }
                return _ExtHedgeHog;
            }
            set { _ExtHedgeHog = value; }
        }

        /// <summary>
        /// If several items share a type, the last one in the list wins. A null checklist leaves
        /// both items null, and the scan is still marked done.
        /// </summary>
        void CheckForHedgeHogs()
        {
            if (_EventCheckList != null)
            {
                foreach (CustomCheck item in _EventCheckList.Items)
                {
                    if (item.ItemType == "ExtHedgehog")
                    {
                        _ExtHedgeHog = item;
                    }
                    if (item.ItemType == "IntHedgehog")
                    {
                        _IntHedgeHog = item;
                    }
                }
            }
            CheckedForHedgehogs = true;
        }

        /// <summary>
        /// The checklist is shown only for non-courtesy, non-estimate events that have at least one
        /// item.
        /// </summary>
        public Boolean ShowCheckList
        {
            get
            {
                Boolean returnValue = false;
                if (!_CourtesyCar)
                {
                    if (EventName != "Estimate")
                    {
                        if (_EventCheckList.Items != null)
                        {
                            if (_EventCheckList.Items.Count > 0)
                            {
                                returnValue = true;
                            }
                        }
                    }
                }

                return returnValue;
            }
        }

        public Boolean ShowCCHedgeHog
        {
            get
            {
                Boolean returnValue = false;
                if (_CourtesyCar)
                {
                    if (EventName != "Estimate")
                    {
                        returnValue = true;
                    }
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Reading IntHedgeHog here can trigger the one-time checklist scan.
        /// </summary>
        public Boolean ShowIntHedgeHog
        {
            get
            {
                Boolean returnValue = false;
                if (!_CourtesyCar && IntHedgeHog != null)
                {
                    if (EventName != "Estimate")
                    {
                        returnValue = true;
                    }
                }

                return returnValue;
            }
        }

        public Boolean ShowExtHedgehog
        {
            get
            {
                Boolean returnValue = false;
                if (!_CourtesyCar && ExtHedgeHog != null)
                {
                    if (EventName != "Estimate")
                    {
                        returnValue = true;
                    }
                }
                return returnValue;
            }
        }

        public Boolean ShowImageMenu
        {
            get { return InterfaceLayer.SystemSettings.IsMultitaskingSupported || ConfigMetaData.PhotoFunctions; }
        }

        /// <summary>
        /// The user signature is offered once the customer details, vehicle details and hedgehog
        /// are all in, before Status 40, and not for estimates. Reading HedgehogEntered here can
        /// raise Status to 30.
        /// </summary>
        public Boolean ShowUserSignature
        {
            get
            {
                return _CustomerDetailsEntered && _VehicleDetailsEntered && HedgehogEntered && _Status < 40 && EventName != "Estimate";
            }
        }

        public Boolean HasTermsAndConditions
        {
            get { return !String.IsNullOrEmpty(_TermsAndConditions); }
        }

        /// <summary>
        /// The terms are shown from Status 40 for a courtesy car delivery or an ordinary
        /// collection, and only if terms text exists. For example, a courtesy car collection or an
        /// ordinary delivery never shows them.
        /// </summary>
        public Boolean ShowTermsAndConditions
        {
            get
            {
                Boolean returnValue = false;
                if (_Status > 39)
                {
                    if ((_CourtesyCar && !_Collection) ||
                        (!_CourtesyCar && _Collection))
                    {
                        returnValue = HasTermsAndConditions;
                    }
                }

                return returnValue;
            }
        }

        /// <summary>
        /// A collection asks for the customer signature from Status 40, straight after the user
        /// signature. Any other event waits for Status 50, and only when it has no terms text.
        /// Estimates never show it.
        /// </summary>
        public Boolean ShowCustomerSignature
        {
            get
            {
                Boolean returnValue = _Status > 49 && String.IsNullOrEmpty(_TermsAndConditions) && EventName != "Estimate";
                if (_Collection)
                {
                    returnValue = _Status > 39 && EventName != "Estimate";

                }
                return returnValue;
            }
        }

        /// <summary>
        /// True only when this event's document holds at least one byte.
        /// </summary>
        public Boolean ShowViewDocumentation
        {
            get
            {
                Boolean returnValue = false;
                if (_ThisEventDoc != null)
                {
                    if (_ThisEventDoc.Value != null)
                    {
                        if (_ThisEventDoc.Value.Length > 0)
                        {
                            returnValue = true;
                        }
                    }
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Emailing needs a completed event, meaning Status 60 or above, plus a non-empty document.
        /// </summary>
        public Boolean ShowEmailDocumentation
        {
            get
            {
                Boolean returnValue = false;
                if (Status > 59 && _ThisEventDoc != null && _ThisEventDoc.Value != null && ThisEventDoc.Value.Length > 0)
                {
                    returnValue = true;
                }

                return returnValue;
            }
        }

        /// <summary>
        /// True only when the previous event's document holds at least one byte.
        /// </summary>
        public Boolean ShowViewPreviousEventDocumentation
        {
            get
            {
                Boolean returnValue = false;
                if (_PreviousEvent != null)
                {
                    if (_PreviousEvent.ThisEventDoc != null)
                    {
                        if (_PreviousEvent.ThisEventDoc.Value != null)
                        {
                            if (_PreviousEvent.ThisEventDoc.Value.Length > 0)
                            {
                                returnValue = true;
                            }
                        }
                    }
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Manual processing is offered only for a courtesy car event that has not started, at
        /// Status 0, and whose type is not Estimate.
        /// </summary>
        public Boolean ShowManualProcessing
        {
            get
            {
                Boolean returnValue = false;
                if (_Status == 0 && _CourtesyCar && EventType != "Estimate")
                {
                    returnValue = true;
                }

                return returnValue;
            }
        }


        /// <summary>
        /// Returns the text after the first "&lt;/b&gt;" on the last line containing searchFor,
        /// trimmed, because later matches overwrite earlier ones. It returns null when no line
        /// matches. Example: "&lt;b&gt;Key Tag:&lt;/b&gt; 42" gives "42". A matching line without
        /// "&lt;/b&gt;" is cut after its third character.
        /// </summary>
        static string GetParameter(List<string> input, string searchFor)
        {
            string retVal = null;
            for (int i = 0; i < input.Count; i++)
            {
                if (input[i].ToString().Contains(searchFor))
                {
                    retVal = input[i];
                    retVal = retVal.Substring(retVal.IndexOf("</b>") + 4).Trim();
                }
            }
            return retVal;
        }

        public FileHandler ThisEventDoc
        {
            get { return _ThisEventDoc; }
            set { _ThisEventDoc = value; }
        }

        public Event PreviousEvent
        {
            get { return _PreviousEvent; }
            set { _PreviousEvent = value; }
        }

        public Boolean DigitalBasedEvent
        {
            get { return _DigitalBasedEvent; }
            set { _DigitalBasedEvent = value; }
        }

        /// <summary>
        /// Assigning a new list raises Status to at least 30, the Estimate Notes Entered stage.
        /// Changing the existing list in place does not.
        /// </summary>
        public List<String> EstimateDetails
        {
            get { return _EstimateDetails; }
            set
            {
                _EstimateDetails = value;
                if (_Status < 30)
                {
                    _Status = 30;
                }
            }
        }

        /// <summary>
        /// Sends this event's estimate details to the key server for the job and returns whatever
        /// text that call reports.
        /// </summary>
        public string UploadEstimateData(KeyServerJob Job)
        {
            return KeyServerInterface.UploadEstimateDetails(Job, this);
        }

        /// <summary>
        /// Copies every field that has a property from input into this event. Lists such as notes,
        /// survey and estimate lines are shared with input, not duplicated. Fields are assigned
        /// directly, so no setter side effects run and Status is copied unchanged.
        /// </summary>
        public void CopyEvent(Event input)
        {
            _EventName = input.EventName;
            _EventDate = input.EventDate;
            _EmployeeName = input.EmployeeName;
            _Status = input.Status;
            _Collection = input.Collection;
            _CustomerName = input.CustomerName;
            _CustomerAddress1 = input.CustomerAddress1;
            _CustomerAddress2 = input.CustomerAddress2;
            _CustomerAddress3 = input.CustomerAddress3;
            _CustomerAddress4 = input.CustomerAddress4;
            _CustomerPostCode = input.CustomerPostCode;
            _CustomerPhoneHome = input.CustomerPhoneHome;
            _CustomerPhoneMobile = input.CustomerPhoneMobile;
            _CustomerPhoneWork = input.CustomerPhoneWork;
            _CustomerEmail = input.CustomerEmail;
            _JobKeyTag = input.JobKeyTag;
            _PaymentMethod = input.PaymentMethod;
            _CourtesyCar = input.CourtesyCar;
            _Notes = input.Notes;
            _SpecialNotes = input.SpecialNotes;
            _TransferredToServer = input.TransferredToServer;
            _EventType = input.EventType;
            _Hedgehog = input.Hedgehog;
            _CustomerSignature = input.CustomerSignature;
            _UserSignature = input.UserSignature;
            _CustomerSignatureImage = input.CustomerSignatureImage;
            _UserSignatureImage = input.UserSignatureImage;
            _EventNotes = input.EventNotes;
            _Photos = input.Photos;
            _CustomerSurvey = input.CustomerSurvey;
            _FuelLevel = input.FuelLevel;
            _Mileage = input.Mileage;
            _MilesTrueKilometersFalse = input.MilesTrueKilometersFalse;
            _HedgehogBackground = input.HedgehogBackground;
            _TermsAndConditions = input.TermsAndConditions;
            _Documentation = input.Documentation;
            _AcceptedDocumentation = input.AcceptedDocumentation;
            _Parent = input.Parent;
            _CustomerDriverLicenceNo = input.CustomerDriverLicenceNo;
            _CustomerDriverLicenceExpiryDate = input.CustomerDriverLicenceExpiryDate;
            _CustomerDateOfBirth = input.CustomerDateOfBirth;
            _RetailValue = input.RetailValue;
            _CustomerInsuranceCompany = input.CustomerInsuranceCompany;
            _CustomerInsurancePolicyNumber = input.CustomerInsurancePolicyNumber;
            _CustomerInsuranceCoverNoteNo = input.CustomerInsuranceCoverNoteNo;
            _CustomerInsuranceContactName = input.CustomerInsuranceContactName;
            _CustomerInsuranceContactNumber = input.CustomerInsuranceContactNumber;
            _CustomerInsuranceExcessAmount = input.CustomerInsuranceExcessAmount;
            _VehicleAllowableDailyMileage = input.VehicleAllowableDailyMileage;
            _VehicleExcessMileageCharge = input.VehicleExcessMileageCharge;
            _VehicleDueInDate = input.VehicleDueInDate;
            _VehicleMakeAndModel = input.VehicleMakeAndModel;
            _VehicleRegNo = input.VehicleRegNo;
            _PickUp = input.PickUp;
            _ThisEventDoc = input.ThisEventDoc;
            _PreviousEvent = input.PreviousEvent;
            _DigitalBasedEvent = input.DigitalBasedEvent;
            _EventCheckList = input.EventCheckList;
            _EventCustomerContacts = input.EventCustomerContacts;
            _VehicleConditionNotes = input.VehicleConditionNotes;
            _CustomerDetailsEntered = input.CustomerDetailsEntered;
            _VehicleDetailsEntered = input.VehicleDetailsEntered;
            // Reading these from input triggers its one-time checklist scan if it has not happened
            // yet. This event's own scan flag is not copied, so it may scan again on first read.
            _IntHedgeHog = input.IntHedgeHog;
            _ExtHedgeHog = input.ExtHedgeHog;
            _NumberOfImagesAdded = input.NumberOfImagesAdded;
            _EstimateDetails = input.EstimateDetails;
            _ReportName = input.ReportName;
            _Report = input.Report;
            _EventReportType = input.EventReportType;
        }

        /// <summary>
        /// Parses a sequence of Event elements into a list, in document order. Anything else is
        /// logged and skipped. Each element's inner text is passed to the XML constructor.
        /// </summary>
        static public List<Event> FromXML(string data)
        {
            string key, value;
            List<Event> eventTypes = new List<Event>();
            while (data.Length > 2)
            {
                data = XML.Parse(data, out key, out value);
                if (key != null && key == "Event")
                {
                    eventTypes.Add(new Event(value));
                }
                else
                {
                    Debug.Output("NewEvents: " + Constants.UnknownXML + key);
                }
            }
            return eventTypes;
        }

        /// <summary>
        /// Saves the full XML, encrypted, under the file name JobNo + ReportName + EventName. For
        /// example, job "1234" with no report and Vehicle Collection saves as "1234Vehicle
        /// Collection". The job folder is created if missing. Any exception is swallowed, and the
        /// method returns false.
        /// </summary>
        public bool Save(string JobNo)
        {
            bool ret = false;
            try
            {
                string fileName = JobNo;
                if (!string.IsNullOrEmpty(_ReportName))
                {
                    fileName = fileName + _ReportName;
                }
                fileName = fileName + _EventName;
                if (!Directory.Exists(Constants.GetFullPath(new string[] { Constants.PreferencesFolder, JobNo }, 0)))
                {
                    Directory.CreateDirectory(Constants.GetFullPath(new string[] { Constants.PreferencesFolder, JobNo }, 0));
                }

                string newFileName = Constants.GetFullPath(new string[] { Constants.PreferencesFolder, JobNo, "new-" + fileName }, 0);
                string currentFileName = Constants.GetFullPath(new string[] { Constants.PreferencesFolder, JobNo, fileName }, 0);
                string data = ToXML("");

                // The data is written to the new- file first, so the current file is only deleted
                // once a complete replacement exists. LoadEvent falls back to the new- file if the
                // move never happened.
                using (FileStream file = new FileStream(newFileName, FileMode.Create))
                {
                    Encryption.AES.Encrypt(data, file, Certificates.GetAESKey());
                    file.Close();
                };

                if (File.Exists(currentFileName))
                {
                    File.Delete(currentFileName);
                }

                File.Move(newFileName, currentFileName);
                ret = true;
            }
            catch (Exception)
            {
                // The caller only learns that the save failed, not why. Files already written or
                // deleted stay as they are.
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Builds its names the same way as Save, and always returns true.
        /// </summary>
        public Boolean Delete(string JobNo)
        {
            // Both the new- temp file and the current file are removed if present. Errors from
            // File.Delete are not caught here, unlike in Save.
            string fileName = JobNo + _ReportName + _EventName;
            string newFileName = Constants.GetFullPath(new string[] { Constants.PreferencesFolder, JobNo, "new-" + fileName }, 0);
            string currentFileName = Constants.GetFullPath(new string[] { Constants.PreferencesFolder, JobNo, fileName }, 0);
            if (File.Exists(newFileName))
            {
                File.Delete(newFileName);
            }
            if (File.Exists(currentFileName))
            {
                File.Delete(currentFileName);
            }
            return true;
        }

        /// <summary>
        /// Wraps each estimate line in a Line element under the OMGWTFASXML root, after an XML
        /// declaration. Lines are inserted as they stand without Parse.ToXML, and an empty list
        /// gives just the declaration and an empty root.
        /// </summary>
        public String EstimateNotesXML()
        {
            string returnStr = string.Empty;
            returnStr += "<?xml version=\"1.0\"?>\n";
            returnStr += "<OMGWTFASXML>\n";
            foreach (string line in _EstimateDetails)
            {
                returnStr += "\t<Line>" + line + "</Line>\n";
            }
            returnStr += "</OMGWTFASXML>\n";
            return returnStr;
        }
    } //  End of Event class  ///////
}
