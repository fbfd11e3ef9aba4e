using System;
using System.Linq;
using System.Threading;
using RalveLia.Framework;
using Xunit;

namespace RalveLia.Tests
{
    public class ProxyTests : IClassFixture<SoapService>
    {
        private readonly SoapService m_service;

        public ProxyTests(SoapService service)
        {
            m_service = service;
        }

        [Fact]
        public void LoadsAndSends()
        {
            string wsdl;
            ProxyAssembly assembly = new ProxyBuilder(m_service.WsdlUri()).BuildAssembly(out wsdl);
            ProxyMethod add = assembly.GetMethod("Add", "CalculatorSoap");
            ProxyMethodParameters parameters = add.GetParameters();
            Assert.Equal(new[] { "a", "b" }, parameters.Names);
            Assert.Equal(typeof(string), parameters.UnboundTypes[0]);
            Assert.Equal(typeof(int), parameters.RealTypes[0]);
            string headers, soap;
            add.GetRawDataForSpecifiedParameters(new object[] { "2", "3" }, out headers, out soap);
            Console.WriteLine(headers + "\n" + soap);
            ProxyMethodInvokeFinishedArgs result = null;
            ManualResetEvent done = new ManualResetEvent(false);
            add.InvokeFinished += (s, e) => { result = e; done.Set(); };
            add.Invoke(new object[] { "2", "3" });
            Assert.True(done.WaitOne(20000));
            Assert.Null(result.WebException);
            Console.WriteLine(result.Result.HttpRequestHeaders + "\n" + result.Result.SoapResponseMessage + "\n" + result.Result.HttpResponseHeaders);
            Assert.Equal("5", ((object[])result.Result.ResponseObject)[0]);
        }
    }
}
