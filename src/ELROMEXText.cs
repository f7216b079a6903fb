/*
 * Holds a text element's font settings on top of the inherited image element and converts them to
 * and from a tagged string. The constructor takes one tag at a time off the input with XML.Parse.
 * It keeps font tags in its own fields and passes every other tag to SetPropertyValueXML. ToXML
 * writes the inherited properties and then the font fields inside a <text> element. GetOutput
 * turns the inherited Line or Lines into display text chosen by IOSType.
 */
using System;
using System.Collections.Generic;

using static uk.co.RenbeFen.InterfaceLayer;

namespace uk.co.RenbeFen
{
    public class ELROMEXText : ELROMEXImage
    {
        float _Leading = 0;
        float _FontSize;
        int _FontColour;
        string _FontName = string.Empty;
        float _CharSpace;
        bool _Bold;
        bool _Italic;
        bool _Underline;

        public ELROMEXText()
        {
        }

        public ELROMEXText(string data)
        {
            string sType;
            string sValue;
            List<string> sValues = new List<string>();
            // Parsing ends once two or fewer characters remain, so a short leftover after the last
            // tag is ignored rather than parsed.
            while (data.Length > 2)
            {
                data = XML.Parse(data, out sType, out sValue, out sValues);

                switch (sType)
                {
                    case "leading":
                        _Leading = (float)Parse.ToFloat(sValue);
                        break;

                    case "fontsize":
                        _FontSize = (float)Parse.ToFloat(sValue);
                        break;

                    case "fontcolour":
                        _FontColour = Parse.ToInteger(sValue);
                        break;

                    case "charspace":
                        _CharSpace = (float)Parse.ToFloat(sValue);
                        break;

                    // <font> overwrites the name even with an empty value, unlike <fontname>
                    // below.
                    case "font":
                        _FontName = sValue;
                        break;

                    case "fontname":
                        // Older saves hold the name as a property and then an empty <fontname>.
                        if (!string.IsNullOrEmpty(sValue))
                            _FontName = sValue;
                        break;

                    case "bold":
                        _Bold = Parse.ToBool(sValue);
                        break;

                    case "italic":
                        _Italic = Parse.ToBool(sValue);
                        break;

                    case "underline":
                        _Underline = Parse.ToBool(sValue);
                        break;

                    default:
                        // Every tag not matched above goes to the inherited setter, together with
                        // the sub-value list that XML.Parse returned.
                        SetPropertyValueXML(sType, sValue, sValues);
                        break;
                }
            }
        }

        string GetOutput()
        {
            string output = string.Empty;
            switch (IOSType)
            {
                case "IntegerSlider":
                    output = Line;
                    break;

                case "Slider":
                case "FuelSlider":
                    output = "X";
                    break;

                case "CustSignature":
                case "StaffSignature":
                    output = GetValue(Line, "");
                    break;

                // Only the first character decides. Empty gives N/A and a leading t or y in any
                // case gives Yes, so 'True' and 'yes' are Yes while 'false' or '0' are No.
                case "Yes/No":
                    if (string.IsNullOrEmpty(Line))
                    {
                        output = "N/A";
                    }
                    else if (Line.ToLower().Substring(0, 1) == "t" || Line.ToLower().Substring(0, 1) == "y")
                    {
                        output = "Yes";
                    }
                    else
                    {
                        output = "No";
                    }
                    break;

                default:
                    // Each line is followed by Environment.NewLine, and the step below drops only
                    // the final character of that last separator.
                    foreach (string line in Lines)
                    {
                        output += line + Environment.NewLine;
                    }
                    if (output.Length > 0)
                    {
                        output = output.Substring(0, output.Length - 1);
                    }
                    output = GetValue(output, "");
                    break;
            }
            return output;
        }

        public string ToXML(string Offset = "")
        {
            string s = string.Empty;
            s += Offset + "<text>\n";
            s += ToXML(Offset, false);
            // Numbers and booleans are written with their default ToString, so booleans appear as
            // True or False and floats use the current culture's number format.
            s += Offset + "\t<leading>" + _Leading + "</leading>\n";
            s += Offset + "\t<fontsize>" + _FontSize + "</fontsize>\n";
            s += Offset + "\t<fontcolour>" + _FontColour + "</fontcolour>\n";
            s += Offset + "\t<charspace>" + _CharSpace + "</charspace>\n";
            // Written as <fontname>; the constructor reads both <font> and <fontname>.
            s += Offset + "\t<fontname>" + _FontName + "</fontname>\n";
            s += Offset + "\t<bold>" + _Bold + "</bold>\n";
            s += Offset + "\t<italic>" + _Italic + "</italic>\n";
            s += Offset + "\t<underline>" + _Underline + "</underline>\n";
            s += Offset + "</text>\n";
            return s;
        }
    }
}
