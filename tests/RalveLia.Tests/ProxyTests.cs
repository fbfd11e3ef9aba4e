/*
 * Builds a proxy assembly from the WSDL of the SOAP service that the class fixture starts, then
 * picks methods by name and port type. It checks parameter types, request text, deep copies,
 * arrays with headers, faults, malformed replies, transport errors, abort and timeout. Load builds
 * a new assembly for each test, so changes a test makes to a method stay in that test. These
 * changes are its URL, its timeout or a header value. Send hooks InvokeFinished, starts the call
 * and blocks the test thread until the event delivers the result.
 */
using System;
using System.Linq;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using RalveLia.Framework;
using Xunit;

namespace RalveLia.Tests
{
    /// <summary>
    /// xUnit creates one SoapService for this class, shares it among these tests and disposes it
    /// after the last one.
    /// </summary>
    public class ProxyTests : IClassFixture<SoapService>
    {
        private readonly SoapService m_service;

        public ProxyTests(SoapService service)
        {
            m_service = service;
        }

        private ProxyAssembly Load()
        {
            string wsdl;
            return new ProxyBuilder(m_service.WsdlUri()).BuildAssembly(out wsdl);
        }

        /// <summary>
        /// Sends and waits for InvokeFinished.
        /// </summary>
        private static ProxyMethodInvokeFinishedArgs Send(ProxyMethod method, Action invoke)
        {
            ProxyMethodInvokeFinishedArgs result = null;
            // The event fires after the call ends, so the test thread waits on this signal; the
            // handler keeps the args for the return.
            ManualResetEvent done = new ManualResetEvent(false);
            EventHandler<ProxyMethodInvokeFinishedArgs> handler = (s, e) => { result = e; done.Set(); };
            method.InvokeFinished += handler;
            invoke();
            // A call that never finishes fails the test after 30 seconds instead of hanging the
            // run.
            Assert.True(done.WaitOne(30000));
            // The handler is unhooked so a later Send on the same method gets only its own result.
            method.InvokeFinished -= handler;
            return result;
        }

        [Fact]
        public void ComposesLooseParametersAndTheirRequest()
        {
            ProxyMethod add = Load().GetMethod("Add", "CalculatorSoap");
            ProxyMethodParameters parameters = add.GetParameters();
            Assert.Equal(new[] { "a", "b" }, parameters.Names);
            // Simple values are edited as text, so both int parameters are offered as strings,
            // while RealTypes keeps the types from the WSDL.
            Assert.Equal(new[] { typeof(string), typeof(string) }, parameters.UnboundTypes);
            Assert.Equal(new[] { typeof(int), typeof(int) }, parameters.RealTypes);
            // Each GetParameters call gives a new Values array, so filling one set does not change
            // another.
            Assert.NotSame(parameters.Values, add.GetParameters().Values);

            // Any text goes into the message as it is.
            string headers, soap;
            add.GetRawDataForSpecifiedParameters(new object[] { "2", "x" }, out headers, out soap);
            // The headers are an HTTP request line and header lines, each ended by CR LF, naming
            // the service path and the SOAPAction of Add.
            Assert.StartsWith("POST /calculator HTTP/1.1\r\n", headers);
            Assert.Contains("SOAPAction: \"http://ralvelia.test/calculator/Add\"\r\n", headers);
            Assert.EndsWith("\r\n", headers);
            Assert.Contains("<a>2</a><b>x</b>", soap);
        }

