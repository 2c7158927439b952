// Licence server stand-in: a small program in place of the licensing web service that
// FenriVoService calls, which can't be had here. It reads each POST the client makes and answers
// in the XML the client reads (the DataContract form of MeldaRel.External's response classes).
// It always refuses: it grants no licence, no trial and no upgrade, and its message names what
// was asked. Start: mono LicenseServer.exe http://127.0.0.1:8731/
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace LicenseServerStandIn
{
    public sealed class LicenseServer
    {
        private const string Contract = "http://schemas.datacontract.org/2004/07/MeldaRel.External";

        private readonly HttpListener listener = new HttpListener();

        /// <summary>
        /// Every refusal sent, in order.
        /// </summary>
        public readonly List<string> Answers = new List<string>();

        public LicenseServer(string Prefix)
        {
            listener.Prefixes.Add(Prefix);
        }

        public static void Main(string[] args)
        {
            LicenseServer server = new LicenseServer(args.Length > 0 ? args[0] : "http://127.0.0.1:8731/");
            server.Start();
            Console.WriteLine("Licence server stand-in listening on " + server.listener.Prefixes.First());
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        public void Stop()
        {
            listener.Close();
        }

        private void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
            }
            catch (ObjectDisposedException)
            {
                return; // stopped
            }
            listener.BeginGetContext(OnRequest, null);
            Answer(context);
        }

        private void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            XElement answer = null;
            if (context.Request.HttpMethod == "POST")
            {
                string refusal = "Refused by the licence server stand-in: " + path + " " + Asked(context);
                switch (path)
                {
                    case "/api/Services/Activate":
                        answer = Response("ActivateResponse", "ActivateMessage", refusal, "IsKeyValid", "false");
                        break;
                    case "/api/Services/RequestTrial":
                        answer = Response("TrialResponse", "TrialMessage", refusal, null, null);
                        break;
                    case "/api/Services/ActivateV3":
                        answer = Response("ActivateResponse_V3", "Message", refusal, "ReponseType", "Refused");
                        break;
                    case "/api/Services/RequestTrialV3":
                        answer = Response("TrialResponse_V3", "Message", refusal, "Succeeded", "false");
                        break;
                }
                if (answer != null)
                {
                    lock (Answers)
                    {
                        Answers.Add(refusal);
                    }
                    Console.WriteLine(refusal);
                }
            }

            byte[] body = Encoding.UTF8.GetBytes(answer == null ? "Licence server stand-in" : answer.ToString());
            context.Response.StatusCode = answer == null ? 404 : 200;
            context.Response.ContentType = answer == null ? "text/plain" : "application/xml; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        /// <summary>
        /// The request's fields as Name=Value, without the API key and without empty fields.
        /// </summary>
        private static string Asked(HttpListenerContext context)
        {
            XElement request = XElement.Load(context.Request.InputStream);
            return string.Join(", ", request.Elements()
                .Where(e => e.Name.LocalName != "APIKey" && e.Value != string.Empty)
                .Select(e => e.Name.LocalName + "=" + e.Value));
        }

        /// <summary>
        /// A response in DataContract form: its members in alphabetical order, in the contract
        /// namespace of the client's classes.
        /// </summary>
        private static XElement Response(string Type, string MessageMember, string Message, string OutcomeMember, string Outcome)
        {
            XElement response = new XElement(XName.Get(Type, Contract), new XElement(XName.Get(MessageMember, Contract), Message));
            if (OutcomeMember != null)
            {
                response.Add(new XElement(XName.Get(OutcomeMember, Contract), Outcome));
            }
            return response;
        }
    }
}
