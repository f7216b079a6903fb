/*
 * Finds the IF(condition, then, else) expressions in the select list of an SQL statement held in
 * the inherited Line and evaluates them. The constructor applies each tag through
 * SetPropertyValueXML and then calls ParseSQL, which stores each IF expression's alias and code in
 * two parallel lists. The public Evaluate replaces aliases with their evaluated values. It then
 * repeatedly locates an IF with FindIfStatement, reduces it through the private Evaluate and
 * splices the result back into the text until none is found. Values are looked up through the
 * caller's getValue callback.
 */
using System;
using System.Collections.Generic;
using static uk.co.RenbeFen.InterfaceLayer;


namespace uk.co.RenbeFen
{
    public class EMACSSQL : ELROMEXComponent
    {
        /// <summary>
        /// Parallel lists: index i of ParameterNames is the alias of the IF expression stored at
        /// index i of ParameterCode, and ParseSQL adds to both together.
        /// </summary>
        List<string> ParameterNames = new List<string>();
        List<string> ParameterCode = new List<string>();

        public EMACSSQL(string data)
        {
            while (data.Length > 2)
            {
                string sType;
                string sValue;
                data = XML.Parse(data, out sType, out sValue);
                SetPropertyValueXML(sType, sValue, null);
            }
            // Runs once after all tags are applied, so it reads Line as the tags left it.
            ParseSQL();
        }

        public string ToXML(string Offset = "")
        {
            string Result = string.Empty;
            Result += Offset + "<sql>\n";
            Result += ToXML(Offset, false);
            Result += Offset + "</sql>\n";
            return Result;
        }

        /// <summary>
        /// Works on the select list only: the text after the first 'select ' up to the first ' from
        /// '. Line must contain ' from ', otherwise pos - 1 is -1 and Substring throws. Example:
        /// "select if(a=1,'x','y') as flag, b from t" leaves "if(a=1,'x','y') as flag, b".
        /// </summary>
        void ParseSQL()
        {
            // Scan the string for any parameters, extract them, and put them in the "Parameters" list
            string input = Line.Replace("\n", " ");  // get rid of newlines as we dont care about formatting at this stage
            int pos = input.ToLower().IndexOf("select ") + "select ".Length;
            input = input.Substring(pos, input.Length - pos);
            pos = (input.ToLower().IndexOf(" from ") + 1);
            input = input.Substring(0, pos - 1);
            // parts[0] is the text before the first IF and is skipped. Each later part starts just
            // after an 'if(' in one of the four casings listed; 'if (' with a space is not a split
            // point.
            string[] parts = input.Split(new string[] { "if(", "If(", "iF(", "IF(" }, StringSplitOptions.None);
            string code = string.Empty;
            for (int i = 1; i < parts.Length; i++)
            {
                code += Parse.HTMLToString("if(" + parts[i]).Replace(")as ", ") as ");  // quick fix to make sure that theres a space after the ")". A if(bla)as bla is invalid SQL
                if (code.Length > 0)
                {
                    code = code.Replace(")as", ") as").Replace("\n", " ");  // dont care about newlines at this stage
                    // The alias is the text after the last ' as ', with commas removed and cut at
                    // the first space, so 'flag, b' becomes 'flag b' and then 'flag'.
                    string name = code.Substring(code.LastIndexOf(" as ") + 4).Replace(",", "");
                    if (name.Contains(" "))
                    {
                        name = name.Substring(0, name.IndexOf(" "));
                    }
                    // A piece without ' as ', such as an IF nested inside another, leaves code in
                    // place so the next piece is appended to it. This rebuilds the outer
                    // expression before its alias is stored.
                    if (code.Contains(" as "))
                    {
                        code = code.Substring(0, code.LastIndexOf(" as "));
                        ParameterNames.Add(name);
                        ParameterCode.Add(code);
                        code = string.Empty;
                    }
                }
            }

        }

