/*
 * Holds a job's stages as IOSStage objects, built from XML and written back with ToXML.
 * MergeStageData copies selection state from a StageList onto the stages in order, and
 * IsFinishable checks that every stage is done. CompareStage looks a stage up by StageNumber and
 * records the outcome in StageError. Enabling or disabling all stages changes what their Selected
 * and Selectable properties return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static uk.co.RenbeFen.InterfaceLayer;

namespace uk.co.RenbeFen {
    public class IOSStageList {
        #region Variable definitions
        /// <summary>
        /// This is a list of stages for the job
        /// </summary>
        public List<IOSStage> Stages = new List<IOSStage>();
        /// <summary>
        /// Set by CompareStage when a stage differs or is missing; a comparison that finds no
        /// change leaves the previous message in place.
        /// </summary>
        public string StageError = string.Empty;
        #endregion

        #region Constructor functions
        public IOSStageList() { }
        /// <summary>
        /// An outer IOSStageList element is parsed recursively and its stages are appended to this
        /// list, but its StageError is not carried over. Each IOSStage element adds one new stage
        /// in document order.
        /// </summary>
        public IOSStageList(string data) {
            while (data.Length > 2) {
                string[] valuePair = new string[2];
                data = XML.Parse(data, out valuePair[0], out valuePair[1]);
                switch (valuePair[0]) {
                    case "IOSStageList":
                        CopyIOSStageList(new IOSStageList(valuePair[1]));
                        break;
                    case "IOSStage":
                        Stages.Add(new IOSStage(valuePair[1]));
                        break;
                    case "StageError":
                        StageError = valuePair[1];
                        break;
                    default:
                        Debug.Output("IOSStageList: FromXML: Unknown Parameter Name: " + valuePair[0]);
                        break;
                }
            } //end of While data(valuePair[0])
        } //IOSStageList from XML

        /// <summary>
        /// Copies Stage data read from Expeditor into the cleaned up StageList object
        /// </summary>
        /// <param name="input"></param>
        public void MergeStageData(StageList input) {
            Prompt = input.Prompt;
            int IOSIndex = 0, ELROMEXIndex = 0;

            if (ConfigMetaData.DemoMode) {
                for (IOSIndex = 0; IOSIndex < Stages.Count; IOSIndex++) {
                    Stages[IOSIndex].Used = true;
                    Stages[IOSIndex].Selectable = true;
                }
            }

            // Pairs the first Used stage with the first input stage, the second with the second,
            // and so on, copying Selectable and Selected across. For Used flags true, false, true
            // and two input stages, Stages[0] takes input.Stages[0] and Stages[2] takes
            // input.Stages[1]. The loop ends when either list runs out.
            while (IOSIndex < Stages.Count && ELROMEXIndex < input.Stages.Count) {
                // If fewer used stages remain than input stages, the merge stops at the end of Stages.
                while (IOSIndex < Stages.Count && !Stages[IOSIndex].Used)
                    IOSIndex++;
                if (IOSIndex >= Stages.Count)
                    break;
                Stages[IOSIndex].Selectable = input.Stages[ELROMEXIndex].Selectable;
                Stages[IOSIndex].Selected = input.Stages[ELROMEXIndex].Selected;
                IOSIndex++;
                ELROMEXIndex++;
            }
        } //end of Merge Stage Data
        #endregion

        /// <summary>
        /// Adds the same IOSStage objects that input holds, not copies, after any stages already in
        /// this list.
        /// </summary>
        private void CopyIOSStageList(IOSStageList input) {
            foreach (IOSStage newStage in input.Stages)
                Stages.Add(newStage);
        }

        #region Text handling functions
        /// <summary>
        /// StageError comes first, then each stage indented by one more tab; the element names
        /// match the cases the string constructor reads.
        /// </summary>
        private string ToXML(string Offset = "") {
            string returnValue = string.Empty;

            returnValue += Offset + "<IOSStageList>\n";
            returnValue += Offset + "\t<StageError>" + StageError + "</StageError>\n";
            foreach (IOSStage thisStage in Stages)
                returnValue += thisStage.ToXML(Offset + "\t");
            returnValue += Offset + "</IOSStageList>\n";

            return returnValue;
        }//end of ToXML
        #endregion

        #region Validation functions
        /// <summary>
        /// True only when the list holds at least one stage, every stage is finished and none has
        /// Status "A"; a null or empty list gives false. For example, a stage with no hours left
        /// that is still active keeps the list from finishing.
        /// </summary>
        public bool IsFinishable {
            get {
                bool returnValue = false;

                if (Stages != null && Stages.Count > 0) {
                    returnValue = true;
                    foreach (IOSStage thisStage in Stages)
                        if (!thisStage.IsFinished || thisStage.Status == "A") //Need to catch active stages here too
                            returnValue = false;
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Scans the whole list without stopping, so with duplicate StageNumbers the last match is
        /// used. A missing stage returns true with "Stage does not exist"; otherwise the stored
        /// stage is compared with updatedStage, and a difference sets "Stage has changed".
        /// </summary>
        public bool CompareStage(IOSStage updatedStage, int compareLevel) {
            bool returnValue = false;
            IOSStage initialStage = null;
            foreach (IOSStage thisStage in Stages)
                if (thisStage.StageNumber == updatedStage.StageNumber)
                    initialStage = thisStage;

            if (initialStage != null) {
                returnValue = initialStage.CompareStage(updatedStage, compareLevel);
                if (returnValue)
                    StageError = "Stage has changed";
            } else {
                returnValue = true;
                StageError = "Stage does not exist";
            }

            return returnValue;
        }//end of CompareStage
        #endregion

        #region Accessors
        public string Prompt { get; set; }

        public static List<string> GetDefaultStageList() { return KeyServerInterface.GetDefaultStageList(); }

        /// <summary>
        /// The stored Selected and Selectable values are kept; they read as false until
        /// EnableAllStages runs.
        /// </summary>
        public void DisableAllStages() {
            foreach (IOSStage thisStage in Stages)
                thisStage.Enabled = false;
        }
        
        public void EnableAllStages() {
            foreach (IOSStage thisStage in Stages)
                thisStage.Enabled = true;
        }
        #endregion
    } //end of IOSStageList class
} //end of namespace
