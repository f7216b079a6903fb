using System;
using System.Collections.Generic;

namespace uk.co.RenbeFen
{
    /// <summary>
    /// A picture placed on a report page (a logo, a diagram background); also the base of the text
    /// component.
    /// </summary>
    public class ELROMEXImage : ELROMEXComponent
    {
        public ELROMEXImage()
        {
        }

        public ELROMEXImage(string data)
        {
            string sType;
            string sValue;
            List<string> sValues;
            while (data.Length > 2)
            {
                data = XML.Parse(data, out sType, out sValue, out sValues);
                SetPropertyValueXML(sType, sValue, sValues);
            }
        }

        public string ToXML(string Offset = "")
        {
            return Offset + "<image>\n" + ToXML(Offset, false) + Offset + "</image>\n";
        }
    }
}
