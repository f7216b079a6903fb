/*
 * Holds a form of configurable check items read from XML, each with a name, type, friendly label,
 * value, optional images and attributes, and writes them back. The list constructor takes Item
 * elements directly and hands wrapper elements to NewCustomChecks, which appends the items inside
 * them. Yes/No values are kept internally as bool.ToString() text and written out as Yes or No,
 * while Integer and Float items default to "0". The copy constructors build fresh CustomCheck
 * objects so a copied list can be edited without touching the source. The list's query members
 * scan items in order and, where several match, the last one wins.
 */
using System;
using System.Collections.Generic;
using static uk.co.RenbeFen.InterfaceLayer;

namespace uk.co.RenbeFen
{
    public class CustomCheckList
    {
        private List<CustomCheck> _Items = new List<CustomCheck>();

        public CustomCheckList()
        {
        }
        public CustomCheckList( string data )
        {
            // A null argument leaves an empty list instead of throwing.
            if (data != null) {
                while (data.Length > 2) {
                    string theName = String.Empty;
                    string theValue = String.Empty;
                    data = XML.Parse( data, out theName, out theValue );
                    if (theName != null) {
                        switch (theName) {
                        case "Something":
                            NewCustomChecks( theValue );
                            break;
                        case "IntentionallyLeftBlank":
                            NewCustomChecks( theValue );
                            break;
                        case "Item":
                            _Items.Add( new CustomCheck( theValue ) );
                            break;
                        default:
                            Debug.Output( "CustomCheckList: FromXML: Unknown ParameterName: " + theName );
                            break;
                        }
                    }
                    else {
                        Debug.Output( "CustomCheckList: FromXML: Unknown ParameterName: " + theName );
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new CustomCheck for each item, so edits to the copy's items leave the source
        /// items unchanged; input must not be null.
        /// </summary>
        public CustomCheckList( CustomCheckList input )
        {
            foreach (CustomCheck item in input.Items) {
                _Items.Add( new CustomCheck( item ) );
            }
        }


        /// <summary>
        /// Exact, case-sensitive comparison over all items; the last match wins and null means
        /// none.
        /// </summary>
        public CustomCheck FindByFriendlyName( String FriendlyName )
        {
            CustomCheck result = null;
            foreach (CustomCheck c in _Items) {
                if (c.ItemFriendlyName == FriendlyName) {
                    result = c;
                }
            }
            return result;
        }

        /// <summary>
        /// Picks items by ItemType "TermCondition" and returns the value of the last such item, or
        /// an empty string if none.
        /// </summary>
        public string GetTerms {
            get {
                String Terms = string.Empty;
                foreach (CustomCheck c in _Items) {
                    if (c.ItemType == "TermCondition") {
                        Terms = c.ItemValue;
                    }
                }
                return Terms;
            }
        }

        /// <summary>
        /// Accepts both "item" and "Item" as element names and appends to the existing items
        /// without clearing them.
        /// </summary>
        public void NewCustomChecks( string data )
        {
            while (data.Length > 2) {
                string theName = String.Empty;
                string theValue = String.Empty;
                data = XML.Parse( data, out theName, out theValue );
                if (theName != null) {
                    switch (theName) {
                    case "item":
                        _Items.Add( new CustomCheck( theValue ) );
                        break;
                    case "Item":
                        _Items.Add( new CustomCheck( theValue ) );
                        break;
                    default:
                        Debug.Output( "EventList: FromXML: Unknown ParameterName: " + theName );
                        break;
                    }
                }
                else {
                    Debug.Output( "EventList: FromXML: Unknown ParameterName: " + theName );
                }
            }
        }

        /// <summary>
        /// Returns an empty string when there are no items, so no wrapper element is written at
        /// all. An empty Offset marks top-level output and adds the XML declaration, so nested
        /// calls with an indent never repeat it.
        /// </summary>
        public string ToXML( string Offset, string name, Boolean SkipKnownContent = false, Boolean PerformConversion = false )
        {
            string data = string.Empty;
            if (_Items.Count > 0) {
                if (Offset.Length == 0) {
                    data += "<?xml version=\"1.0\" encoding=\"iso-8859-1\"?>\n";
                }

                data += Offset + "<" + name + ">\n";
                foreach (CustomCheck item in _Items) {
                    data += item.ToXML( Offset + "\t", SkipKnownContent, PerformConversion );
                }
                data += Offset + "</" + name + ">\n";
            }
            return data;
        }

        public List<CustomCheck> Items {
            set {_Items = value;}
            get {return _Items;}
        }

        /// <summary>
        /// True when no mandatory item has an empty value, and true for an empty list. Integer and
        /// Float items read without a value hold "0" and Yes/No items hold "True" or "False", so
        /// those always count as filled in.
        /// </summary>
        public Boolean MandatoryFieldsFilledIn {
            get {
                Boolean b = true;
                foreach (CustomCheck item in _Items) {
                    if (item.Mandatory) {
                        if (item.ItemValue.Length < 1) {
                            b = false;
                        }
                    }
                }
                return b;
            }
        }

        /// <summary>
        /// Unlike GetTerms, this picks items by ItemName "TermCondition" and joins the friendly
        /// names of every such item with no separator.
        /// </summary>
        public String Terms {
            get {
                String TheTerms = string.Empty;
                foreach (CustomCheck item in _Items) {
                    if (item.ItemName == "TermCondition") {
                        TheTerms += item.ItemFriendlyName;
                    }
                }
                return TheTerms;
            }
        }

    }

    public class CustomCheck
    {
        private Boolean _Mandatory;
        private String _ItemName = string.Empty;
        private String _ItemType = string.Empty;
        private String _ItemFriendlyName = string.Empty;
        private String _ItemValue = string.Empty;
        private Image _ItemImage;
        private Image _ItemBackground;
        private List<String> _Attributes = new List<String>();

        public CustomCheck()
        {
        }
        public CustomCheck( string data, Boolean SkipKnownContent = false )
        {
            // Reads one child element per pass through XML.Parse, which also returns the element's
            // attributes; the defaults at the end of the loop are reapplied after every element.
            while (data.Length > 2) {
                string theName = String.Empty;
                string theValue = String.Empty;
                List<string> theAtts;
                data = XML.Parse( data, out theName, out theValue, out theAtts );
                if (theName != null) {
                    switch (theName) {
                    case "IOSName":
                        _ItemName = theValue;
                        break;
                    case "IOSType":
                        _ItemType = theValue;
                        // Only the attributes of the IOSType element are kept.
                        _Attributes = theAtts;
                        break;
                    case "IOSFName":
                        _ItemFriendlyName = ConvertString( theValue );
                        break;
                    case "IOSMand":
                        // Any text other than "0" or "False" marks the item mandatory; ToXML
                        // writes "True" or "False", which reads back correctly.
                        _Mandatory = !(theValue == "0" || theValue == "False");
                        break;
                    case "Value":
                        // The type must have been read before Value for the Yes/No conversion to
                        // happen; otherwise the raw text is kept. "yes" in any letter case becomes
                        // "True" and anything else "False".
                        if (_ItemType == "Yes/No") {
                            if (theValue.ToLower() == "yes") {
                                _ItemValue = true.ToString();
                            }
                            else {
                                _ItemValue = false.ToString();
                            }
                        }
                        else {
                            _ItemValue = theValue;
                        }
                        break;
                    case "ItemImage":
                        _ItemImage = new Image( theValue );
                        break;
                    case "Image":
                        _ItemImage = new Image( theValue );
                        break;
                    case "ItemBackground":
                        _ItemBackground = new Image( theValue );
                        break;
                    default:
                        Debug.Output( "CustomCheckInnerData: FromXML: Unknown ParameterName: " + theName );
                        break;
                    }
                }
                else {
                    Debug.Output( "CustomCheckInnerData: FromXML: Unknown ParameterName: " + theName );
                }
                // A Yes/No item with an image and no value yet gets "false"; ToXML writes anything
                // other than "True" as No.
                if (_ItemImage != null) {
                    if (_ItemType == "Yes/No") {
                        if (_ItemValue == "") {
                            _ItemValue = "false";
                        }
                    }
                }

                if (_ItemType == "Integer") {
                    if (_ItemValue == "") {
                        _ItemValue = "0";
                    }
                }
                if (_ItemType == "Float") {
                    if (_ItemValue == "") {
                        _ItemValue = "0";
                    }
                }
            }
        }

        /// <summary>
        /// Replaces decimal character references such as "&amp;#65;" with their character, here
        /// "A". The ';' must come within six characters of the '&amp;', which allows up to four
        /// digits. String.Replace changes every copy of the same reference at once. Hex forms such
        /// as "&amp;#x41;" fail TryParse and are left, with the search moving two characters on.
        /// </summary>
        private string ConvertString( string input )
        {
            string ReturnValue = input;
            int lookforPosition = 0;
            while (lookforPosition < ReturnValue.Length && ReturnValue.IndexOf( "&#", lookforPosition ) >= 0) {
                lookforPosition = ReturnValue.IndexOf( "&#", lookforPosition );
                string returnSection = ReturnValue.Substring( lookforPosition );
                int colonPos = returnSection.IndexOf( ";" );
                if (colonPos > 0 && colonPos < 7) {
                    returnSection = returnSection.Substring( 0, colonPos + 1 );
                    string removeSection = returnSection.Substring( 2, returnSection.Length - 3 );
                    int convertValue = 0;
                    //find the value and replace it if its a number
                    if (Int32.TryParse( removeSection, out convertValue )) {
                        ReturnValue = ReturnValue.Replace( returnSection, ((char)convertValue).ToString() );
                    }
                    else {
                        lookforPosition = lookforPosition + 2;
                    }
                }
                else {
                    lookforPosition = lookforPosition + 2;
                }
            }
            return ReturnValue;
        }

        /// <summary>
        /// Copy constructor. Mandatory and Attributes are copied along with the other fields.
        /// </summary>
        public CustomCheck( CustomCheck input )
        {
            _Mandatory = input.Mandatory;
            if (input.Attributes != null) {
                _Attributes = new List<String>( input.Attributes );
            }
            _ItemName = input.ItemName;
            _ItemType = input.ItemType;
            _ItemFriendlyName = input.ItemFriendlyName;
            _ItemValue = input.ItemValue;
            if (input.ItemImage != null) {
                if ((Object)input.ItemImage.Value != null) {
                    // New Image objects are built from the source images' Value; an image with no
                    // Value is not carried over.
                    _ItemImage = new Image( input.ItemImage.Value );
                }
            }
            if (input.ItemBackground != null) {
                if ((Object)input.ItemBackground.Value != null) {
                    _ItemBackground = new Image( input.ItemBackground.Value );
                }
            }
        }

        /// <summary>
        /// SkipKnownContent drops the image and background file names and writes image sizes
        /// instead. PerformConversion is passed to Parse.ToXML for the name, type and friendly name
        /// only; the value and attribute text are written unchanged.
        /// </summary>
        public string ToXML( string Offset, Boolean SkipKnownContent = false, Boolean PerformConversion = false )
        {
            string output = string.Empty;

            output += Offset + "<Item>\n";
            output += Offset + "\t<IOSName>" + Parse.ToXML( _ItemName, PerformConversion ) + "</IOSName>\n";
            output += Offset + "\t<IOSType>" + Parse.ToXML( _ItemType, PerformConversion ) + "</IOSType>\n";
            output += Offset + "\t<IOSFName>" + Parse.ToXML( _ItemFriendlyName, PerformConversion ) + "</IOSFName>\n";
            output += Offset + "\t<IOSMand>" + _Mandatory.ToString() + "</IOSMand>\n";
            output += Offset + "\t<Value>";
            if (_ItemType == "Yes/No") {
                //store as internal Yes or No
                if (_ItemValue == true.ToString()) {
                    output += "Yes</Value>\n";
                }
                else {
                    output += "No</Value>\n";
                }
            }
            else {
                output += _ItemValue + "</Value>\n";
            }
            if (_ItemImage != null) {
                if (!SkipKnownContent) {
                    output += Offset + "\t<ItemImage>" + _ItemImage.FileName + "</ItemImage>\n";
                }
                else if (_ItemBackground != null) {
                    if ((Object)_ItemBackground.Value != null) {
                        output += Offset + "\t<ImageWidth>" + _ItemBackground.Size.Width + "</ImageWidth>\n";
                        output += Offset + "\t<ImageHeight>" + _ItemBackground.Size.Height + "</ImageHeight>\n";
                    }
                }
                else if (_ItemImage != null && (Object)_ItemImage.Value != null) {
                    output += Offset + "\t<ImageWidth>" + _ItemImage.Size.Width + "</ImageWidth>\n";
                    output += Offset + "\t<ImageHeight>" + _ItemImage.Size.Height + "</ImageHeight>\n";
                }
            }
            // The Attributes block appears only when there is at least one attribute.
            if (_Attributes.Count > 0) {
                output += Offset + "\t<Attributes>\n";
                foreach (String att in _Attributes) {
                    output += Offset + "\t\t<Attribute>" + att + "</Attribute>\n";
                }
                output += Offset + "\t</Attributes>\n";
            }
            if (!SkipKnownContent) {
                if (_ItemBackground != null) {
                    output += Offset + "\t<ItemBackground>" + _ItemBackground.FileName + "</ItemBackground>";
                }
            }

            output += Offset + "</Item>\n";

            return output;
        }

        public String ItemName {
            set {_ItemName = value;}
            get {return _ItemName;}
        }
        public String ItemType {
            set {_ItemType = value;}
            get {return _ItemType;}
        }
        public String ItemFriendlyName {
            set {_ItemFriendlyName = value;}
            get {return _ItemFriendlyName;}
        }
        public String ItemValue {
            set {_ItemValue = value;}
            get {return _ItemValue;}
        }
        public Image ItemImage {
            set {_ItemImage = value;}
            get {return _ItemImage;}
        }
        public Image ItemBackground {
            set {_ItemBackground = value;}
            get {return _ItemBackground;}
        }
        public Boolean Mandatory {
            set {_Mandatory = value;}
            get {return _Mandatory;}
        }
        public List<String> Attributes {
            set {_Attributes = value;}
            get {return _Attributes;}
        }
    }
}
