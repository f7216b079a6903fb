/*
 * Models one job stage for the stage and time sheet screens: its hours, status, operator and lock
 * flags. Derived properties work out remaining hours, whether the stage is finished, display
 * colours from Stage.GetStageColor, display initials and a status line, all recomputed on every
 * read. The string constructor reads child elements through XML.Parse, and ToXML writes the same
 * element names back. The copy constructor uses the same field-by-field copy the parser uses for a
 * wrapped element. CompareStage reports whether a fixed set of fields differs between two stages,
 * and Enabled controls what Selected and Selectable return.
 */
using System;
using static uk.co.RenbeFen.InterfaceLayer;

namespace uk.co.RenbeFen {
    /// <summary>
    /// Summary description for IOSStage
    /// </summary>
    public class IOSStage {
        #region Variable Definitions
        /// <summary>
        /// Sequence in which stages appear on the stage screen
        /// </summary>
        public string SequenceNumber { get; set; }

        /// <summary>
        /// StatusText, OperativeInitialsInitials and LastOperator read this; the latter two treat null as empty.
        /// Stages built by the parameterless constructor leave it null.
        /// </summary>
        public string OperativeInitials { get; set; }

        /// <summary>
        /// Determines if the stage has been completed (even if the allowed and worked hours suggest otherwise)
        /// </summary>
        public bool Complete { get; set; }

        /// <summary>
        /// Time the stage started
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Time the stage finished
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// Name of the stage
        /// </summary>
        public string Department { get; set; }

        /// <summary>
        /// Time allocated in the estimate so far
        /// </summary>
        public double AllowedHours { get; set; }

        /// <summary>
        /// Time mechanically allocated to the stage 
        /// </summary>
        public double BookedHours { get; set; }

        /// <summary>
        /// Time worked on the stage according to iOS
        /// </summary>
        public double WorkedHours { get; set; }

        /// <summary>
        /// Time left to work before the stage runs out of allowed time
        /// </summary>
        public double RemainingHours { get { return AllowedHours - WorkedHours; } }

        public string OriginalDepartment { get; set; }

        /// <summary>
        /// Name of stage according to iOS
        /// </summary>
        public string StageName { get; set; }

        public string EstBase { get; set; }

        public double PercentOfBase { get; set; }

        /// <summary>
        /// Works together with StageLocked: ContinueIndex turns the pair into one index and back,
        /// and a locked stage reads as index 2 whatever this flag holds.
        /// </summary>
        public bool Continue { get; set; }

        public bool StageLocked { get; set; }

        public string StageType { get; set; }

        /// <summary>
        /// This is the initials of the person that the stage has been affected HR-last name option is not supported on the iPad
        /// </summary>
        public string AllocatedTo { get; set; }

        /// <summary>
        /// Stored in XML under the element name OriginalStage rather than OriginalState; the string
        /// constructor and ToXML both use that name, so a rename must change both together.
        /// </summary>
        public string OriginalState { get; set; }

        /// <summary>
        /// MergeStageData in IOSStageList only pairs stages that have this flag set, and in demo
        /// mode it sets the flag on every stage.
        /// </summary>
        public bool Used { get; set; }

        public double MinHours { get; set; }

        public double MaxHours { get; set; }

        /// <summary>
        /// This is the warning for the active stage displayed on the time sheet screen
        /// </summary>
        public string Warning { get; set; }

        /// <summary>
        /// This is the description for the stage. This is always the same as the Stagename atm
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// This is the other charges that are invoiced in this stage
        /// </summary>
        public double OtherCharges { get; set; }

        /// <summary>
        /// Determines if the stage will pass back to the front desk to invoice
        /// </summary>
        public bool ProductiveFinish { get; set; }

        /// <summary>
        /// Order in which stages are completed
        /// </summary>
        public int StageNumber { get; set; }

        /// <summary>
        /// Allocated, Active or blank??
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Starts as empty rather than null because OperativeInitialsInitials and LastOperator read
        /// its Length without a null check, so a null here would throw there whenever
        /// OperativeInitials is null or empty.
        /// </summary>
        public string LastOperatorInitials { get; set; } = string.Empty;

        /// <summary>
        /// Extracts the color of the stage from the department name
        /// </summary>
        public float[] StageColor {
            // Looked up again on each read, so a change to Department shows at once; nothing is
            // cached.
            get { return Stage.GetStageColor(this.Department); }
        }