        [Fact]
        public void DeclaresSimpleMembersAsTextMarkedWithTheirRealType()
        {
            ProxyMethod process = Load().GetMethod("ProcessItems", "CalculatorSoap");
            Type itemType = process.GetParameters().RealTypes[0].GetElementType();
            // Because the item type's fields are already text, the editable type of the array is
            // the item type's own array type.
            Assert.Equal(itemType.MakeArrayType(), process.GetParameters().UnboundTypes[0]);
            // Each field becomes name, field type name and the type named by its
            // RealTypeAttribute, or null when the field has none, as Name has.
            string[][] members = itemType.GetFields().Select(f => new[] { f.Name, f.FieldType.Name,
                f.GetCustomAttributes(typeof(RealTypeAttribute), false).Cast<RealTypeAttribute>().Select(a => a.TypeName).SingleOrDefault() }).ToArray();
            Assert.Equal(new[]
            {
                new[] { "Name", "String", null },
                new[] { "Quantity", "String", "System.Int32" },
                new[] { "Color", "String", "WebServiceProxy.Color" },
                new[] { "Date", "String", "System.DateTime" },
            }, members);
            // The enum named in Color's attribute is generated into the proxy assembly itself.
            Assert.True(itemType.Assembly.GetType("WebServiceProxy.Color").IsEnum);

            // A copy shares nothing that an edit could change.
            object item;
            ObjectInitializer.Initialize(itemType, out item);
            Array items = Array.CreateInstance(itemType, 1);
            items.SetValue(item, 0);
            ProxyMethodParameters parameters = process.GetParameters();
            parameters.Values[0] = items;
            object copy;
            // Clone copies the values down to the items in the array, so the edit below reaches
            // only the copy.
            ObjectInitializer.Clone(parameters, out copy);
            object copiedItem = ((Array)((ProxyMethodParameters)copy).Values[0]).GetValue(0);
            itemType.GetField("Name").SetValue(copiedItem, "changed");
            Assert.Equal("", itemType.GetField("Name").GetValue(item));
            // The type arrays are not duplicated: the copy holds the same Type objects.
            Assert.Same(parameters.RealTypes[0], ((ProxyMethodParameters)copy).RealTypes[0]);
        }

        [Fact]
        public void RefusesMissingFilesAndDocumentsThatAreNoWsdl()
        {
            string wsdl;
            Assert.Throws<FileNotFoundException>(() => new ProxyBuilder(new Uri("/nonexistent/dir/x.wsdl")).BuildAssembly(out wsdl));
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<html><body>no wsdl</body></html>");
            Assert.Throws<InvalidOperationException>(() => new ProxyBuilder(new Uri(file)).BuildAssembly(out wsdl));
            File.Delete(file);
        }

        [Fact]
        public void SendsArraysAndHeaders()
        {
            ProxyMethod process = Load().GetMethod("ProcessItems", "CalculatorSoap");
            object header = process.Headers.HeaderValues[0];
            header.GetType().GetField("Prefix").SetValue(header, "x-");
            ProxyMethodParameters parameters = process.GetParameters();
            Type itemType = parameters.RealTypes[0].GetElementType();
            Array items = Array.CreateInstance(itemType, 2);
            for (int i = 0; i < 2; i++)
            {
                object item;
                ObjectInitializer.Initialize(itemType, out item);
                itemType.GetField("Name").SetValue(item, "n" + i);
                itemType.GetField("Quantity").SetValue(item, (i + 1).ToString());
                itemType.GetField("Color").SetValue(item, "Blue");
                itemType.GetField("Date").SetValue(item, "2024-02-28");
                items.SetValue(item, i);
            }
            // The prefix is set on the header object and SetHeaderValues is called before Invoke;
            // the "x-n1" read back below shows that the service received it.
            process.Headers.SetHeaderValues();

            ProxyMethodInvokeFinishedArgs reply = Send(process, () => process.Invoke(new object[] { items }));
            // ResponseObject is an object array whose first element is the returned item array.
            Array result = (Array)((object[])reply.Result.ResponseObject)[0];
            Assert.Equal(2, result.Length);
            object second = result.GetValue(1);
            // The second item was sent as Name "n1", Quantity "2", Color "Blue" and Date
            // "2024-02-28". It comes back as "x-n1", "4", "Red" and the next day "2024-02-29".
            Assert.Equal("x-n1", itemType.GetField("Name").GetValue(second));
            Assert.Equal("4", itemType.GetField("Quantity").GetValue(second));
            Assert.Equal("Red", itemType.GetField("Color").GetValue(second));
            Assert.Equal("2024-02-29", itemType.GetField("Date").GetValue(second));
        }

