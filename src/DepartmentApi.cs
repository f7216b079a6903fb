/*
 * Builds per-department hour totals and department lists for a job, and writes and reads them as
 * XML. The stage constructor takes department names from the server, drops excluded names and
 * numbers the rest from 1. It then adds departments from the employee list that are not already
 * present and sums each stage's hours into the department whose ID matches the stage. The string
 * constructors rebuild the objects with XML.Parse from text that ToXML produces. CompareDepartment
 * and UpdateDepartment compare a department or send it to the server.
 */
using System;
using System.Collections.Generic;

namespace uk.co.RenbeFen
{
    public class IOSDepartmentList
    {
        public List<IOSDepartment> Departments = new List<IOSDepartment>();
        /// <summary>
        /// Set by CompareDepartment and never cleared, so it holds the last failure message.
        /// </summary>
        public string DepartmentError = string.Empty;

        public IOSDepartmentList(IOSStageList input)
        {
            // Exclusion compares the lowercased name, so "Admin" and "ADMIN" are both dropped.
            List<string> departmentNames = KeyServerInterface.GetDept(true);
            List<string> excludedNames = new List<string>();
            excludedNames.Add("non prod");
            excludedNames.Add("admin");
            excludedNames.Add("unused");

            foreach (string name in departmentNames)
            {
                if (!excludedNames.Contains(name.ToLower()))
                {
                    IOSDepartment department = new IOSDepartment();
                    // IDs come from the running count, so excluded names do not use a number.
                    // ["Body","Admin","Paint"] gives Body "1" and Paint "2".
                    department.ID = (Departments.Count + 1).ToString();
                    department.Name = name;
                    Departments.Add(department);
                }
            }

            // The merge runs once per stage, and the found check stops repeats. Only the exact
            // description "Non Prod" is skipped here, so the match is case-sensitive, unlike the
            // earlier filter. Added departments keep the server's DepartmentID.
            List<EmployeeListEmployee> employees = KeyServerInterface.GetEmployeeList(false, "0");
            foreach (IOSStage stage in input.Stages)
            {
                if (employees != null)
                {
                    foreach (EmployeeListEmployee employee in employees)
                    {
                        if (employee.DepartmentDescription != "Non Prod")
                        {
                            bool found = false;
                            foreach (IOSDepartment d in Departments)
                            {
                                if (d.Name == employee.DepartmentDescription) { found = true; }
                            }
                            if (!found)
                            {
                                IOSDepartment department = new IOSDepartment();
                                department.Name = employee.DepartmentDescription;
                                department.ID = employee.DepartmentID;
                                Departments.Add(department);
                            }
                        }
                    }
                }

                IOSDepartment stageDepartment = null;
                // If several departments share the stage's ID, the last match wins.
                foreach (IOSDepartment d in Departments)
                {
                    if (d.ID == stage.OriginalDepartment) { stageDepartment = d; }
                }

                if (stageDepartment != null)
                {
                    // For "O" stages, allowed hours go to BookableOtherCharge and worked hours are
                    // ignored. Two other stages with 2.5 and 1.5 allowed hours add 4.0 to Allowed.
                    if (stage.EstBase == "O")
                    {
                        stageDepartment.BookableOtherCharge += stage.AllowedHours;
                    }
                    else
                    {
                        stageDepartment.Allowed += stage.AllowedHours;
                        stageDepartment.Booked += stage.WorkedHours;
                    }
                }
            }
        }

        public IOSDepartmentList(string data)
        {
            while (data.Length > 2)
            {
                data = XML.Parse(data, out string tag, out string value);
                switch (tag)
                {
                    case "IOSDepartmentList":
                        // A wrapping IOSDepartmentList element is parsed recursively, and its
                        // departments are appended to this list.
                        CopyIOSDepartmentList(new IOSDepartmentList(value));
                        break;

                    case "IOSDepartment":
                        Departments.Add(new IOSDepartment(value));
                        break;

                    default:
                        Debug.Output("IOSDepartmentList: FromXML: Unknown Parameter Name: " + tag);
                        break;
                }
            }
        }

        /// <summary>
        /// Unlike the stage constructor, no names are excluded and no employee departments are
        /// merged in.
        /// </summary>
        public IOSDepartmentList()
        {
            foreach (string name in KeyServerInterface.GetDept(true))
            {
                IOSDepartment department = new IOSDepartment();
                department.ID = (Departments.Count + 1).ToString();
                department.Name = name;
                Departments.Add(department);
            }
        }

        /// <summary>
        /// The same department objects are added, not copies, so changes made through either list
        /// show in both.
        /// </summary>
        private void CopyIOSDepartmentList(IOSDepartmentList input)
        {
            foreach (IOSDepartment d in input.Departments) { Departments.Add(d); }
        }

        public string ToXML(string Offset = "")
        {
            string xml = string.Empty;
            xml += Offset + "<IOSDepartmentList>\n";
            foreach (IOSDepartment d in Departments) { xml += d.ToXML(Offset + "\t"); }
            xml += Offset + "</IOSDepartmentList>\n";
            return xml;
        }

        /// <summary>
        /// The last name match wins, and an unknown name returns "". "Non Prod" maps to "6" only
        /// when it is present in the list.
        /// </summary>
        public string GetID(string name)
        {
            string id = "";
            foreach (IOSDepartment d in Departments)
            {
                if (d.Name == name) { id = d.ID; }
            }

            if (id == "") { return ""; }
            if (name == "Non Prod") { id = "6"; }
            return id;
        }

