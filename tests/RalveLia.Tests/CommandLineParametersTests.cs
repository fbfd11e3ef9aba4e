using Xunit;

namespace RalveLia.Tests
{
    public class CommandLineParametersTests
    {
        [Fact]
        public void ReadsOptions()
        {
            CommandLineParameters parameters = new CommandLineParameters();
            Assert.True(parameters.ParseParametersString(new[] { "--wsdl", "http://h/x?wsdl", "--http-proxy-port", "3128" }));
            Assert.Equal("http://h/x?wsdl", parameters.WsdlFile);
            Assert.Equal(3128, parameters.HttpProxyPort);
        }
    }
}
