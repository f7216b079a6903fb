/*
 * Stores a drawing made of coloured lines, each a path of points, together with an orientation,
 * size and last-modified date. Both classes read a tag-based text format through XML.Parse, which
 * returns the text left after one element. Their constructors loop until at most two characters
 * remain. ToXML and ListToXML write the same tags back, and Assign deep-copies lines by writing
 * each one out and parsing it again.
 */
using System;
using System.Collections.Generic;


namespace uk.co.RenbeFen
{
    public class VertexStructure
    {
        public int Orientation = 0;
        public float Height = 0;
        public float Width = 0;
        public List<Line> Lines = new List<Line>();
        public DateTime LastModifiedDate = DateTime.MinValue;

        public VertexStructure() { }

        /// <summary>
        /// Reads child elements in any order. A repeated scalar tag keeps the last value, and each
        /// Line tag adds a line.
        /// </summary>
        public VertexStructure(string data)
        {
            // The loop stops once two or fewer characters remain, so short trailing whitespace
            // left after the last element is ignored.
            while (data.Length > 2)
            {
                string parameter = string.Empty;
                string _string = string.Empty;
                data = XML.Parse(data, out parameter, out _string);

                switch (parameter)
                {
                    case "Line":
                        Lines.Add(new Line(_string));
                        break;
                    case "Orientation":
                        Orientation = Convert.ToInt32(_string);
                        break;
                    case "Width":
                        Width = (float)Convert.ToDouble(_string);
                        break;
                    case "Height":
                        Height = (float)Convert.ToDouble(_string);
                        break;
                    case "LastModifiedDate":
                        LastModifiedDate = InterfaceLayer.SystemUtils.StringToDateTime(_string);
                        break;
                    default:
                        // Unknown tags are logged and skipped, and parsing goes on.
                        Debug.Output("VertexStructure: " + Constants.UnknownXML + parameter);
                        break;
                }
            }
        }

        /// <summary>
        /// Joins the given lines with newlines into one text, parses it, and copies the result into
        /// this object.
        /// </summary>
        public VertexStructure(List<string> data)
        {
            string s = string.Empty;
            foreach (string _s in data)
                s += _s + Environment.NewLine;

            Assign(new VertexStructure(s));
        }

        public static VertexStructure Demo(int LineCount, int PointCount)
        {
            VertexStructure VS = new VertexStructure();
            for (int i = 0; i < LineCount; i++)
                VS.Lines.Add(Line.Demo(PointCount));
            return VS;
        }
        /// <summary>
        /// Replaces this structure's lines instead of appending to them.
        /// </summary>
        public void Assign(VertexStructure v)
        {
            Height = v.Height;
            Orientation = v.Orientation;
            Width = v.Width;
            LastModifiedDate = v.LastModifiedDate;
            Lines.Clear();
            foreach (Line line in v.Lines)
                Lines.Add(new Line(line.ToXML("")));
        }
        /// <summary>
        /// Only Orientation and the lines are copied. Height, Width and LastModifiedDate keep their
        /// defaults in the copy.
        /// </summary>
        public VertexStructure Copy()
        {
            VertexStructure _v = new VertexStructure();
            _v.Orientation = Orientation;
            foreach (Line line in Lines)
                _v.Lines.Add(line.Copy());
            return _v;
        }
        /// <summary>
        /// Passes the rotation code to every point of every line.
        /// </summary>
        public void Rotate(int Rotation)
        {
            foreach (Line line in Lines)
                line.Rotate(Rotation);

            // Codes 1 and 3 swap Height and Width. Other codes leave the size as it is.
            if (Rotation == 1 || Rotation == 3)
            {
                float f = Height;
                Height = Width;
                Width = f;
            }
        }

        
        /// <summary>
        /// Writes the child elements only, without an enclosing tag, each indented by Offset plus a
        /// tab. Floats use the current culture's format, which the parser reads back with Convert.
        /// </summary>
        public string ToXML(string Offset = "")
        {
            string data = string.Empty;
            data += Offset + "\t<Orientation>" + Orientation.ToString() + "</Orientation>\n";
            data += Offset + "\t<LastModifiedDate>" + InterfaceLayer.SystemUtils.DateTimeToString(LastModifiedDate) + "</LastModifiedDate>\n";
            data += Offset + "\t<Height>" + Height.ToString() + "</Height>\n";
            data += Offset + "\t<Width>" + Width.ToString() + "</Width>\n";
            if (Lines.Count > 0)
            {
                foreach (Line line in Lines)
                    data += line.ToXML(Offset + "\t");
            }
            return data;
        }
        
