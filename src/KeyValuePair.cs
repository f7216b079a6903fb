/*
 * Holds string key/value pairs, writes them to a simple tagged text form, reads them back through
 * the project's XML.Parse helper, and looks values up by key in a list of pairs. ToXML wraps one
 * pair in an element named by the caller. ListFromXML walks a block of such elements and hands
 * each inner body to the string constructor, which fills the key and value from its Key and Value
 * children. Each parsing loop takes the remaining text back from XML.Parse and stops once two
 * characters or fewer remain.
 */
using System.Collections.Generic;

namespace uk.co.RenbeFen
{
    public class KeyValuePairList : List<KeyValuePair>
    {
        public KeyValuePairList()
        { }

        /// <summary>
        /// Copies the items of the given list into this one, in order; the source list itself is
        /// not kept.
        /// </summary>
        public KeyValuePairList(List<KeyValuePair> inputPairs)
        {
            foreach (KeyValuePair Pair in inputPairs)
            {
                Add(Pair);
            }
        }

        public KeyValuePairList(KeyValuePair[] inputPairs)
        {
            foreach (KeyValuePair Pair in inputPairs)
            {
                Add(Pair);
            }
        }

        /// <summary>
        /// Scans every pair without stopping early, so when a key appears more than once the last
        /// match wins. Returns null when no pair has the key. The comparison is ordinal and
        /// case-sensitive.
        /// </summary>
        public string GetValueForKey(string Key)
        {
            string Out = null;
            foreach (KeyValuePair Pair in this)
            {
                if (Pair.Key == Key)
                {
                    Out = Pair.Value;
                }
            }
            return Out;
        }
    }

    public class KeyValuePair
    {
        private string _Key = string.Empty;

        private string _Value = string.Empty;

        //Constructors

        public KeyValuePair()
        { }

        public KeyValuePair(string key, string keyvalue)
        {
            _Key = key;
            _Value = keyvalue;
        }

        /// <summary>
        /// Unknown child tags are logged and skipped, and a missing Key or Value child leaves that
        /// field as the empty string.
        /// </summary>
        public KeyValuePair(string data)
        {
            while (data.Length > 2)
            {
                string DataItem;
                string Value;
                data = XML.Parse(data, out DataItem, out Value);
                if (DataItem != null)
                {
                    switch (DataItem)
                    {
                        case "Key":
                            _Key = Value;
                            break;

                        case "Value":
                            _Value = Value;
                            break;

                        default:
                            Debug.Output("KeyValuePair: Unknown Parameter: " + DataItem);
                            break;
                    }
                }
                else
                {
                    Debug.Output("KeyValuePair: Unknown Parameter: " + DataItem);
                }
            }
        }

        //Properties 

        public string Key
        {
            get { return _Key; }
            set { _Key = value; }
        }

        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        //Methods

        public string ToXML(string Offset, string header)
        {
            string Out = string.Empty;
            // Offset prefixes every line, and the children get one extra tab, so nested output
            // stays indented.
            Out += Offset + "<" + header + ">" + "\n";
            Out += Offset + "\t<Key>" + _Key.ToString() + "</Key>" + "\n";
            Out += Offset + "\t<Value>" + _Value.ToString() + "</Value>" + "\n";
            Out += Offset + "</" + header + ">" + "\n";
            return Out;
        }

        /// <summary>
        /// Only elements whose tag equals Key become pairs, in document order; any other tag is
        /// logged and dropped. Pass the same name that ToXML was given as header to read its output
        /// back.
        /// </summary>
        public static List<KeyValuePair> ListFromXML(string data, string Key)
        {
            List<KeyValuePair> Out = new List<KeyValuePair>();

            while (data.Length > 2)
            {
                string DataItem;
                string Value;
                data = XML.Parse(data, out DataItem, out Value);
                if (DataItem == Key)
                {
                    Out.Add(new KeyValuePair(Value));
                }
                else
                {
                    Debug.Output("KeyValuePair: ListFromXML: " + Constants.UnknownXML + DataItem);
                }
            }
            return Out;
        }

    }
}
