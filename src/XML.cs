/*
 * Wraps the shared interface-layer XML parser and adds a routine that strips markup tags from
 * text. Parse reads one element, returns its tag and content through out parameters, and returns
 * the text left after it. The VertexStructure parsers call it in a loop until at most two
 * characters remain.
 */
using System;
using System.Collections.Generic;

namespace uk.co.RenbeFen
{
    public class XML
    {
        /// <summary>
        /// Overload for callers that do not need the element list. The list is discarded.
        /// </summary>
        public static string Parse(string InputData, out string parameter, out string OutputData)
        {
            List<string> el = new List<string>();
            return Parse(InputData, out parameter, out OutputData, out el);
        }

        public static string Parse(string InputData, out string parameter, out string OutputData, out List<string> Elements)
        {
            return InterfaceLayer.XML.Parse(InputData, out parameter, out OutputData, out Elements);
        }

        public static string RemoveHTML(string input)
        {
            string output = input;
            // Whitespace-only input returns an empty string.
            if (string.IsNullOrEmpty(output.Trim()))
                output = string.Empty;
            else if (output.Contains("<") && output.Contains(">"))
            {
                // Each pass replaces the first tag with a space. For example, "a<b>c" becomes "a
                // c".
                while (output.Contains("<") && output.Contains(">"))
                {
                    int start = output.IndexOf("<");
                    // A '<' with no later '>' ends stripping, and the remaining text is kept as it
                    // is.
                    if (output.IndexOf(">", start) < 0)
                        break;
                    // A tag at the very start is dropped without adding a space, so "<p>x" becomes
                    // "x".
                    if (start == 0)
                        output = output.Substring(output.IndexOf(">", start) + 1);
                    else
                        output = output.Substring(0, start) + " " + output.Substring(output.IndexOf(">", start) + 1);
                }
            }
            return output;
        }
    }
}
