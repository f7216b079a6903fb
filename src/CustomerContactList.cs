/*
 * Holds customer contacts read from XML and writes them back. The constructor reads
 * CustomerContact child elements one at a time through XML.Parse and logs any other element name;
 * ToXML wraps each contact's output in a CustomerContactList element.
 */
using System;
using System.Collections.Generic;
using static uk.co.RenbeFen.InterfaceLayer;

namespace uk.co.RenbeFen
{
    public class CustomerContactList:List<CustomerContact>
    {
        public CustomerContactList()
        {
        }
        /// <summary>
        /// data is the list's child content, not text that includes the CustomerContactList
        /// wrapper; each CustomerContact element adds one contact in document order.
        /// </summary>
        public CustomerContactList(string data)
        {
            this.Clear();
            while (data.Length > 2)
            {
                string theName = String.Empty;
                string theValue = String.Empty;
                data = XML.Parse(data, out theName, out theValue);
                if (theName != null)
                {
                    switch (theName)
                    {
                        case "CustomerContact":
                            Add(new CustomerContact(theValue));
                            break;
                        default:
                            Debug.Output("CustomerContactList: " + Constants.UnknownXML + theName);
                            break;
                    }
                }
                else
                {
                    Debug.Output("CustomerContactList: " + Constants.UnknownXML + theName);
                }
            }
        }
        public string ToXML(string Offset, Boolean PerformConversion = false)
        {
            string output = string.Empty;
            // An empty list returns an empty string with no wrapper; PerformConversion is passed
            // to each contact's own ToXML.
            if (this.Count > 0)
            {
                output += Offset + "<CustomerContactList>\n";
                foreach (CustomerContact cont in this)
                {
                    output += cont.ToXML(Offset + "\t", PerformConversion);
                }
                output += Offset + "</CustomerContactList>\n";
            }

            return output;
        }
    }

}
