// Stand-in for the pharma trade exchange's SOAP web services (Orders, Uploads, Invoices, EDE
// invoices, credit and debit notes, UPC mapping, MTD file uploads, DPCO ceiling prices), which
// cannot be had here. It is not the exchange's server: it keeps what users send in memory and
// hands it to the users it is meant for, so the library's jobs can run end to end.
// Run: mono Stub.exe http://127.0.0.1:8731/
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Stub
{
    class Program
    {
        const string Ns = "http://zallatro.in/";
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        static void Main(string[] args)
        {
            Exchange exchange = new Exchange(AppDomain.CurrentDomain.BaseDirectory);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args[0]);
            listener.Start();
            Console.WriteLine("Stand-in exchange listening on " + args[0]);
            while (true)
                Handle(exchange, listener.GetContext());
        }

        /// <summary>
        /// One dispatcher for every service: the SOAPAction's last segment names the operation, the
        /// path is not read.
        /// </summary>
        static void Handle(Exchange exchange, HttpListenerContext context)
        {
            string action = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
            string op = action.Substring(action.LastIndexOf('/') + 1);
            XmlImporter importer = new XmlImporter();
            MemoryStream body = new MemoryStream();
            int status = 200;
            using (XmlWriter writer = XmlWriter.Create(body, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNs);
                writer.WriteStartElement("soap", "Body", SoapNs);
                try
                {
                    MethodInfo method = typeof(Exchange).GetMethod(MethodName(op));
                    if (method == null)
                        throw new Exception("Unknown operation " + op);
                    XmlDocument request = new XmlDocument();
                    request.Load(context.Request.InputStream);
                    XmlNode element = request.GetElementsByTagName("Body", SoapNs)[0].ChildNodes.OfType<XmlElement>().First();
                    ParameterInfo[] parameters = method.GetParameters();
                    XmlSerializer reader = importer.Serializer(element.LocalName, parameters.Select(p => importer.Member(p.Name, p.ParameterType)));
                    object[] arguments = (object[])reader.Deserialize(new XmlNodeReader(element));
                    object result = exchange.Call(method, arguments);
                    XmlSerializer answer = importer.Serializer(op + "Response", method.ReturnType == typeof(void)
                        ? new XmlReflectionMember[0] : new[] { importer.Member(op + "Result", method.ReturnType) });
                    answer.Serialize(writer, method.ReturnType == typeof(void) ? new object[0] : new[] { result });
                }
                catch (Exception ex)
                {
                    if (ex is TargetInvocationException)
                        ex = ex.InnerException;
                    Console.WriteLine(op + ": " + ex.Message);
                    status = 500;
                    writer.WriteStartElement("soap", "Fault", SoapNs);
                    writer.WriteElementString("faultcode", "soap:Server");
                    writer.WriteElementString("faultstring", ex.Message);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body.ToArray(), 0, (int)body.Length);
            context.Response.Close();
        }

        /// <summary>
        /// Hyphenated actions name their method by the first part; the ...-SupplierID-ProductCode-...
        /// forms are the ByID methods.
        /// </summary>
        static string MethodName(string op)
        {
            string name = op.Split('-')[0];
            if (op.Contains("-SupplierID-") && !name.EndsWith("ByID"))
                name += "ByID";
            return name;
        }

        class XmlImporter
        {
            readonly XmlReflectionImporter importer = new XmlReflectionImporter();

            public XmlReflectionMember Member(string name, Type type)
            {
                XmlReflectionMember member = new XmlReflectionMember { MemberName = name, MemberType = type };
                if (Nullable.GetUnderlyingType(type) != null)
                    member.XmlAttributes = new XmlAttributes { XmlElements = { new XmlElementAttribute { IsNullable = true } } };
                return member;
            }

            public XmlSerializer Serializer(string element, System.Collections.Generic.IEnumerable<XmlReflectionMember> members)
            {
                XmlMembersMapping mapping = importer.ImportMembersMapping(element, Ns, members.ToArray(), true);
                return XmlSerializer.FromMappings(new XmlMapping[] { mapping })[0];
            }
        }
    }
}
