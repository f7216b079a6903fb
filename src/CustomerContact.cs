using System;

namespace uk.co.RenbeFen
{
    /// <summary>
    /// One customer contact recorded with an event. Its details are kept as the tag/value pairs
    /// they were read with, so the event writes them back unchanged.
    /// </summary>
    public class CustomerContact
    {
        KeyValuePairList _Details = new KeyValuePairList();

        public CustomerContact(string data)
        {
            string theName;
            string theValue;
            while (data.Length > 2)
            {
                data = XML.Parse(data, out theName, out theValue);
                if (!string.IsNullOrEmpty(theName))
                    _Details.Add(new KeyValuePair(theName, theValue));
            }
        }

        public string ToXML(string Offset, bool PerformConversion = false)
        {
            string output = Offset + "<CustomerContact>\n";
            foreach (KeyValuePair detail in _Details)
                output += Offset + "\t<" + detail.Key + ">" + InterfaceLayer.Parse.ToXML(detail.Value, PerformConversion) + "</" + detail.Key + ">\n";
            output += Offset + "</CustomerContact>\n";
            return output;
        }
    }
}