        /// <summary>
        /// Returns an empty string when data is null or has no lines. Otherwise it wraps the
        /// content in a ParameterName tag, and LinesOnly leaves out orientation, date and size.
        /// </summary>
        public static string ListToXML(VertexStructure data, string Offset, string ParameterName, bool LinesOnly=false)
        {
            string _data = string.Empty;

            if (data != null)
            {
                if (data.Lines.Count > 0)
                {
                    _data += Offset + "<" + ParameterName + ">\n";
                    if (!LinesOnly)
                    {
                        _data += Offset + "\t<Orientation>" + data.Orientation.ToString() + "</Orientation>\n";
                        _data += Offset + "\t<LastModifiedDate>" + InterfaceLayer.SystemUtils.DateTimeToString(data.LastModifiedDate) + "</LastModifiedDate>\n";
                        _data += Offset + "\t<Height>" + data.Height.ToString() + "</Height>\n";
                        _data += Offset + "\t<Width>" + data.Width.ToString() + "</Width>\n";
                    }
                    if (data.Lines.Count > 0)
                    {
                        foreach (Line line in data.Lines)
                            _data += line.ToXML(Offset + "\t");
                    }
                    _data += Offset + "</" + ParameterName + ">\n";
                }
            }
            return _data;
        }
        /// <summary>
        /// Reads only the first element. If its tag matches, that element's content is parsed. Any
        /// other tag is logged and an empty structure is returned.
        /// </summary>
        public static VertexStructure ListFromXML(string data, string InputParameterName)
        {
            VertexStructure VS = new VertexStructure();

            while (data.Length > 2)
            {
                string parameter = string.Empty;
                string _data = string.Empty;

                data = XML.Parse(data, out parameter, out _data);
                if (parameter == InputParameterName)
                {
                    VS = new VertexStructure(_data);
                    break;
                }
                else
                {
                    Debug.Output("VertexStructure: " + Constants.UnknownXML + parameter);
                    break;
                }
            }

            return VS;
        }
    }

    /// <summary>
    /// One coloured polyline. The r, g, b and a components are floats, and Demo fills r, g and b
    /// with values from 0 up to 1.
    /// </summary>
    public class Line
    {
        public float r = 0f;
        public float g = 0f;
        public float b = 0f;
        public float a = 1.0f;

        public string Description = string.Empty;

        public List<InterfaceLayer.Point> Path = new List<InterfaceLayer.Point>();

        public Line() { }

        /// <summary>
        /// Missing colour tags leave the defaults: black and fully opaque.
        /// </summary>
        public Line(string data)
        {
            while (data.Length > 2)
            {
                string parameter = string.Empty;
                string _data = string.Empty;

                data = XML.Parse(data, out parameter, out _data);

                switch (parameter)
                {
                    case "Description":
                        Description = _data;
                        break;
                    case "Red":
                        r = (float)Convert.ToDouble(_data);
                        break;
                    case "Green":
                        g = (float)Convert.ToDouble(_data);
                        break;
                    case "Blue":
                        b = (float)Convert.ToDouble(_data);
                        break;
                    case "Alpha":
                        a = (float)Convert.ToDouble(_data);
                        break;
                    case "Path":
                        Path = NewPath(_data);
                        break;
                    // Lets the constructor take a whole Line element, tag included, as ToXML
                    // writes it. The inner content is parsed and copied over this line.
                    case "Line":
                        Assign(new Line(_data));
                        break;
                    default:
                        Debug.Output("VertexStructure: " + Constants.UnknownXML + parameter);
                        break;
                }
            }
        }