        [Fact]
        public void TellsFaultsMalformedRepliesAndTransportErrors()
        {
            ProxyAssembly assembly = Load();
            ProxyMethod divide = assembly.GetMethod("Divide", "CalculatorSoap");
            // Dividing by zero makes the service answer with a SOAP fault; the reply's objects at
            // index 1 and 2 hold its code and text.
            ProxyMethodInvokeFinishedArgs reply = Send(divide, () => divide.Invoke(new object[] { "1", "0" }));
            Assert.Equal(SoapExceptionStatus.Fault, reply.SoapExceptionStatus);
            Assert.Equal("Client", ((object[])reply.Result.ResponseObject)[1]);
            Assert.Equal("Division by zero", ((object[])reply.Result.ResponseObject)[2]);

            // Text that is not XML is refused by the service with 400.
            reply = Send(divide, () => divide.Invoke("POST /calculator HTTP/1.1\nContent-Type: text/xml\n", "not xml"));
            Assert.Equal(HttpStatusCode.BadRequest, ((HttpWebResponse)reply.WebException.Response).StatusCode);

            // A reply that is not SOAP is malformed.
            using (HttpListener listener = new HttpListener())
            {
                string url = string.Format("http://127.0.0.1:{0}/other/", m_service.Port + 1);
                listener.Prefixes.Add(url);
                listener.Start();
                // The listener answers one request with an HTML page instead of a SOAP envelope.
                listener.BeginGetContext(ar =>
                {
                    HttpListenerContext context = listener.EndGetContext(ar);
                    byte[] page = Encoding.UTF8.GetBytes("<html>not soap</html>");
                    context.Response.ContentType = "text/html";
                    context.Response.OutputStream.Write(page, 0, page.Length);
                    context.Response.Close();
                }, null);
                // The method's proxy now points at the listener, so the call below reaches the
                // HTML page.
                SetUrl(divide, url);
                reply = Send(divide, () => divide.Invoke(new object[] { "1", "1" }));
                Assert.Equal(SoapExceptionStatus.Malformed, reply.SoapExceptionStatus);
                // A malformed reply still hands back the raw body it got.
                Assert.Equal("<html>not soap</html>", reply.Result.SoapResponseMessage);
            }

            // Nothing listens there any more.
            reply = Send(divide, () => divide.Invoke(new object[] { "1", "1" }));
            Assert.Equal(WebExceptionStatus.ConnectFailure, reply.WebException.Status);
        }

        [Fact]
        public void AbortAndTimeoutEndTheCall()
        {
            ProxyMethod wait = Load().GetMethod("Wait", "CalculatorSoap");
            ProxyMethodInvokeFinishedArgs reply = Send(wait, () =>
            {
                // Invoke returns before the reply comes, so Abort can end the call after half a
                // second while it is still running.
                wait.Invoke(new object[] { "20" });
                Thread.Sleep(500);
                wait.Abort();
            });
            Assert.Equal(WebExceptionStatus.RequestCanceled, reply.WebException.Status);

            wait.Timeout = 1000;
            reply = Send(wait, () => wait.Invoke(new object[] { "20" }));
            // A one-second timeout ends the same call before it finishes, reported as Timeout
            // rather than RequestCanceled.
            Assert.Equal(WebExceptionStatus.Timeout, reply.WebException.Status);
        }

        /// <summary>
        /// Points the proxy of a method elsewhere.
        /// </summary>
        private static void SetUrl(ProxyMethod method, string url)
        {
            // The method keeps its proxy in the private field m_proxy; it is read by reflection
            // and its Url changed through WebClientProtocol.
            object proxy = typeof(ProxyMethod).GetField("m_proxy", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(method);
            ((System.Web.Services.Protocols.WebClientProtocol)proxy).Url = url;
        }
    }
}