        /// <summary>
        /// Parameter may be a stored alias, whose code is evaluated first, or an expression. Every
        /// alias in the text is then replaced, case-insensitively, by getValue of its evaluated
        /// code, and the loop resolves the remaining IFs innermost first. Example:
        /// "if(a=1,if(b=2,'x','y'),'z')" first reduces the inner IF, say to x, giving
        /// "if(a=1,x,'z')". A later pass finds that from position 0 and reduces it to x or z.
        /// </summary>
        public string Evaluate(string Parameter, Func<string, string, string> getValue, bool PreEvaluate = true)
        {
            int PIndex = ParameterNames.IndexOf(Parameter);
            string input = Parameter;

            if (PIndex > -1)
            {
                input = Evaluate(ParameterCode[PIndex], getValue);
            }
            for (int i = 0; i < ParameterNames.Count; i++)
            {
                input = StringReplace(input, ParameterNames[i], getValue(Evaluate(ParameterCode[i], getValue), ""));
            }

            string code = FindIfStatement(input, true); 


            while (!string.IsNullOrEmpty(code))
            {
                string subcode = FindIfStatement(code, false);
                // Descends while FindIfStatement finds an IF after the start of code. This leaves
                // code as the innermost IF along the chain of first nested IFs.
                while (!string.IsNullOrEmpty(subcode))
                {
                    subcode = FindIfStatement(code, false);
                    if (!string.IsNullOrEmpty(subcode))
                    {
                        code = subcode;
                    }
                }
                if (string.IsNullOrEmpty(code))
                {
                    if (input.ToLower().Contains("if(") || input.ToLower().Contains("if ("))
                    {
                        code = FindIfStatement(input, true);
                    }
                }
                // Only the first occurrence of that text is replaced; an identical IF elsewhere is
                // handled on a later pass.
                int pos = input.IndexOf(code);
                string pre = input.Substring(0, pos);
                string post = input.Substring(pos + code.Length);
                input = pre + Evaluate(code, getValue) + post;
                // The next search skips position 0 of the whole text. It falls back to a search
                // from 0 only while 'if(' or 'if (' still appears, and the loop ends when neither
                // search finds a complete IF.
                code = FindIfStatement(input, false);
                if (string.IsNullOrEmpty(code))
                 {
                    if (input.ToLower().Contains("if(") || input.ToLower().Contains("if ("))
                    {
                        code = FindIfStatement(input, true);
                    }
                }
            }
            // Strips every leading and trailing ' and " character, but only from results longer
            // than two characters, so '' is returned as it is.
            if (input.Length > 2)
            {
                input = input.Trim(new char[] { '\'', '"' });
            }
            return input;

        }

        /// <summary>
        /// Returns the first IF(...) whose opening lies at or after the start position, or empty.
        /// With the flag false the search starts at 1, which is how the caller looks for an IF
        /// nested inside one it has already found. Only the first 'if(' or 'if (' met is tried: the
        /// scan stops there whether or not its closing bracket is found.
        /// </summary>
        public string FindIfStatement(string input, bool GetFullStringIfWholeThingIsAnIf)
        {
            string output = string.Empty;
            int pos = 0;
            if (!GetFullStringIfWholeThingIsAnIf) pos++;
            bool OpeningBracketFound = false;
            while (!OpeningBracketFound && pos < input.Length - 3)
            {
                OpeningBracketFound = false;
                string test = input.Substring(pos, 3).ToLower();
                if (test == "if(")
                {
                    OpeningBracketFound = true;
                }
                else
                {
                    test = input.Substring(pos, 4).ToLower();
                    if (test == "if (")
                    {
                        OpeningBracketFound = true;
                    }
                }
                if (OpeningBracketFound)
                {
                    // Found start of if statement!
                    // Now need to find the matching closing bracket....
                    bool ClosingBracketFound = false;
                    int BracketCount = 0;// One opening bracket so far
                    int pos2 = pos + test.Length;  // Skip past the detected opening tag
                    int CommaCount = 0;
                    for (; pos2 < input.Length; pos2++)
                    {
                        string ch = input.Substring(pos2, 1);
                        // A ')' closes the IF only at bracket depth 0 after exactly two top-level
                        // commas, so three arguments are required. In "if(a=1,'x','y')" the commas
                        // after 1 and after 'x' are counted, and the final ')' matches.
                        if (ch == ")" && BracketCount == 0 && CommaCount == 2)
                        {
                            ClosingBracketFound = true;
                            pos2++;
                            break;
                        }

                        if (ch == ",")
                        {
                            if (BracketCount == 0)
                            {
                                CommaCount++;
                            }
                        }
                        // Everything up to the next single quote is skipped, so commas and
                        // brackets inside quoted text are not counted.
                        if (ch == "'")
                        {
                            // We'll treat this as opaque
                            pos2 = input.IndexOf("'", pos2 + 1);
                        }
                        if (ch == ")")
                        {
                            BracketCount--;
                        }
                        if (ch == "(")
                        {
                            // Once more than 100 brackets are open the scan jumps to the end, so
                            // no closing bracket is found and the result is empty.
                            if (BracketCount > 100)
                            {
                                pos2 = input.Length;  // bomb out
                            }
                            BracketCount++;
                        }
                    }
                    if (ClosingBracketFound)
                    {
                        output = input.Substring(pos, pos2 - pos);
                    }
                }
                pos++;
            }
            return output;
        }

