using System;
using System.Collections.Generic;

namespace uk.co.RenbeFen
{
    /// <summary>
    /// The common part of a report template component: its input type, its text lines, and the
    /// other template properties (position, size and so on), which are kept as read so that ToXML
    /// writes the component back unchanged.
    /// </summary>
    public class ELROMEXComponent
    {
        #region Variable definitions
        string _IOSType = string.Empty;
        List<string> _Lines = new List<string>();
        KeyValuePairList _Properties = new KeyValuePairList();
        #endregion

        public ELROMEXComponent()
        {
        }

        #region Accessor methods
        /// <summary>
        /// The kind of input the component takes on the device (Yes/No, Slider, CustSignature ...);
        /// empty for fixed text.
        /// </summary>
        public string IOSType
        {
            get { return _IOSType; }
        }

        /// <summary>
        /// All lines as one text, separated by newlines.
        /// </summary>
        public string Line
        {
            get { return string.Join("\n", _Lines); }
        }

        public IEnumerable<string> Lines
        {
            get { return _Lines; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// The value to print, or the default when there is none.
        /// </summary>
        public string GetValue(string value, string defaultValue)
        {
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        /// <summary>
        /// Takes one property tag of the template. Attributes of the tag (values) are kept with it.
        /// </summary>
        public void SetPropertyValueXML(string type, string value, List<string> values)
        {
            switch (type)
            {
                case "iostype":
                    _IOSType = value;
                    break;
                case "line":
                    _Lines.Add(value);
                    break;
                default:
                    if (values != null && values.Count > 0)
                        type += " " + string.Join(" ", values);
                    _Properties.Add(new KeyValuePair(type, value));
                    break;
            }
        }

        /// <summary>
        /// The properties of the component, one tab deeper than Offset, for the subclasses to wrap
        /// in their own tag.
        /// </summary>
        public string ToXML(string Offset, bool PerformConversion)
        {
            string s = Offset + "\t<iostype>" + _IOSType + "</iostype>\n";
            foreach (string line in _Lines)
                s += Offset + "\t<line>" + InterfaceLayer.Parse.ToXML(line, PerformConversion) + "</line>\n";
            foreach (KeyValuePair p in _Properties)
                s += Offset + "\t<" + p.Key + ">" + p.Value + "</" + p.Key.Split(' ')[0] + ">\n";
            return s;
        }
        #endregion
    }
}
