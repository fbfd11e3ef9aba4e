// Stand-in for the SOAP web service that the explorer is pointed at: a small HttpListener
// server for trying and testing the program on this machine.
// This file holds the HTTP side: listening, routing, Basic authentication and logging.
// The SOAP side (WSDL and operations) is in CalculatorService.cs.
using System;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;

namespace SoapService
{
    /// <summary>
    /// Console entry point: serves the calculator on http://127.0.0.1:PORT/ until killed.
    /// </summary>
    public class Program
    {
        #region Constants

        private const string PublicPath = "/calculator";
        private const string SecurePath = "/secure/calculator";
        private const string Realm = "SoapService";

        #endregion

        #region Fields

        private readonly string m_user;
        private readonly string m_password;
        private readonly CalculatorService m_service = new CalculatorService();

        #endregion

        /// <summary>
        /// Creates the server; user and password may be null, then the secure path always refuses.
        /// </summary>
        public Program(string user, string password)
        {
            m_user = user;
            m_password = password;
        }

        /// <summary>
        /// Reads "PORT [USER PASSWORD]" and serves requests until the process is killed.
        /// </summary>
        public static int Main(string[] args)
        {
            int port;
            if ((args.Length != 1 && args.Length != 3)
                || !int.TryParse(args[0], NumberStyles.None, CultureInfo.InvariantCulture, out port)
                || port < 1 || port > 65535)
            {
                Console.Error.WriteLine("usage: mono SoapService.exe PORT [USER PASSWORD]");
                return 1;
            }

            Program program = args.Length == 3 ? new Program(args[1], args[2]) : new Program(null, null);
            return program.Run(port);
        }

        /// <summary>
        /// Listens on the loopback address only and hands every request to its own thread.
        /// </summary>
        private int Run(int port)
        {
            string prefix = "http://127.0.0.1:" + port.ToString(CultureInfo.InvariantCulture) + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            try
            {
                listener.Start();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("cannot listen on " + prefix + ": " + e.Message);
                return 2;
            }

            Console.WriteLine("listening on " + prefix);
            Console.Out.Flush();

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Thread thread = new Thread(Handle);
                thread.IsBackground = true;
                thread.Start(context);
            }
        }

        #region Request handling

        /// <summary>
        /// Answers one request and logs it in one line.
        /// </summary>
        private void Handle(object state)
        {
            HttpListenerContext context = (HttpListenerContext)state;
            HttpListenerRequest request = context.Request;
            HttpListenerResponse response = context.Response;
            string path = request.Url.AbsolutePath;
            string operation = "-";
            try
            {
                bool isPublic = string.Equals(path, PublicPath, StringComparison.OrdinalIgnoreCase);
                bool isSecure = string.Equals(path, SecurePath, StringComparison.OrdinalIgnoreCase);
                if (!isPublic && !isSecure)
                {
                    WriteText(response, 404, "Not Found: " + path);
                }
                else if (isSecure && !IsAuthorized(request))
                {
                    response.AddHeader("WWW-Authenticate", "Basic realm=\"" + Realm + "\"");
                    WriteText(response, 401, "Unauthorized");
                }
                else if (request.HttpMethod == "GET" && IsWsdlQuery(request.Url.Query))
                {
                    operation = "wsdl";
                    string address = "http://" + HostOf(request) + path;
                    Write(response, 200, "text/xml; charset=utf-8", m_service.GetWsdl(address));
                }
                else if (request.HttpMethod == "GET")
                {
                    WriteText(response, 200, "Calculator SOAP service. Its description is at " + path + "?wsdl");
                }
                else if (request.HttpMethod == "POST")
                {
                    SoapAnswer answer = m_service.Process(request.InputStream);
                    operation = answer.Operation;
                    if (answer.ContentType == null)
                    {
                        WriteText(response, answer.StatusCode, Encoding.UTF8.GetString(answer.Body));
                    }
                    else
                    {
                        Write(response, answer.StatusCode, answer.ContentType, answer.Body);
                    }
                }
                else
                {
                    response.AddHeader("Allow", "GET, POST");
                    WriteText(response, 405, "Method Not Allowed");
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("error answering " + path + ": " + e.Message);
            }
            finally
            {
                Console.WriteLine(request.HttpMethod + " " + path + " " + operation + " " + response.StatusCode);
                try
                {
                    response.Close();
                }
                catch (Exception)
                {
                    // the client went away; nothing more to do
                }
            }
        }

        /// <summary>
        /// True when the query string is "wsdl" in any letter case.
        /// </summary>
        private static bool IsWsdlQuery(string query)
        {
            return string.Equals(query, "?wsdl", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The Host header the client sent, or the listening address when there is none.
        /// </summary>
        private static string HostOf(HttpListenerRequest request)
        {
            string host = request.Headers["Host"];
            return string.IsNullOrEmpty(host) ? request.Url.Authority : host;
        }

        /// <summary>
        /// True when the request carries Basic credentials equal to the ones from the command line.
        /// </summary>
        private bool IsAuthorized(HttpListenerRequest request)
        {
            if (m_user == null)
            {
                return false;
            }

            string header = request.Headers["Authorization"];
            if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            string decoded;
            try
            {
                decoded = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
            }
            catch (FormatException)
            {
                return false;
            }

            int colon = decoded.IndexOf(':');
            return colon >= 0
                && decoded.Substring(0, colon) == m_user
                && decoded.Substring(colon + 1) == m_password;
        }

        #endregion

        #region Writing

        /// <summary>
        /// Sends a plain text answer.
        /// </summary>
        private static void WriteText(HttpListenerResponse response, int status, string text)
        {
            Write(response, status, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(text + "\n"));
        }

        /// <summary>
        /// Sends an answer with the given status, content type and body.
        /// </summary>
        private static void Write(HttpListenerResponse response, int status, string contentType, byte[] body)
        {
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }

        #endregion
    }
}