        /// <summary>
        /// Each alias is searched in lower case with an ordinary case-sensitive Replace, so only
        /// lower-case occurrences are replaced. The replacement is the evaluated result of getValue
        /// applied to the alias code.
        /// </summary>
        public string ReplacePropertyNames(string input, Func<string, string, string> getValue)
        {
            string output = input;
            for (int i = 0; i < ParameterNames.Count; i++)
            {                
                output = output.Replace(ParameterNames[i].ToLower(), Evaluate(getValue(ParameterCode[i], ""), getValue, false));
            }
            return output;
        }

        /// <summary>
        /// Reduces a single IF(condition, then, else) to one branch. Text that does not split into
        /// three parts, or whose condition does not split into exactly two sides, is returned
        /// trimmed and otherwise unchanged.
        /// </summary>
        string Evaluate(string input, Func<string, string, string> getValue)
        {
            string output = input.Trim();
            string[] parts = SplitTopLevelCommas(output);
            if (parts.Length == 3)   // 4 if'ing it becomes 3
            {
                // The third part still carries the IF's closing bracket, which is removed here, so
                // "'y')" becomes "'y'".
                if (parts[2].Substring(parts[2].Length - 1) == ")")
                {
                    parts[2] = parts[2].Substring(0, parts[2].Length - 1);
                }
                for (int i = 0; i < parts.Length; i++)
                {
                    // Each part, the condition included, is passed through getValue before any
                    // comparison.
                    parts[i] = getValue(parts[i], "");
                }


                // Split on all operators at once, two-character operators listed first so that
                // "a>=b" and "a!=b" each give two pieces.
                string[] eparts = parts[0].Split(new string[] { "!=", "<>", ">=", "<=", "=", ">", "<" }, StringSplitOptions.None);
                if (eparts.Length == 2)
                {
                    bool Replace = false;
                    // The operator is whatever lies between the two sides in the original text,
                    // worked out from their lengths.
                    string oper = parts[0].Substring(eparts[0].Length, parts[0].Length - (eparts[0].Length + eparts[1].Length));
                    oper = oper.Trim();
                    for (int i = 0; i < eparts.Length; i++)
                    {
                        eparts[i] = eparts[i].Trim().Trim('\'');
                        if (eparts[i] == "''") eparts[i] = "";
                    }
                    if ((eparts[0].Length > 2 && eparts[0].Substring(0, 3).ToLower() == "if(") || (eparts[0].Length > 3 && eparts[0].Substring(0, 4).ToLower() == "if ("))
                    {
                        // The left side of the condition still begins with 'if(' or 'if (', which
                        // is cut off here, so 'if(a' becomes 'a'.
                        eparts[0] = eparts[0].Substring(eparts[0].IndexOf("(") + 1, eparts[0].Length - (eparts[0].IndexOf("(") + 1));
                    }
                    string type = "string";
                    float val1;
                    float val2;
                    val1 = float.MinValue;
                    val2 = float.MinValue;
                    // Both sides must parse as floats for a numeric comparison; otherwise they are
                    // compared as strings with String.CompareTo, which is culture-sensitive.
                    // Example: 10 > 9 is true numerically, while '10' sorts before '9' as text.
                    if (float.TryParse(eparts[0], out val1) && float.TryParse(eparts[1], out val2))
                    {
                        type = "numeric";
                    }
                    switch (type)
                    {
                        case "string":
                            eparts[0] = eparts[0].Trim(new char[] { ' ', '\'' });
                            switch (oper)
                            {
                                case "=": Replace = eparts[0] == eparts[1];
                                    break;

                                case "<>":
                                case "!=": Replace = eparts[0] != eparts[1];
                                    break;

                                case "<": Replace = eparts[0].CompareTo(eparts[1]) < 0;
                                    break;

                                case ">": Replace = eparts[0].CompareTo(eparts[1]) > 0;
                                    break;

                                case "<=": Replace = eparts[0].CompareTo(eparts[1]) <= 0;
                                    break;

                                case ">=": Replace = eparts[0].CompareTo(eparts[1]) >= 0;
                                    break;
                            }
                            break;

                        case "numeric":
                            switch (oper)
                            {
                                case "=": Replace = (val1 == val2);
                                    break;

                                case "<>":
                                case "!=": Replace = (val1 != val2);
                                    break;

                                case "<": Replace = val1.CompareTo(val2) < 0;
                                    break;

                                case ">": Replace = val1.CompareTo(val2) > 0;
                                    break;

                                case "<=": Replace = val1.CompareTo(val2) <= 0;
                                    break;

                                case ">=": Replace = val1.CompareTo(val2) >= 0;
                                    break;
                            }
                            break;
                    }
                    if (Replace)
                    {
                        output = parts[1];

                    }
                    else
                    {
                        output = parts[2];
                    }
                    // A '+' outside single quotes marks the chosen branch as a concatenation of
                    // quoted pieces. Example: "'ab' + 'cd'" becomes "'ab'+'cd'" and then "'abcd'",
                    // and the quote stripping below leaves abcd.
                    bool isCombo = false;
                    bool inQuote = false;
                    for (int i = 0; i < output.Length; i++)
                    {
                        if (output.Substring(i, 1) == "'")
                        {
                            inQuote = !inQuote;
                        }
                        if (output.Substring(i, 1) == "+" && !inQuote)
                        {
                            isCombo = true;
                        }
                    }
                    if (isCombo)
                    {
                        output = output.Replace("' + '", "'+'");
                        output = output.Replace("'+ ", "'+'");
                        output = output.Replace("' +'", "'+'");
                        output = output.Replace("'+'", "");
                        output = output.Replace("'+", "");
                        output = output.Replace("' +", "");
                        output = output.Replace("+'", "");
                        output = output.Replace("+ '", "");
                        output = output.Replace("''", "");
                    }
                    output = output.Replace("''", "");
                    // Removes at most one single quote and then one double quote from each end.
                    if (output.Length > 0)
                    {
                        if (output.Substring(0, 1) == "'")
                        {
                            output = output.Substring(1);
                        }
                        if (output.Substring(output.Length - 1) == "'")
                        {
                            output = output.Substring(0, output.Length - 1);
                        }
                        if (output.Substring(0, 1) == "\"")
                        {
                            output = output.Substring(1);
                        }
                        if (output.Substring(output.Length - 1) == "\"")
                        {
                            output = output.Substring(0, output.Length - 1);
                        }
                    }
                }
            }
            return output;

        }

