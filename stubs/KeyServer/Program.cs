// Replacement of the KeyServer (the app's SOAP server) for running and testing here: HTTP listener, SOAP envelope parse/compose, dispatch.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace KeyServer
{
	/// <summary>
	/// Thrown by an operation to answer with a SOAP fault.
	/// </summary>
	public class FaultException : Exception
	{
		public FaultException(string message) : base(message) { }
	}

	/// <summary>
	/// The parameters of one SOAP request, read by name; a missing parameter reads as "".
	/// </summary>
	public class Request
	{
		public readonly Dictionary<string, string> Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public string this[string name] => Values.TryGetValue(name, out string v) ? v : "";

		public bool Bool(string name) => this[name].Trim().ToLower() == "true" || this[name].Trim() == "1";

		public int Int(string name) => int.TryParse(this[name].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : 0;

		public double Double(string name) => double.TryParse(this[name].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : 0;
	}

	/// <summary>
	/// The parts of one SOAP reply in order: the return value first, then the out values.
	/// </summary>
	public class Reply
	{
		public readonly List<XElement> Parts = new List<XElement>();
		static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

		Reply Add(string name, string type, string value)
		{
			Parts.Add(new XElement(name, new XAttribute(Xsi + "type", type), value ?? ""));
			return this;
		}

		public Reply S(string name, string value) => Add(name, "xsd:string", value);
		public Reply B(string name, bool value) => Add(name, "xsd:boolean", value ? "true" : "false");
		public Reply I(string name, int value) => Add(name, "xsd:int", value.ToString(CultureInfo.InvariantCulture));
		public Reply U(string name, int value) => Add(name, "xsd:unsignedShort", value.ToString(CultureInfo.InvariantCulture));
		public Reply F(string name, double value) => Add(name, "xsd:float", value.ToString(CultureInfo.InvariantCulture));

		public Reply A(string name, IList<string> items)
		{
			XNamespace enc = "http://schemas.xmlsoap.org/soap/encoding/";
			Parts.Add(new XElement(name, new XAttribute(Xsi + "type", "soap-enc:Array"),
				new XAttribute(enc + "arrayType", "xsd:string[" + items.Count + "]"),
				items.Select(i => new XElement("item", new XAttribute(Xsi + "type", "xsd:string"), i))));
			return this;
		}
	}

	public static class Program
	{
		const string Ns = "urn:nevrona.com/indysoap/v1/encodedTypes";

		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 2445;
			string seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml");
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			Data.Load(seed);
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Console.WriteLine("KeyServer listening on http://127.0.0.1:" + port + "/");
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				ThreadPool.QueueUserWorkItem(_ => Handle(context));
			}
		}

		static void Handle(HttpListenerContext context)
		{
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			string path = context.Request.Url.AbsolutePath.ToLowerInvariant().TrimEnd('/');
			try
			{
				if (context.Request.HttpMethod == "GET" && (path == "/wsdl" || path == "/wsdl/ikeyserver"))
				{
					Send(context, 200, "text/html", "<html><body>IndySoap KeyServer: interface IKeyServer, SOAP on /soap/</body></html>");
				}
				else if (context.Request.HttpMethod == "POST" && (path == "/soap" || path == "/soap/ikeyserver"))
				{
					string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
					string xml = Answer(body, out int status);
					Send(context, status, "text/xml; charset=utf-8", xml);
				}
				else
				{
					Send(context, 404, "text/plain", "Access Denied");
				}
			}
			catch (Exception e)
			{
				Console.WriteLine("KeyServer: " + e);
				try { context.Response.Abort(); } catch { }
			}
		}

		static void Send(HttpListenerContext context, int status, string type, string text)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			context.Response.StatusCode = status;
			context.Response.ContentType = type;
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		/// <summary>
		/// Parses the envelope, runs the operation named by the first child of the Body, and
		/// composes the response envelope (or a fault with HTTP 500).
		/// </summary>
		static string Answer(string body, out int status)
		{
			status = 200;
			string op = "?";
			try
			{
				XElement call = XDocument.Parse(body).Root.Elements().First(e => e.Name.LocalName == "Body").Elements().First();
				op = call.Name.LocalName;
				Request request = new Request();
				foreach (XElement p in call.Elements())
				{
					request.Values[p.Name.LocalName] = p.Value;
				}
				Reply reply;
				lock (Data.Lock)
				{
					reply = Operations.Run(op, request);
				}
				Console.WriteLine("KeyServer: " + op);
				return Envelope(new XElement(XName.Get(op + "Response", Ns), new XAttribute(XNamespace.Xmlns + "ns", Ns), reply.Parts));
			}
			catch (Exception e)
			{
				string message = e is FaultException ? e.Message : op + ": " + e.Message;
				Console.WriteLine("KeyServer: fault: " + message);
				status = 500;
				return Envelope(new XElement(XName.Get("Fault", "http://schemas.xmlsoap.org/soap/envelope/"),
					new XElement("faultcode", "soap:Server"), new XElement("faultstring", message), new XElement("detail")));
			}
		}

		static string Envelope(XElement content)
		{
			XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
			XElement envelope = new XElement(soap + "Envelope",
				new XAttribute(XNamespace.Xmlns + "soap", soap),
				new XAttribute(XNamespace.Xmlns + "soap-enc", "http://schemas.xmlsoap.org/soap/encoding/"),
				new XAttribute(XNamespace.Xmlns + "xsd", "http://www.w3.org/2001/XMLSchema"),
				new XAttribute(XNamespace.Xmlns + "xsi", "http://www.w3.org/2001/XMLSchema-instance"),
				new XElement(soap + "Body", new XAttribute(soap + "encodingStyle", "http://schemas.xmlsoap.org/soap/encoding/"), content));
			StringBuilder text = new StringBuilder();
			XmlWriterSettings settings = new XmlWriterSettings { NewLineHandling = NewLineHandling.Entitize, Encoding = Encoding.UTF8 };
			using (XmlWriter writer = XmlWriter.Create(new StringWriterUtf8(text), settings))
			{
				envelope.WriteTo(writer);
			}
			return text.ToString();
		}

		class StringWriterUtf8 : StringWriter
		{
			public StringWriterUtf8(StringBuilder sb) : base(sb) { }
			public override Encoding Encoding => Encoding.UTF8;
		}
	}
}