        /// <summary>
        /// Defaults to true. When false, Selected and Selectable read as false, but the values in
        /// _Selected and _Selectable are kept, so enabling the stage again restores them.
        /// </summary>
        public bool Enabled { get; set; } = true;

        public bool LastAutomaticStage { get; set; }
        public bool LastAvailableStage { get; set; }

        /// <summary>
        /// Backing fields for Selected and Selectable; both start false and are only reached
        /// through those properties.
        /// </summary>
        private bool _Selected = false;
        private bool _Selectable = false;

        /// <summary>
        /// Written by ToXML and read by the string constructor, but CopyIOSStage does not copy it
        /// and CompareStage does not check it; the same holds for StatusChangedToComplete.
        /// </summary>
        public bool Changed { get; set; }

        public bool StatusChangedToComplete { get; set; }

        /// <summary>
        /// Lightens the department colour by moving each of the first three components halfway
        /// towards 1; for example 0.2 becomes 0.2 + (1 - 0.2) / 2 = 0.6, and 1 stays 1.
        /// </summary>
        public float[] WashedOutStageColor {
            get {
                // A fresh four-element array is returned on each read. Only indexes 0 to 2 are
                // filled, so index 3 keeps its default of 0, and the array from GetStageColor is
                // only read.
                float[] returnValue = new float[4];
                float[] originalColor = Stage.GetStageColor(this.Department);

                returnValue[0] = originalColor[0];
                returnValue[0] += (1 - returnValue[0]) / 2;

                returnValue[1] = originalColor[1];
                returnValue[1] += (1 - returnValue[1]) / 2;

                returnValue[2] = originalColor[2];
                returnValue[2] += (1 - returnValue[2]) / 2;

                return returnValue;
            }
        }



        /// <summary>
        /// Returns the status of the stage in string format. to be displayed h
        /// </summary>
        public string StatusText {
            // Builds the label by assigning in turn, so later checks override earlier ones:
            // Complete wins over Active, and Active wins over the allocation or last-operator
            // text. For example AllocatedTo "", Status "A" and OperativeInitials "John Smith" give
            // "Active: JS", and the same stage with Complete set gives "Complete".
            get {
                string returnValue = string.Empty;
                // Only an exact empty string counts as unallocated here; otherwise the allocation
                // is shown through AllocatedToInitials.
                if (AllocatedTo == "") {
                    // When OperativeInitials is non-empty the text uses OperativeInitialsInitials,
                    // so a full name such as "John Smith" is shown as "JS".
                    if (OperativeInitials != "") returnValue = "Last Worked On By " + this.OperativeInitialsInitials;
                    else if (LastOperatorInitials != "") returnValue = "Last Worked On By " + this.LastOperatorInitials;
                } else returnValue = "Allocated To: " + this.AllocatedToInitials;
                if (Status == "A") returnValue = "Active: " + this.OperativeInitialsInitials;
                if (Complete) returnValue = "Complete";

                return returnValue;
            }
        }

        /// <summary>
        /// True when the stage is marked Complete or has no allowed hours left, so a stage can
        /// finish on hours alone: AllowedHours 2.5 and WorkedHours 3 give -0.5, which counts as
        /// finished. A stage with zero allowed hours is finished from the start.
        /// </summary>
        public bool IsFinished {
            get {
                bool returnValue = false;

                if (Complete) returnValue = true;
                if (AllowedHours - WorkedHours <= 0) returnValue = true;

                return returnValue;
            }
        }

