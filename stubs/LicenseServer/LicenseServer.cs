// Stand-in for the licence server (FlexNet Operations) that the licensing parts talk to. It listens on 127.0.0.1 on a
// free port and always refuses: FlexNet Embedded device service requests and activations get HTTP 403; SOAP queries
// get a FAILURE status, other SOAP operations a fault. Only its version call answers (Version), so that the refusals
// behind it are reached.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace LicenseServer
{
    public class LicenseServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Thread thread;

        // The requests received, as "METHOD path", in order.
        public readonly List<string> Requests = new List<string>();

        public string Url { get; private set; }

        // The version the version service reports; null makes it answer a fault.
        public string Version = "2016.R1";

        public LicenseServer()
        {
            // A port the system finds free may be taken by another process before the listener binds it: take another.
            for (int attempt = 1; !listener.IsListening; attempt++)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Url = "http://127.0.0.1:" + port;
                listener.Prefixes.Clear();
                listener.Prefixes.Add(Url + "/");
                try
                {
                    listener.Start();
                }
                catch (Exception ex) when (attempt < 10 && (ex is SocketException || ex is HttpListenerException))
                {
                }
            }
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                lock (Requests)
                    Requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
                Refuse(context, body);
            }
        }

        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string FnoNs = "urn:com.macrovision:flexnet/operations";

        private void Refuse(HttpListenerContext context, string body)
        {
            XElement operation = null;
            try
            {
                operation = XDocument.Parse(body).Root.Element(XName.Get("Body", SoapNs))?.Elements().FirstOrDefault();
            }
            catch (System.Xml.XmlException)
            {
            }
            if (operation == null)
            {
                context.Response.StatusCode = 403;
                Reply(context, "text/plain", "licence server: request refused");
                return;
            }
            string name = operation.Name.LocalName;
            XElement answer;
            if (name == "getVersionRequest" && Version != null)
                answer = new XElement(XName.Get("getVersionResponse", FnoNs), new XElement(XName.Get("version", FnoNs), Version));
            else if (name == "searchEntitlementLineItemPropertiesRequest" || name == "getFulfillmentPropertiesRequest")
                answer = new XElement(XName.Get(name.Replace("Request", "Response"), FnoNs),
                    new XElement(XName.Get("statusInfo", FnoNs), new XElement(XName.Get("status", FnoNs), "FAILURE"),
                        new XElement(XName.Get("reason", FnoNs), "request refused by the licence server")));
            else
            {
                context.Response.StatusCode = 500;
                answer = new XElement(XName.Get("Fault", SoapNs), new XElement("faultcode", "soap:Server"),
                    new XElement("faultstring", name + " refused by the licence server"));
            }
            var envelope = new XElement(XName.Get("Envelope", SoapNs), new XAttribute(XNamespace.Xmlns + "soap", SoapNs),
                new XElement(XName.Get("Body", SoapNs), answer));
            Reply(context, "text/xml; charset=utf-8", envelope.ToString(SaveOptions.DisableFormatting));
        }

        private static void Reply(HttpListenerContext context, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