        /// <summary>
        /// Splits at commas outside single quotes where bracket depth is at most 1. Commas directly
        /// inside the outer 'if(' split, but those inside a nested call do not. Example:
        /// "if(a=1,if(b=2,'x','y'),'z')" gives "if(a=1", "if(b=2,'x','y')" and "'z')". At least one
        /// element is always returned.
        /// </summary>
        private static string[] SplitTopLevelCommas(string input)
        {
            List<string> result = new List<string>();
            int depth = 0;
            bool inQuote = false;
            int start = 0;
            for (int i = 0; i < input.Length; i++)
            {
                char c = input[i];
                if (c == '\'') inQuote = !inQuote;
                else if (!inQuote && c == '(') depth++;
                else if (!inQuote && c == ')') depth--;
                else if (!inQuote && c == ',' && depth <= 1)
                {
                    result.Add(input.Substring(start, i - start));
                    start = i + 1;
                }
            }
            result.Add(input.Substring(start));
            return result.ToArray();
        }
        /// <summary>
        /// This is a case-insensitive replace that keeps the case of the surrounding text. The
        /// search resumes after each inserted ReplaceWith, so its own text is not matched again.
        /// </summary>
        public string StringReplace(string SourceString, string SubstringToReplace, string ReplaceWith)
        {
            // C#.Net doesnt include an "options" parameter to its replace, but thats ok becasue we can fake a case-insensitive replace by using lower case.
            // I dont want to make *variables* all lower case. So instead, we calculate the index of the left-most occurence of the string to replace, and then
            // substring it with the correct case.
            // Return the result. Without changing the case of all the instances of other non-matching case occurences of the string.
            string output = SourceString;
            string searchstring = SourceString.ToLower();
            if (searchstring.Contains(SubstringToReplace.ToLower()))
            {
                int Index = searchstring.IndexOf(SubstringToReplace.ToLower());
                while (Index > -1)
            {
                int Length = SubstringToReplace.Length;
                // Example: replacing 'price' with '7' in 'Price + price' gives '7 + price' and
                // then, searching on from index 1, '7 + 7'.
                output = output.Substring(0, Index) + ReplaceWith + output.Substring(Index + Length);
                searchstring = output.ToLower();
                Index = searchstring.IndexOf(SubstringToReplace.ToLower(), Index + ReplaceWith.Length);
            }
            }
            return output;
        }


    }
}