        /// <summary>
        /// Returns AllocatedTo unchanged when it is shorter than four characters and already upper
        /// case, such as "JS". Otherwise it takes the first character of the trimmed text and the
        /// first character after each run of spaces. For "John  Smith" the loop cuts at the first
        /// space, trims to "Smith" and adds "S", giving "JS". Letters keep their case, so "john
        /// smith" gives "js", and null or empty gives an empty string.
        /// </summary>
        public string AllocatedToInitials {
            get {
                string returnValue = string.Empty;

                if (!string.IsNullOrEmpty(AllocatedTo)) {
                    if (AllocatedTo.Length < 4 && AllocatedTo == AllocatedTo.ToUpper()) {
                        returnValue = AllocatedTo;
                    } else {
                        string tempValue = AllocatedTo.Trim();
                        returnValue = tempValue.Substring(0, 1);
                        while (tempValue.Contains(" ")) {
                            // Taking the substring from the space and trimming it drops that space
                            // and any that follow it, so repeated spaces between words add only
                            // one initial.
                            tempValue = tempValue.Substring(tempValue.IndexOf(" ")).Trim();
                            returnValue += tempValue.Substring(0, 1);
                        }
                    }
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Turns OperativeInitials into initials by the same rules as AllocatedToInitials. When
        /// OperativeInitials is null or empty it falls back to LastOperatorInitials as stored,
        /// without shortening it.
        /// </summary>
        public string OperativeInitialsInitials {
            get {
                string returnValue = string.Empty;

                if (!string.IsNullOrEmpty(OperativeInitials)) {
                    if (OperativeInitials.Length < 4 && OperativeInitials == OperativeInitials.ToUpper()) {
                        returnValue = OperativeInitials;
                    } else {
                        string tempValue = OperativeInitials.Trim();
                        returnValue = tempValue.Substring(0, 1);
                        while (tempValue.Contains(" ")) {
                            tempValue = tempValue.Substring(tempValue.IndexOf(" ")).Trim();
                            returnValue += tempValue.Substring(0, 1);
                        }
                    }
                } else if (LastOperatorInitials.Length > 0) {
                    returnValue = LastOperatorInitials;
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Like OperativeInitialsInitials but without shortening: a full name in OperativeInitials
        /// is returned as is, and LastOperatorInitials is the fallback when it is null or empty.
        /// </summary>
        public string LastOperator {
            get {
                string returnValue = string.Empty;

                if (!string.IsNullOrEmpty(OperativeInitials)) returnValue = OperativeInitials;
                else if (LastOperatorInitials.Length > 0) returnValue = LastOperatorInitials;

                return returnValue;
            }
        }

        /// <summary>
        /// Maps the two flags to one index: 2 when StageLocked is set, whatever Continue holds,
        /// else 0 when Continue is set and 1 when not. The -1 start value is always overwritten.
        /// </summary>
        public int ContinueIndex {
            get {
                int returnValue = -1;

                if (StageLocked) returnValue = 2;
                else if (Continue) returnValue = 0;
                else returnValue = 1;

                return returnValue;
            }

            // Writing 2 locks the stage and sets Continue, so reading back gives 2. Any other
            // value unlocks it: 0 sets Continue, and every other value, such as 1 or 5, clears it,
            // so 5 reads back as 1.
            set {
                if (value == 2) {
                    this.StageLocked = true;
                    this.Continue = true;
                } else {
                    this.StageLocked = false;
                    if (value == 0) this.Continue = true;
                    else this.Continue = false;
                }
            }
        }

        /// <summary>
        /// Reads false while the stage is disabled. The setter stores the value even then, so it
        /// shows again once Enabled is set back to true.
        /// </summary>
        public bool Selected {
            get { return (Enabled && _Selected); }
            set { _Selected = value; }
        }

        /// <summary>
        /// Gated by Enabled in the same way as Selected.
        /// </summary>
        public bool Selectable {
            get { return (Enabled && _Selectable); }
            set { _Selectable = value; }
        }
        #endregion

        #region Constructor functions
        /// <summary>
        /// Creates an empty stage object, this is what the preferences file currently uses.
        /// </summary>
        public IOSStage() { }

        /// <summary>
        /// Creates a stage object from an XML string
        /// </summary>
        /// <param name="data"></param>
        public IOSStage(string data) {
            // Each pass replaces data with what XML.Parse returns and handles the element name it
            // reports, stopping once two characters or fewer remain. Each known name sets one
            // property. The Convert calls throw on text they cannot read, which ends the
            // constructor with that exception.
            while (data.Length > 2) {
                string[] valuePair = new string[2];
                data = XML.Parse(data, out valuePair[0], out valuePair[1]);
                switch (valuePair[0]) {
                    case "IOSStage":
                        // A stage wrapped in an outer IOSStage element is parsed from its inner
                        // text and copied into this object. This overwrites every field
                        // CopyIOSStage copies, including any set earlier in this loop.
                        CopyIOSStage(new IOSStage(valuePair[1]));
                        break;
                    case "SequenceNumber":
                        this.SequenceNumber = valuePair[1];
                        break;
                    case "OperativeInitials":
                        this.OperativeInitials = valuePair[1];
                        break;
                    case "Complete":
                        this.Complete = Convert.ToBoolean(valuePair[1]);
                        break;
                    case "StartTime":
                        this.StartTime = Convert.ToDateTime(valuePair[1]);
                        break;
                    case "EndTime":
                        this.EndTime = Convert.ToDateTime(valuePair[1]);
                        break;
                    case "Department":
                        this.Department = valuePair[1];
                        break;
                    case "AllowedHours":
                        this.AllowedHours = Convert.ToDouble(valuePair[1]);
                        break;
                    case "BookedHours":
                        this.BookedHours = Convert.ToDouble(valuePair[1]);
                        break;
                    case "WorkedHours":
                        this.WorkedHours = Convert.ToDouble(valuePair[1]);
                        break;
                    case "OriginalDepartment":
                        this.OriginalDepartment = valuePair[1];
                        break;
                    case "StageName":
                        this.StageName = valuePair[1];
                        break;
                    case "EstBase":
                        this.EstBase = valuePair[1];
                        break;
                    case "PercentOfBase":
                        this.PercentOfBase = Convert.ToDouble(valuePair[1]);
                        break;
                    case "Continue":
                        this.Continue = Convert.ToBoolean(valuePair[1]);
                        break;
                    case "StageLocked":
                        this.StageLocked = Convert.ToBoolean(valuePair[1]);
                        break;
                    case "StageType":
                        this.StageType = valuePair[1];
                        break;
                    case "AllocatedTo":
                        this.AllocatedTo = valuePair[1];
                        break;
                    case "OriginalStage":
                        this.OriginalState = valuePair[1];
                        break;
                    case "Used":
                        this.Used = Convert.ToBoolean(valuePair[1]);
                        break;
                    case "MinHours":
                        this.MinHours = Convert.ToDouble(valuePair[1]);
                        break;
                    case "MaxHours":
                        this.MaxHours = Convert.ToDouble(valuePair[1]);
                        break;
                    case "Warning":
                        this.Warning = valuePair[1];
                        break;
                    case "Description":
                        this.Description = valuePair[1];
                        break;
                    // The element is named OtherCharge, singular, to match ToXML, though the
                    // property is OtherCharges.
                    case "OtherCharge":
                        this.OtherCharges = Convert.ToDouble(valuePair[1]);
                        break;
                    case "ProductiveFinish":
                        this.ProductiveFinish = Convert.ToBoolean(valuePair[1]);
                        break;
                    case "StageNumber":
                        this.StageNumber = Convert.ToInt32(valuePair[1]);
                        break;
                    case "Status":
                        this.Status = valuePair[1];
                        break;
                    case "LastAutomaticStage":
                        this.LastAutomaticStage = Convert.ToBoolean(valuePair[1]);
                        break;
                    case "LastAvailableStage":
                        this.LastAvailableStage = Convert.ToBoolean(valuePair[1]);
                        break;
                    case "Changed":
                        this.Changed = Convert.ToBoolean(valuePair[1]);
                        break;
                    case "StatusChangedToComplete":
                        this.StatusChangedToComplete = Convert.ToBoolean(valuePair[1]);
                        break;
                    case "LastOperatorInitials":
                        this.LastOperatorInitials = valuePair[1];
                        break;
                    default:
                        // Unknown element names are logged and skipped rather than stopping the
                        // parse.
                        Debug.Output("IOSStageList: FromXML: Unknown Parameter Name: " + valuePair[0]);
                        break;
                }
            } //end of While data(valuePair[0])
        } //IOSStage from XML

        /// <summary>
        /// Builds a separate stage with the same values as input by way of CopyIOSStage, so the two
        /// objects can then change independently; input must not be null.
        /// </summary>
        public IOSStage(IOSStage input) { CopyIOSStage(input); }

        /// <summary>
        /// Copies each persisted property except Changed and StatusChangedToComplete. Enabled and
        /// the selection flags are not copied either, so they keep whatever this object already
        /// holds, which is true and false on a new stage.
        /// </summary>
        private void CopyIOSStage(IOSStage input) {
            this.SequenceNumber = input.SequenceNumber;
            this.OperativeInitials = input.OperativeInitials;
            this.Complete = input.Complete;
            this.StartTime = input.StartTime;
            this.EndTime = input.EndTime;
            this.Department = input.Department;
            this.AllowedHours = input.AllowedHours;
            this.BookedHours = input.BookedHours;
            this.WorkedHours = input.WorkedHours;
            this.OriginalDepartment = input.OriginalDepartment;
            this.StageName = input.StageName;
            this.EstBase = input.EstBase;
            this.PercentOfBase = input.PercentOfBase;
            this.Continue = input.Continue;
            this.StageLocked = input.StageLocked;
            this.StageType = input.StageType;
            this.AllocatedTo = input.AllocatedTo;
            this.OriginalState = input.OriginalState;
            this.Used = input.Used;
            this.MinHours = input.MinHours;
            this.MaxHours = input.MaxHours;
            this.Warning = input.Warning;
            this.Description = input.Description;
            this.OtherCharges = input.OtherCharges;
            this.ProductiveFinish = input.ProductiveFinish;
            this.StageNumber = input.StageNumber;
            this.Status = input.Status;
            this.LastAutomaticStage = input.LastAutomaticStage;
            this.LastAvailableStage = input.LastAvailableStage;
            this.LastOperatorInitials = input.LastOperatorInitials;
        }
        #endregion

        #region Text handling functions
        /// <summary>
        /// Writes every property the string constructor reads, one element per line, with element
        /// names matching the constructor's cases. Each line is prefixed with Offset, and the child
        /// lines get one extra tab. Null strings become empty element text through concatenation.
        /// Enabled, Selected and Selectable are not written.
        /// </summary>
        public string ToXML(string Offset = "") {
            string returnValue = string.Empty;

            returnValue += Offset + "<IOSStage>\n";
            returnValue += Offset + "\t<SequenceNumber>" + SequenceNumber + "</SequenceNumber>\n";
            returnValue += Offset + "\t<OperativeInitials>" + OperativeInitials + "</OperativeInitials>\n";
            returnValue += Offset + "\t<Complete>" + Complete.ToString() + "</Complete>\n";
            returnValue += Offset + "\t<StartTime>" + StartTime.ToString() + "</StartTime>\n";
            returnValue += Offset + "\t<EndTime>" + EndTime.ToString() + "</EndTime>\n";
            returnValue += Offset + "\t<Department>" + Department + "</Department>\n";
            returnValue += Offset + "\t<AllowedHours>" + AllowedHours.ToString() + "</AllowedHours>\n";
            returnValue += Offset + "\t<BookedHours>" + BookedHours.ToString() + "</BookedHours>\n";
            returnValue += Offset + "\t<WorkedHours>" + WorkedHours.ToString() + "</WorkedHours>\n";
            returnValue += Offset + "\t<OriginalDepartment>" + OriginalDepartment + "</OriginalDepartment>\n";
            returnValue += Offset + "\t<StageName>" + StageName + "</StageName>\n";
            returnValue += Offset + "\t<EstBase>" + EstBase + "</EstBase>\n";
            returnValue += Offset + "\t<PercentOfBase>" + PercentOfBase.ToString() + "</PercentOfBase>\n";
            returnValue += Offset + "\t<Continue>" + Continue.ToString() + "</Continue>\n";
            returnValue += Offset + "\t<StageLocked>" + StageLocked.ToString() + "</StageLocked>\n";
            returnValue += Offset + "\t<StageType>" + StageType + "</StageType>\n";
            returnValue += Offset + "\t<AllocatedTo>" + AllocatedTo + "</AllocatedTo>\n";
            returnValue += Offset + "\t<OriginalStage>" + OriginalState + "</OriginalStage>\n";
            returnValue += Offset + "\t<Used>" + Used.ToString() + "</Used>\n";
            returnValue += Offset + "\t<MinHours>" + MinHours.ToString() + "</MinHours>\n";
            returnValue += Offset + "\t<MaxHours>" + MaxHours.ToString() + "</MaxHours>\n";
            returnValue += Offset + "\t<Warning>" + Warning + "</Warning>\n";
            returnValue += Offset + "\t<Description>" + Description + "</Description>\n";
            returnValue += Offset + "\t<OtherCharge>" + OtherCharges.ToString() + "</OtherCharge>\n";
            returnValue += Offset + "\t<ProductiveFinish>" + ProductiveFinish.ToString() + "</ProductiveFinish>\n";
            returnValue += Offset + "\t<StageNumber>" + StageNumber.ToString() + "</StageNumber>\n";
            returnValue += Offset + "\t<Status>" + Status + "</Status>\n";
            returnValue += Offset + "\t<LastAutomaticStage>" + LastAutomaticStage.ToString() + "</LastAutomaticStage>\n";
            returnValue += Offset + "\t<LastAvailableStage>" + LastAvailableStage.ToString() + "</LastAvailableStage>\n";
            returnValue += Offset + "\t<Changed>" + Changed.ToString() + "</Changed>\n";
            returnValue += Offset + "\t<StatusChangedToComplete>" + StatusChangedToComplete.ToString() + "</StatusChangedToComplete>\n";
            returnValue += Offset + "\t<LastOperatorInitials>" + LastOperatorInitials + "</LastOperatorInitials>\n";
            returnValue += Offset + "</IOSStage>\n";

            return returnValue;
        }//end of ToXML
        #endregion

        #region Validation functions
        /// <summary>
        /// Returns true when any listed field differs between this stage and initialStage. A
        /// compareLevel below 0 skips every check and returns false, and any level from 0 up runs
        /// the same checks. Strings compare ordinally, so null and empty count as different, and
        /// doubles must match exactly. Changed, StatusChangedToComplete, LastOperatorInitials,
        /// Enabled and the selection flags are not compared.
        /// </summary>
        public bool CompareStage(IOSStage initialStage, int compareLevel) {
            bool returnValue = false;

            if (compareLevel >= 0) {
                if (this.AllocatedTo != initialStage.AllocatedTo) returnValue = true;
                if (this.AllocatedToInitials != initialStage.AllocatedToInitials) returnValue = true;
                if (this.AllowedHours != initialStage.AllowedHours) returnValue = true;
                if (this.BookedHours != initialStage.BookedHours) returnValue = true;
                if (this.Complete != initialStage.Complete) returnValue = true;
                if (this.Continue != initialStage.Continue) returnValue = true;
                if (this.StageLocked != initialStage.StageLocked) returnValue = true;
                if (this.Department != initialStage.Department) returnValue = true;
                if (this.Description != initialStage.Description) returnValue = true;
                if (this.EndTime != initialStage.EndTime) returnValue = true;
                if (this.EstBase != initialStage.EstBase) returnValue = true;
                // IsFinished and RemainingHours are derived from Complete, AllowedHours and
                // WorkedHours, which are also compared, so these two checks never change the
                // result by themselves.
                if (this.IsFinished != initialStage.IsFinished) returnValue = true;
                if (this.LastAutomaticStage != initialStage.LastAutomaticStage) returnValue = true;
                if (this.LastAvailableStage != initialStage.LastAvailableStage) returnValue = true;
                if (this.MaxHours != initialStage.MaxHours) returnValue = true;
                if (this.MinHours != initialStage.MinHours) returnValue = true;
                if (this.OperativeInitials != initialStage.OperativeInitials) returnValue = true;
                if (this.OriginalDepartment != initialStage.OriginalDepartment) returnValue = true;
                if (this.OriginalState != initialStage.OriginalState) returnValue = true;
                if (this.OtherCharges != initialStage.OtherCharges) returnValue = true;
                if (this.PercentOfBase != initialStage.PercentOfBase) returnValue = true;
                if (this.ProductiveFinish != initialStage.ProductiveFinish) returnValue = true;
                if (this.RemainingHours != initialStage.RemainingHours) returnValue = true;
                if (this.SequenceNumber != initialStage.SequenceNumber) returnValue = true;
                if (this.StageName != initialStage.StageName) returnValue = true;
                if (this.StageNumber != initialStage.StageNumber) returnValue = true;
                if (this.StageType != initialStage.StageType) returnValue = true;
                if (this.StartTime != initialStage.StartTime) returnValue = true;
                if (this.Status != initialStage.Status) returnValue = true;
                if (this.Used != initialStage.Used) returnValue = true;
                if (this.Warning != initialStage.Warning) returnValue = true;
                if (this.WorkedHours != initialStage.WorkedHours) returnValue = true;
            }

            return returnValue;
        }
        #endregion
    } //end of IOSStage class
} //end of uk.co.RenbeFen namespace