        public void Assign(Line input)
        {
            a = input.a;
            b = input.b;
            Description = input.Description;
            g = input.g;
            // Shares the input's path list instead of copying it, so later changes to either list
            // show in both.
            Path = input.Path;
            r = input.r;
        }
        public static Line Demo(int PointCount)
        {
            Line L = new Line();
            // Each component is a random integer divided by Int32.MaxValue, which gives a value
            // from 0 up to but not including 1.
            L.r = (float)new Random().Next() / (float)Int32.MaxValue;
            L.g = (float)new Random().Next() / (float)Int32.MaxValue;
            L.b = (float)new Random().Next() / (float)Int32.MaxValue;
            L.a = 1.0f;
            for (int i = 0; i < PointCount; i++)
                L.Path.Add(InterfaceLayer.Point.Demo());

            return L;
        }

        /// <summary>
        /// Only Point children are read, and any other tag is logged and skipped.
        /// </summary>
        private List<InterfaceLayer.Point> NewPath(string data)
        {
            string parameter = string.Empty;
            string _data = string.Empty;

            List<InterfaceLayer.Point> NewPath = new List<InterfaceLayer.Point>();

            while (data.Length > 2)
            {
                data = XML.Parse(data, out parameter, out _data);
                if (parameter != null && parameter == "Point")
                    NewPath.Add(NewPoint(_data));
                else
                    Debug.Output("NewPath: " + Constants.UnknownXML + parameter);
            }

            return NewPath;
        }

        /// <summary>
        /// Missing X or Y stays 0.
        /// </summary>
        private InterfaceLayer.Point NewPoint(string data)
        {
            string parameter = string.Empty;
            string _data = string.Empty;

            InterfaceLayer.Point NewPoint = new InterfaceLayer.Point(0f, 0f);

            while (data.Length > 2)
            {
                data = XML.Parse(data, out parameter, out _data);
                switch (parameter)
                {
                    case "X":
                        NewPoint.X = (float)Convert.ToDouble(_data);
                        break;
                    case "Y":
                        NewPoint.Y = (float)Convert.ToDouble(_data);
                        break;
                    default:
                        Debug.Output("NewPoint: " + Constants.UnknownXML + parameter);
                        break;
                }
            }
            return NewPoint;
        }

        public Line Copy()
        {
            Line l = new Line();
            l.a = a;
            l.b = b;
            l.g = g;
            l.r = r;
            l.Description = this.Description;
            // Builds a new list holding the same Path entries in the same order.
            foreach (InterfaceLayer.Point p in this.Path)
                l.Path.Add(p);
            return l;
        }

        public void Rotate(int Rotation)
        {
            foreach (InterfaceLayer.Point point in Path)
                point.Rotate(Rotation);
        }
        /// <summary>
        /// A line with no points writes nothing. The Description tag is left out when the
        /// description is empty.
        /// </summary>
        public string ToXML(string Offset)
        {
            string data = string.Empty;
            if (Path.Count > 0)
            {
                data += Offset + "<Line>\n";
                if (!string.IsNullOrEmpty(Description))
                    data += Offset + "\t<Description>" + Description + "</Description>\n";
                data += Offset + "\t<Red>" + r.ToString() + "</Red>\n";
                data += Offset + "\t<Green>" + g.ToString() + "</Green>\n";
                data += Offset + "\t<Blue>" + b.ToString() + "</Blue>\n";
                data += Offset + "\t<Alpha>" + a.ToString() + "</Alpha>\n";
                data += Offset + "\t<Path>\n";
                foreach (InterfaceLayer.Point point in Path)
                {
                    data += Offset + "\t<Point>\n";
                    data += Offset + "\t\t<X>" + point.X.ToString() + "</X>\n";
                    data += Offset + "\t\t<Y>" + point.Y.ToString() + "</Y>\n";
                    data += Offset + "\t</Point>\n";
                }
                data += Offset + "\t</Path>\n";
                data += Offset + "</Line>\n";
            }
            return data;
        }
    }
}
