using System;

namespace uk.co.RenbeFen
{
    /// <summary>
    /// One page of a report template: its text, image and SQL components in document order.
    /// </summary>
    public class ELROMEXPage
    {
        ELROMEXComponentList _Components = new ELROMEXComponentList();

        public ELROMEXPage(string data)
        {
            string sType;
            string sValue;
            while (data.Length > 2)
            {
                data = XML.Parse(data, out sType, out sValue);
                switch (sType)
                {
                    case "text": _Components.Add(new ELROMEXText(sValue)); break;
                    case "image": _Components.Add(new ELROMEXImage(sValue)); break;
                    case "sql": _Components.Add(new EMACSSQL(sValue)); break;
                    default: Debug.Output("ELROMEXPage: " + Constants.UnknownXML + sType); break;
                }
            }
        }

        public string ToXML(string Offset)
        {
            string s = Offset + "<page>\n";
            foreach (ELROMEXComponent c in _Components)
            {
                if (c is ELROMEXText)
                    s += ((ELROMEXText)c).ToXML(Offset + "\t");
                else if (c is ELROMEXImage)
                    s += ((ELROMEXImage)c).ToXML(Offset + "\t");
                else if (c is EMACSSQL)
                    s += ((EMACSSQL)c).ToXML(Offset + "\t");
            }
            s += Offset + "</page>\n";
            return s;
        }

        /// <summary>
        /// Adds this page's components to the report's lists by kind: SQL, damage diagrams,
        /// staff and customer signatures, terms, and every other input as a check sheet item.
        /// Fixed text (no input type) goes to none of them.
        /// </summary>
        public void PopulateCheckSheets(ELROMEXComponentList checkSheet, ELROMEXComponentList hedgehogs, ELROMEXComponentList userSignatures,
            ELROMEXComponentList custSignatures, ELROMEXComponentList terms, ELROMEXComponentList sqls)
        {
            foreach (ELROMEXComponent c in _Components)
            {
                if (c is EMACSSQL)
                {
                    sqls.Add(c);
                    continue;
                }
                switch (c.IOSType)
                {
                    case "": break;
                    case "Hedgehog": hedgehogs.Add(c); break;
                    case "StaffSignature": userSignatures.Add(c); break;
                    case "CustSignature": custSignatures.Add(c); break;
                    case "Terms": terms.Add(c); break;
                    default: checkSheet.Add(c); break;
                }
            }
        }
    }
}
