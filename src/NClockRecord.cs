using System;
using System.Collections.Generic;
using System.Linq;

namespace uk.co.RenbeFen
{
    /// <summary>
    /// One clock-on/off exchange with the server. The string fields travel back and forth, so their
    /// defaults matter to what is sent.
    /// </summary>
    public class NClockRecord
    {
        public string EmployeeID = string.Empty; // the man/lady details

        public string OffJobNumber = string.Empty; // The number of the job they just got off

        public List<string> Stages = new List<string>()  ;  // The stages they clicked while on that job - almost always only one but may not be!

        /// <summary>
        /// Flags are held as "N"/other strings, not bool, so they pass through the exchange
        /// unchanged.
        /// </summary>
        public string Warned = "N";   // Have we warned them?

        public string OnJobNumber = string.Empty;   // The number of the job they just got onto

        public string Stage = string.Empty;  // the stage they clicked for that job

        public string SequenceNumber = string.Empty;  // keeps track of the conversation back and forth to the server

        public string Par = string.Empty;   // parameters that have come over from the server that we need to send back

        public string SQL = string.Empty;       // The SQL statement that is built up between the phone side and the server side.

        public string Message = string.Empty;  // messages to display on the remote/phone side (Such as no jobs match)

        public string Type = string.Empty;     // responce/request creator

        public string Answer = "N";            // the phone side / remote side tells us what the answer is.

        public string Output = string.Empty;   // a message to tell the user what the result of doing everything was.

        public string Note = string.Empty;  // a job note

        public string OStages = string.Empty; // The stages coded for this user/job

        /// <summary>
        /// Stages always starts with 24 entries of "H", so indexes 0 to 23 can be used without
        /// checking Count.
        /// </summary>
        public NClockRecord()
        {
            while (Stages.Count < 24) Stages.Add("H");
        }

        public override string ToString()
        {
            string Out = "NClockRecord: EmployeeID=" + EmployeeID;
            Out += ", OffJobNumber=" + OffJobNumber;
            Out += ", Stages=";
            foreach (string Stage in Stages)
            {
                // The stages are joined with no separator, so the count and each value must be
                // read by position.
                Out += Stage ?? "(Null)";  // (Null) if there is nothing there.
            }
            Out += ", Warned=" + Warned;
            Out += ", OnJobNumber=" + OnJobNumber;
            Out += ", Stage=" + this.Stage;
            Out += ", SequenceNumber=" + SequenceNumber;
            Out += ", Par=" + Par;
            Out += ", Answer=" + Answer;
            Out += ", SQL=" + SQL;
            Out += ", Note=" + Note;
            Out += ", OStages=" + OStages;
            Out += ", Message=" + Message;
            Out += ", Type=" + Type;
            Out += ", Output=" + Output;

            return Out;
        }
    }
}
