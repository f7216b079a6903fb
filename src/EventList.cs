/*
 * Holds one job's Events together with header flags for collection, delivery and courtesy car, a
 * date, an EventMan string and a stored progress figure. The data constructor reads XML-style text
 * one tag at a time through XML.Parse, building Events and recursing into a nested "Events" block.
 * ToXML writes the same header tags and each Event back out, so its output can be read back by the
 * constructor. Add and AddRange drop duplicates using different matching keys, and the read-only
 * properties summarise progress, completion and notes across all events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static uk.co.RenbeFen.InterfaceLayer;
using Android.Content;

namespace uk.co.RenbeFen
{
	/// <summary>
	/// A class to hold one single job as a bundle of Events
	/// </summary>
	public class EventList
	{  	//-----------------------------------------------------------------------------------------------
		// Private Fields
		//-----------------------------------------------------------------------------------------------
        bool _Collection = false;
        bool _Delivery = false;
        bool _CourtesyCar = false;
        /// <summary>
        /// Read from XML, written by ToXML and shifted by SetEventProgress; the AllEventsProgress
        /// property does not read it and computes its value from the events instead.
        /// </summary>
        double _AllEventsProgress = 0;
		List<Event> _Items = new List<Event>();
		private DateTime _EventDate = DateTime.MinValue;
        private string _EventMan = String.Empty;

		//-----------------------------------------------------------------------------------------------
		// Constructors
		//-----------------------------------------------------------------------------------------------
		public EventList()
		{
		}
		/// <summary>
		/// Loops while more than two characters remain; XML.Parse returns the rest of the text and
		/// outputs the current tag's name and value. SkipPhotos is handed on to every Event built
		/// here.
		/// </summary>
		public EventList(string data, bool SkipPhotos = false)
		{
			string Name, Value;
			while (data.Length > 2)
			{
				data = XML.Parse(data, out Name, out Value);
				if (Name != null)
				switch (Name)
				{
					// Replaces the whole list with the nested block's events, so any events read
					// earlier at this level are discarded.
					case "Events": _Items = new EventList(Value, SkipPhotos).EventItems; break;
					case "Event": _Items.Add(new Event(Value, null, SkipPhotos)); break;
					case "EventDate": _EventDate = SystemUtils.StringToDateTime(Value); break;
					// Convert.ToBoolean accepts "True" or "False" in any case and throws
					// FormatException on other text.
					case "Collection": _Collection = Convert.ToBoolean(Value); break;
					case "Delivery": _Delivery = Convert.ToBoolean(Value); break;
					case "CourtesyCar": _CourtesyCar = Convert.ToBoolean(Value); break;
					case "AllEventsProgress": _AllEventsProgress = Convert.ToDouble(Value); break;
                    case "EventMan": _EventMan = Value; break;
                    default:
						// Tags with an empty name are skipped silently; only non-empty unknown
						// tags are logged.
						if (Name.Length > 0) Debug.Output("EventList: FromXML: Unknown ParameterName: " + Name);
						break;
				}
			}
		}

        //-----------------------------------------------------------------------------------------------
        // Debug support
        //-----------------------------------------------------------------------------------------------
        public void DebugOutputList(string title)
        {
            foreach (Event evt in _Items)
            {
                // Every event is logged under the same title, so the output shows one ReportName
                // per event.
                Debug.Output(title, evt.ReportName);

            }
        }

		//-----------------------------------------------------------------------------------------------
		// String output
		//-----------------------------------------------------------------------------------------------
        public string ToXML(string Offset, bool StripKnownContent, bool HeaderDetailsOnly = false, bool PerformConversion = false)
        {
            string FinalResult = String.Empty;
            // An empty list gives an empty string, with no header tags and no Events wrapper.
            if (_Items.Count > 0)
            {
                FinalResult += Offset + "<EventDate>" + SystemUtils.DateTimeToString(_EventDate) + "</EventDate>\n";
                FinalResult += Offset + "<EventMan>" + Parse.ToXML(_EventMan, PerformConversion) + "</EventMan>\n";
                // bool.ToString writes "True" or "False", which the constructor's
                // Convert.ToBoolean reads back.
                FinalResult += Offset + "<Collection>" + Collection.ToString() + "</Collection>\n";
                FinalResult += Offset + "<Delivery>" + Delivery.ToString() + "</Delivery>\n";
                FinalResult += Offset + "<CourtesyCar>" + CourtesyCar.ToString() + "</CourtesyCar>\n";
                // Writes the stored field, not the value computed by the AllEventsProgress
                // property.
                FinalResult += Offset + "<AllEventsProgress>" + _AllEventsProgress.ToString() + "</AllEventsProgress>\n";
                FinalResult += Offset + "<Events>\n";

                foreach (Event ev in _Items)
                {
                    // Each event is indented one tab deeper, inside the Events wrapper that the
                    // constructor's "Events" case parses.
                    FinalResult += ev.ToXML(Offset + "\t", StripKnownContent, HeaderDetailsOnly, PerformConversion);
                }
                FinalResult += Offset + "</Events>\n";
            }

            return FinalResult;
        }

		/// <summary>
		/// The loop does not stop at the first match, so the last event with this name is returned,
		/// or null when there is none.
		/// </summary>
		public Event GetEvent(string EventName)
		{
			Event eventItem = null;
			foreach (Event evt in _Items)
				if (evt.EventName == EventName) eventItem = evt;
			return eventItem;
		}

		/// <summary>
		/// Matches on both EventName and ReportName; as above, the last match wins.
		/// </summary>
		public Event GetEvent(Event eventHeader)
		{
			Event eventItem = null;
			foreach (Event evt in _Items)
				if (evt.EventName == eventHeader.EventName && evt.ReportName == eventHeader.ReportName) eventItem = evt;
			return eventItem;
		}

		/// <summary>
		/// Compares only the calendar day, so events at any time on that date are included; returns
		/// an empty list when nothing matches.
		/// </summary>
		public List<Event> GetCCEvents(DateTime eventDate, string eventName)
		{
			List<Event> eventItems = new List<Event>();
			foreach (Event evt in EventItems)
			{
				if (evt.EventName == eventName)
				{
					if (evt.EventDate.Date == eventDate.Date)
					{
						eventItems.Add(evt);
					}
				}
			}

			return eventItems;
		}

        /// <summary>
        /// Unlike GetEvent, this stops at the first courtesy-car event; returns null when there is
        /// none.
        /// </summary>
        public Event CCEvent()
        {
            Event eventItem = null;
            foreach (Event evt in EventItems)
            {
                if (evt.CourtesyCar == true)
                {
                    eventItem = evt;
                    break;
                }
            }
            return eventItem;
        }
		/// <summary>
		/// An event counts as a duplicate when it falls on the same day with the same EventType and
		/// EmployeeName; duplicates are dropped without any signal.
		/// </summary>
		public void Add(Event e)
		{
			bool DontAdd = false;
			foreach (Event evt in _Items)
				if (e.EventDate.Date == evt.EventDate.Date && e.EventType == evt.EventType && e.EmployeeName == evt.EmployeeName) DontAdd = true;
            if (!DontAdd) _Items.Add(e);

		}
		/// <summary>
		/// Uses a different key from Add: the exact EventDate including time, Collection,
		/// EmployeeName and CourtesyCar, ignoring EventType. Because _Items grows during the loop,
		/// later entries in source are also checked against ones added earlier in the same call.
		/// </summary>
		public void AddRange(List<Event> source)
		{
			foreach (Event e in source)
			{
				bool DontAdd = false;
				foreach (Event evt in _Items)
					if (e.EventDate == evt.EventDate && e.Collection == evt.Collection && e.EmployeeName == evt.EmployeeName && e.CourtesyCar == evt.CourtesyCar) DontAdd = true;
				if (!DontAdd) _Items.Add(e);
			}
		}

		//-----------------------------------------------------------------------------------------------
		// Accessors
		//-----------------------------------------------------------------------------------------------
		public List<Event> EventItems { get { return _Items; } set { _Items = value; } }
		public DateTime EventDate { get { return _EventDate; } set { _EventDate = value; } }

		public bool Collection { get { return _Collection; } set { _Collection = value; } }
		public bool Delivery { get { return _Delivery; } set { _Delivery = value; } }
		public bool CourtesyCar { get { return _CourtesyCar; } set { _CourtesyCar = value; } }

        public string EventMan
        {
            get { return _EventMan; }
            set { _EventMan = value; }
        }
        /// <summary>
        /// True only when every event is digital-based; an empty or null list also gives true.
        /// </summary>
        public bool DigitalBasedEvent
        {
            get
            {
                bool result = true;
                if (_Items != null)
                {
                    foreach (Event evt in _Items)
                    {
                        if (!evt.DigitalBasedEvent) result = false;
                    }
                }

                return result;
            }
        }
        /// <summary>
        /// Averages StatusPercent over the events, for example 0.5 and 1.0 give 0.75. A null list
        /// gives -1 and an empty list counts as 1.
        /// </summary>
        public double AllEventsProgress
        {
            get
            {
                double result = -1;
                if (_Items != null)
                {
                    result = 0;
                    if (_Items.Count > 0)
                    {
                        foreach (Event evt in _Items)
                            result += evt.StatusPercent;
                        result = result / _Items.Count;
                    }
                    else
                        result = 1;
                }
                return result;
            }
        }
        /// <summary>
        /// Finds the event by name and moves the stored figure by swapping that event's share for
        /// the new event's share, each divided by the event count. The stored event itself is not
        /// changed. Returns false when no event has that name.
        /// </summary>
        public bool SetEventProgress(Event e)
        {
            bool result = false;
            Event FindIt = GetEvent(e.EventName);
            if (FindIt != null)
            {
                this._AllEventsProgress = this._AllEventsProgress - (FindIt.StatusPercent / this.EventItems.Count) + (e.StatusPercent / this.EventItems.Count);
                result = true;
            }
            return result;
        }
        public string AllEventsProgressString
        {
            get
            {
                // A negative figure gives an empty string. Below 0.05 reads "Not Started" and
                // above 0.98 reads "Complete"; otherwise the figure is rounded to a percentage,
                // for example 0.456 gives "46% Complete".
                string result = "";
                double EventProgress = this.AllEventsProgress;
                if (EventProgress >= 0)
                {
                    if (EventProgress < 0.05) result = "Not Started";
                    else if (EventProgress > 0.98) result = "Complete";
                    else result = (EventProgress * 100).ToString("#0") + "% Complete";
                }
                return result;
            }
        }
        /// <summary>
        /// True only when every event has a Status of at least 51; an empty or null list gives
        /// true.
        /// </summary>
        public bool AllEventsComplete
        {
            get
            {
                bool result = true;
                if (_Items != null)
                {
                    foreach (Event evt in _Items)
                    {
                        if (evt.Status < 51
                            || (evt.EventType == "Estimate" && evt.Status < 40)) result = false;
                    }
                }

                return result;
            }
        }
        public List<string> AllNotes
        {
            get
            {
                // Collects distinct non-empty notes in the order first seen; IndexOf compares
                // strings case-sensitively.
                List<string> result = new List<string>();

                foreach (Event evt in EventItems)
                {
                    if (!String.IsNullOrEmpty(evt.Notes) && result.IndexOf(evt.Notes) < 0)
                        result.Add(evt.Notes);
                }

                return result;
            }
        }
        public List<string> AllSpecialNotes
        {
            get
            {
                // Same rule as AllNotes, applied to SpecialNotes.
                List<string> result = new List<string>();

                foreach (Event evt in EventItems)
                {
                    if (!string.IsNullOrEmpty(evt.SpecialNotes) && result.IndexOf(evt.SpecialNotes) < 0)
                        result.Add(evt.SpecialNotes);
                }

                return result;
            }
        }
        /// <summary>
        /// An Estimate event needs a Status of at least 30 and any other event needs at least 60;
        /// an empty list gives true.
        /// </summary>
        public bool AllFinished
        {
            get
            {
                bool result = true;

                foreach (Event evt in EventItems)
                {
                    if (evt.EventType == "Estimate")
                    {
                        if (evt.Status < 30) result = false;
                    }
                    else
                    {
                        if (evt.Status < 60) result = false;
                        if (evt.Status < 50 && evt.HasTermsAndConditions) result = false;
                    }
                }

                return result;
            }
        }
    }
}
