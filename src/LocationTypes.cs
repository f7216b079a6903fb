/*
 * Holds workshop and location lookup entries parsed from tag-based text and writes them back in
 * the same shape. The list constructor walks the text with XML.Parse. It recurses into WkLcXML
 * wrappers and turns each WORKSHOP or LOCATION element into a LocationType whose category is the
 * element name. ToXML on the list and on each entry produces that wrapper and those elements
 * again. Lookups match on both id and category, since the same id can appear in both categories,
 * and they treat id 0 and the description "All" as a catch-all.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace uk.co.RenbeFen {

    public class LocationTypes : List<LocationType> {
        public LocationTypes() : base() { }
        /// <summary>
        /// Each XML.Parse call returns the text left after the first element, so the loop ends once
        /// two characters or fewer remain; elements with any other name are skipped.
        /// </summary>
        public LocationTypes(string data) : base() {
            while (data.Length > 2) {
                data = XML.Parse(data, out string title, out string value);
                if (title != null) {
                    switch (title) {
                        case "WkLcXML":
                            // A nested wrapper is parsed by a new list and its entries are
                            // appended, so they join this list and are sorted along with it.
                            AddRange(new LocationTypes(value));
                            break;
                        case "WORKSHOP":
                            Add(new LocationType(value, title));
                            break;
                        case "LOCATION":
                            Add(new LocationType(value, title));
                            break;
                    }
                }
                // The sort runs after every element, keeping entries grouped by category in string
                // order (so LOCATION comes before WORKSHOP) and by ascending id within each
                // category.
                Sort((x, y) => (x.LocationCategory == y.LocationCategory)
                    ? x.LocationId.CompareTo(y.LocationId)
                    : x.LocationCategory.CompareTo(y.LocationCategory));
            }
        }

        public string ToXML(string Offset = "") {
            string xml = string.Empty;
            // An empty list writes nothing, not even an empty WkLcXML wrapper.
            if (this.Count > 0) {
                xml = xml + Offset + "<WkLcXML>\n";
                foreach (LocationType p in this) {
                    xml += p.ToXML(Offset + "\t");
                }
                xml = xml + Offset + "</WkLcXML>\n";

            }
            return xml;
        }

        public string DescriptionFromId(int Id, string Category) {
            string ret = null;
            // Id 0 maps to "All" in any category, even with no such entry; if nothing matches the
            // result is null, and with duplicate ids the first in list order wins.
            if (Id == 0) { return "All"; }
            foreach (LocationType lt in this) {
                if (lt.LocationId == Id && lt.LocationCategory == Category) {
                    ret = lt.LocationDescription;
                    break;
                }
            }
            return ret;
        }

        public int IdFromDescription(string Description, string Category) {
            int ret = 0;
            // The reverse of DescriptionFromId: "All" maps to 0, but 0 is also returned when
            // nothing matches, so callers cannot tell the two cases apart by the result.
            if (Description == "All") { return ret; }
            foreach (LocationType lt in this) {
                if (lt.LocationDescription == Description && lt.LocationCategory == Category) {
                    ret = lt.LocationId;
                    break;
                }

            }
            return ret;
        }

        public int CountInCategory(string Category) {
            int ret = 0;
            foreach (LocationType lt in this) {
                if (lt.LocationCategory == Category) { ret++; }
            }
            return ret;
        }

        public bool CompareCategories(LocationTypes inputTypes, string Category = "") {
            bool ret = true; //Assume they are the same
            // The default category "" compares only entries whose category is empty; for example
            // two WORKSHOP entries on each side with the same ids but one differing description
            // still gives false.
            if (this.CountInCategory(Category) != inputTypes.CountInCategory(Category)) { ret = false; } //The counts differ so return false
            else {
                foreach (LocationType lt in this) {
                    // Entries from other categories are skipped; each entry in the category must
                    // match the description held for its id in the other list.
                    if (lt.LocationCategory == Category && lt.LocationDescription != inputTypes.DescriptionFromId(lt.LocationId, Category)) {
                        ret = false;
                        break; // dont look any further we are gone - they must be different.
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Descriptions come back in list order, and inactive entries are left out unless
        /// IncludeTerminatedSites is true.
        /// </summary>
        public List<string> DescriptionsFromCategory(string Category, bool IncludeTerminatedSites = false) {
            List<string> ret = new List<string>();
            foreach (LocationType loc in this) {
                if (loc.LocationCategory == Category) {
                    if (IncludeTerminatedSites || loc.Active) {
                        ret.Add(loc.LocationDescription);
                    }
                }
            }
            return ret;
        }
    }

    public class LocationType {
        public string LocationCategory { get; set; }
        public int LocationId { get; set; }
        public string LocationDescription { get; set; }

        public bool Active { get; set; }

        /// <summary>
        /// An empty entry gets id -1, unlike one parsed from data with no id element, which keeps
        /// the default 0.
        /// </summary>
        public LocationType() {
            LocationCategory = "";
            LocationId = -1;
            LocationDescription = "";
            Active = false;
        }

        /// <summary>
        /// The category comes from the caller, not from the data; Active is the negation of the
        /// dead value and stays false if no dead element appears.
        /// </summary>
        public LocationType(string data, string locationCategory = "") {
            this.LocationCategory = locationCategory;
            while (data.Length > 2) {
                data = XML.Parse(data, out string title, out string value);
                if (title != null) {
                    switch (title) {
                        case "id":
                            LocationId = InterfaceLayer.Parse.ToInteger(value);
                            break;
                        case "desc":
                            LocationDescription = value;
                            break;
                        case "dead":
                            Active = !InterfaceLayer.Parse.ToBool(value);
                            break;
                    }
                }
            }
        }

        public string ToXML(string Offset = "") {
            string xml = string.Empty;
            xml = xml + Offset + "<" + LocationCategory + ">\n";
            xml = xml + Offset + "\t" + "<id>" + LocationId.ToString() + "</id>\n";
            xml = xml + Offset + "\t" + "<desc>" + LocationDescription + "</desc>\n";
            // The dead element carries the opposite of Active, matching how the data constructor
            // reads it back.
            xml = xml + Offset + "\t" + "<dead>" + InterfaceLayer.Parse.FromBool(Active, "false", "true") + "</dead>\n";
            xml = xml + Offset + "</" + LocationCategory + ">\n";
            return xml;
        }
    }
}