        public string GetName(string id)
        {
            string name = "";
            // "6" always maps to "Non Prod" without a lookup. Any other unknown ID returns "".
            if (id == "6")
            {
                name = "Non Prod";
            }
            else
            {
                foreach (IOSDepartment d in Departments)
                {
                    if (d.ID == id) { name = d.Name; }
                }
            }
            return name;
        }

        /// <summary>
        /// The department is matched by name. compareLevel is passed through, and a missing name
        /// sets the error and returns false.
        /// </summary>
        public bool CompareDepartment(IOSDepartment updatedDepartment, int compareLevel)
        {
            bool changed = false;
            IOSDepartment existing = null;
            foreach (IOSDepartment d in Departments)
            {
                if (d.Name == updatedDepartment.Name) { existing = d; }
            }

            if (existing != null)
            {
                changed = existing.CompareDepartment(updatedDepartment, compareLevel);
                if (changed) { DepartmentError = "Department has changed"; }
            }
            else
            {
                DepartmentError = "Department does not exist";
            }
            return changed;
        }
    }

    public class IOSDepartment
    {
        private double _Allowed;
        private double _BookableOtherCharge;
        private double _Booked;
        private string _Name = string.Empty;
        private string _ID = string.Empty;

        public IOSDepartment() { }

        public IOSDepartment(string data)
        {
            while (data.Length > 2)
            {
                data = XML.Parse(data, out string tag, out string value);
                switch (tag)
                {
                    case "IOSDepartment":
                        // A nested IOSDepartment element overwrites all five fields of this
                        // object.
                        CopyIOSDepartment(new IOSDepartment(value));
                        break;

                    case "Name":
                        _Name = value;
                        break;

                    case "ID":
                        _ID = value;
                        break;

                    case "Allowed":
                        _Allowed = Convert.ToDouble(value);
                        break;

                    case "Booked":
                        _Booked = Convert.ToDouble(value);
                        break;

                    case "BookableOtherCharge":
                        _BookableOtherCharge = Convert.ToDouble(value);
                        break;

                    default:
                        Debug.Output("IOSDepartment: FromXML: Unknown Parameter Name: " + tag);
                        break;
                }
            }
        }

        public IOSDepartment(IOSDepartment input)
        {
            _Name = input.Name;
            _ID = input.ID;
            _Allowed = input.Allowed;
            _BookableOtherCharge = input.BookableOtherCharge;
            _Booked = input.Booked;
        }

        public void CopyIOSDepartment(IOSDepartment input)
        {
            _Name = input.Name;
            _ID = input.ID;
            _Allowed = input.Allowed;
            _Booked = input.Booked;
            _BookableOtherCharge = input._BookableOtherCharge;
        }

        /// <summary>
        /// A negative compareLevel always returns false. Otherwise the doubles are compared
        /// exactly, field by field.
        /// </summary>
        public bool CompareDepartment(IOSDepartment initialDepartment, int compareLevel)
        {
            bool changed = false;
            if (compareLevel >= 0)
            {
                if (Allowed != initialDepartment.Allowed) { changed = true; }
                if (BookableOtherCharge != initialDepartment.BookableOtherCharge) { changed = true; }
                if (Booked != initialDepartment.Booked) { changed = true; }
                if (ID != initialDepartment.ID) { changed = true; }
                if (Name != initialDepartment.Name) { changed = true; }
            }
            return changed;
        }

        public string ToXML(string Offset = "")
        {
            string xml = string.Empty;
            xml += Offset + "<IOSDepartment>\n";
            xml += Offset + "\t<Name>" + _Name + "</Name>\n";
            xml += Offset + "\t<ID>" + _ID + "</ID>\n";
            // Values are written with two decimals, so 1.234 becomes "1.23". A department reparsed
            // from XML can then compare as changed against the unrounded original.
            xml += Offset + "\t<Allowed>" + _Allowed.ToString("0.00") + "</Allowed>\n";
            xml += Offset + "\t<Booked>" + _Booked.ToString("0.00") + "</Booked>\n";
            xml += Offset + "\t<BookableOtherCharge>" + _BookableOtherCharge.ToString("0.00") + "</BookableOtherCharge>\n";
            xml += Offset + "</IOSDepartment>\n";
            return xml;
        }

        /// <summary>
        /// The job, the original department and this department's new values are passed to the
        /// server, which returns a stage list.
        /// </summary>
        public IOSStageList UpdateDepartment(KeyServerJob Job, IOSDepartment OriginalDepartment)
        {
            return KeyServerInterface.SetDepartmentHours(Job, OriginalDepartment, this);
        }

        public string Name { get { return _Name; } set { _Name = value; } }
        public string ID { get { return _ID; } set { _ID = value; } }
        public double Allowed { get { return _Allowed; } set { _Allowed = value; } }
        public double BookableOtherCharge { get { return _BookableOtherCharge; } set { _BookableOtherCharge = value; } }
        public double Booked { get { return _Booked; } set { _Booked = value; } }

        /// <summary>
        /// The colour is looked up from the ID on every access and is not cached.
        /// </summary>
        public float[] StageColor { get { return Stage.GetStageColor(_ID); } }
    }
}
