// Stand-in for the SOAP web service that the explorer is pointed at: a small HttpListener
// server for trying and testing the program on this machine.
// This file holds the SOAP side: the WSDL template, reading SOAP 1.1 / 1.2 requests,
// computing the four operations and writing answers and faults.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml;

namespace SoapService
{
    /// <summary>
    /// What the HTTP side sends back for a POST: status, content type (null for plain text), body.
    /// </summary>
    public class SoapAnswer
    {
        public int StatusCode;
        public string ContentType;
        public byte[] Body;
        public string Operation = "-";
    }

    /// <summary>
    /// A fault caused by the request (soap:Client / soap:Sender).
    /// </summary>
    public class ClientFaultException : Exception
    {
        /// <summary>
        /// Creates the fault with the text that goes into faultstring / Reason.
        /// </summary>
        public ClientFaultException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// One item of ProcessItems: Name may be null (missing); a null Item stands for xsi:nil.
    /// </summary>
    public class Item
    {
        public string Name;
        public int Quantity;
        public string Color;
        public DateTime Date;
    }

    /// <summary>
    /// The calculator service: its WSDL and its operations Add, Divide, ProcessItems and Wait.
    /// </summary>
    public class CalculatorService
    {
        #region Constants

        public const string ServiceNs = "http://ralvelia.test/calculator/";
        public const string Soap11Ns = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string Soap12Ns = "http://www.w3.org/2003/05/soap-envelope";
        private const string XsiNs = "http://www.w3.org/2001/XMLSchema-instance";
        private const string XsdNs = "http://www.w3.org/2001/XMLSchema";
        private const int MaxWaitSeconds = 600;

        private static readonly string[] s_colors = { "Red", "Green", "Blue" };

        #endregion

        #region WSDL

        /// <summary>
        /// The WSDL with both port addresses set to the given URL, as UTF-8 bytes.
        /// </summary>
        public byte[] GetWsdl(string address)
        {
            string escaped = address.Replace("&", "&amp;").Replace("<", "&lt;").Replace("\"", "&quot;");
            return new UTF8Encoding(false).GetBytes(WsdlTemplate.Replace("$ADDRESS$", escaped));
        }

        private const string WsdlTemplate =
@"<?xml version=""1.0"" encoding=""utf-8""?>
<wsdl:definitions xmlns:soap=""http://schemas.xmlsoap.org/wsdl/soap/"" xmlns:soap12=""http://schemas.xmlsoap.org/wsdl/soap12/"" xmlns:s=""http://www.w3.org/2001/XMLSchema"" xmlns:tns=""http://ralvelia.test/calculator/"" xmlns:wsdl=""http://schemas.xmlsoap.org/wsdl/"" targetNamespace=""http://ralvelia.test/calculator/"" name=""Calculator"">
  <wsdl:types>
    <s:schema elementFormDefault=""qualified"" targetNamespace=""http://ralvelia.test/calculator/"">
      <s:element name=""Add"">
        <s:complexType>
          <s:sequence>
            <s:element minOccurs=""1"" maxOccurs=""1"" name=""a"" type=""s:int"" />
            <s:element minOccurs=""1"" maxOccurs=""1"" name=""b"" type=""s:int"" />
          </s:sequence>
        </s:complexType>
      </s:element>
      <s:element name=""AddResponse"">
        <s:complexType>
          <s:sequence>
            <s:element minOccurs=""1"" maxOccurs=""1"" name=""AddResult"" type=""s:int"" />
          </s:sequence>
        </s:complexType>
      </s:element>
      <s:element name=""Divide"">
        <s:complexType>
          <s:sequence>
            <s:element minOccurs=""1"" maxOccurs=""1"" name=""a"" type=""s:int"" />
            <s:element minOccurs=""1"" maxOccurs=""1"" name=""b"" type=""s:int"" />
          </s:sequence>
        </s:complexType>
      </s:element>
      <s:element name=""DivideResponse"">
        <s:complexType>
          <s:sequence>
            <s:element minOccurs=""1"" maxOccurs=""1"" name=""DivideResult"" type=""s:int"" />
          </s:sequence>
        </s:complexType>
      </s:element>
      <s:element name=""ProcessItems"">
        <s:complexType>
          <s:sequence>
            <s:element minOccurs=""0"" maxOccurs=""1"" name=""items"" type=""tns:ArrayOfItem"" />
          </s:sequence>
        </s:complexType>
      </s:element>
      <s:complexType name=""ArrayOfItem"">
        <s:sequence>
          <s:element minOccurs=""0"" maxOccurs=""unbounded"" name=""Item"" nillable=""true"" type=""tns:Item"" />
        </s:sequence>
      </s:complexType>
      <s:complexType name=""Item"">
        <s:sequence>
          <s:element minOccurs=""0"" maxOccurs=""1"" name=""Name"" type=""s:string"" />
          <s:element minOccurs=""1"" maxOccurs=""1"" name=""Quantity"" type=""s:int"" />
          <s:element minOccurs=""1"" maxOccurs=""1"" name=""Color"" type=""tns:Color"" />
          <s:element minOccurs=""1"" maxOccurs=""1"" name=""Date"" type=""s:date"" />
        </s:sequence>
      </s:complexType>
      <s:simpleType name=""Color"">
        <s:restriction base=""s:string"">
          <s:enumeration value=""Red"" />
          <s:enumeration value=""Green"" />
          <s:enumeration value=""Blue"" />
        </s:restriction>
      </s:simpleType>
      <s:element name=""ProcessItemsResponse"">
        <s:complexType>
          <s:sequence>
            <s:element minOccurs=""0"" maxOccurs=""1"" name=""ProcessItemsResult"" type=""tns:ArrayOfItem"" />
          </s:sequence>
        </s:complexType>
      </s:element>
      <s:element name=""ItemHeader"" type=""tns:ItemHeader"" />
      <s:complexType name=""ItemHeader"">
        <s:sequence>
          <s:element minOccurs=""0"" maxOccurs=""1"" name=""Prefix"" type=""s:string"" />
        </s:sequence>
      </s:complexType>
      <s:element name=""Wait"">
        <s:complexType>
          <s:sequence>
            <s:element minOccurs=""1"" maxOccurs=""1"" name=""seconds"" type=""s:int"" />
          </s:sequence>
        </s:complexType>
      </s:element>
      <s:element name=""WaitResponse"">
        <s:complexType>
          <s:sequence>
            <s:element minOccurs=""1"" maxOccurs=""1"" name=""WaitResult"" type=""s:int"" />
          </s:sequence>
        </s:complexType>
      </s:element>
    </s:schema>
  </wsdl:types>
  <wsdl:message name=""AddSoapIn"">
    <wsdl:part name=""parameters"" element=""tns:Add"" />
  </wsdl:message>
  <wsdl:message name=""AddSoapOut"">
    <wsdl:part name=""parameters"" element=""tns:AddResponse"" />
  </wsdl:message>
  <wsdl:message name=""DivideSoapIn"">
    <wsdl:part name=""parameters"" element=""tns:Divide"" />
  </wsdl:message>
  <wsdl:message name=""DivideSoapOut"">
    <wsdl:part name=""parameters"" element=""tns:DivideResponse"" />
  </wsdl:message>
  <wsdl:message name=""ProcessItemsSoapIn"">
    <wsdl:part name=""parameters"" element=""tns:ProcessItems"" />
  </wsdl:message>
  <wsdl:message name=""ProcessItemsSoapOut"">
    <wsdl:part name=""parameters"" element=""tns:ProcessItemsResponse"" />
  </wsdl:message>
  <wsdl:message name=""ProcessItemsItemHeader"">
    <wsdl:part name=""ItemHeader"" element=""tns:ItemHeader"" />
  </wsdl:message>
  <wsdl:message name=""WaitSoapIn"">
    <wsdl:part name=""parameters"" element=""tns:Wait"" />
  </wsdl:message>
  <wsdl:message name=""WaitSoapOut"">
    <wsdl:part name=""parameters"" element=""tns:WaitResponse"" />
  </wsdl:message>
  <wsdl:portType name=""CalculatorSoap"">
    <wsdl:operation name=""Add"">
      <wsdl:input message=""tns:AddSoapIn"" />
      <wsdl:output message=""tns:AddSoapOut"" />
    </wsdl:operation>
    <wsdl:operation name=""Divide"">
      <wsdl:input message=""tns:DivideSoapIn"" />
      <wsdl:output message=""tns:DivideSoapOut"" />
    </wsdl:operation>
    <wsdl:operation name=""ProcessItems"">
      <wsdl:input message=""tns:ProcessItemsSoapIn"" />
      <wsdl:output message=""tns:ProcessItemsSoapOut"" />
    </wsdl:operation>
    <wsdl:operation name=""Wait"">
      <wsdl:input message=""tns:WaitSoapIn"" />
      <wsdl:output message=""tns:WaitSoapOut"" />
    </wsdl:operation>
  </wsdl:portType>
  <wsdl:binding name=""CalculatorSoap"" type=""tns:CalculatorSoap"">
    <soap:binding transport=""http://schemas.xmlsoap.org/soap/http"" />
    <wsdl:operation name=""Add"">
      <soap:operation soapAction=""http://ralvelia.test/calculator/Add"" style=""document"" />
      <wsdl:input><soap:body use=""literal"" /></wsdl:input>
      <wsdl:output><soap:body use=""literal"" /></wsdl:output>
    </wsdl:operation>
    <wsdl:operation name=""Divide"">
      <soap:operation soapAction=""http://ralvelia.test/calculator/Divide"" style=""document"" />
      <wsdl:input><soap:body use=""literal"" /></wsdl:input>
      <wsdl:output><soap:body use=""literal"" /></wsdl:output>
    </wsdl:operation>
    <wsdl:operation name=""ProcessItems"">
      <soap:operation soapAction=""http://ralvelia.test/calculator/ProcessItems"" style=""document"" />
      <wsdl:input>
        <soap:body use=""literal"" />
        <soap:header message=""tns:ProcessItemsItemHeader"" part=""ItemHeader"" use=""literal"" />
      </wsdl:input>
      <wsdl:output><soap:body use=""literal"" /></wsdl:output>
    </wsdl:operation>
    <wsdl:operation name=""Wait"">
      <soap:operation soapAction=""http://ralvelia.test/calculator/Wait"" style=""document"" />
      <wsdl:input><soap:body use=""literal"" /></wsdl:input>
      <wsdl:output><soap:body use=""literal"" /></wsdl:output>
    </wsdl:operation>
  </wsdl:binding>
  <wsdl:binding name=""CalculatorSoap12"" type=""tns:CalculatorSoap"">
    <soap12:binding transport=""http://schemas.xmlsoap.org/soap/http"" />
    <wsdl:operation name=""Add"">
      <soap12:operation soapAction=""http://ralvelia.test/calculator/Add"" style=""document"" />
      <wsdl:input><soap12:body use=""literal"" /></wsdl:input>
      <wsdl:output><soap12:body use=""literal"" /></wsdl:output>
    </wsdl:operation>
    <wsdl:operation name=""Divide"">
      <soap12:operation soapAction=""http://ralvelia.test/calculator/Divide"" style=""document"" />
      <wsdl:input><soap12:body use=""literal"" /></wsdl:input>
      <wsdl:output><soap12:body use=""literal"" /></wsdl:output>
    </wsdl:operation>
    <wsdl:operation name=""ProcessItems"">
      <soap12:operation soapAction=""http://ralvelia.test/calculator/ProcessItems"" style=""document"" />
      <wsdl:input>
        <soap12:body use=""literal"" />
        <soap12:header message=""tns:ProcessItemsItemHeader"" part=""ItemHeader"" use=""literal"" />
      </wsdl:input>
      <wsdl:output><soap12:body use=""literal"" /></wsdl:output>
    </wsdl:operation>
    <wsdl:operation name=""Wait"">
      <soap12:operation soapAction=""http://ralvelia.test/calculator/Wait"" style=""document"" />
      <wsdl:input><soap12:body use=""literal"" /></wsdl:input>
      <wsdl:output><soap12:body use=""literal"" /></wsdl:output>
    </wsdl:operation>
  </wsdl:binding>
  <wsdl:service name=""Calculator"">
    <wsdl:port name=""CalculatorSoap"" binding=""tns:CalculatorSoap"">
      <soap:address location=""$ADDRESS$"" />
    </wsdl:port>
    <wsdl:port name=""CalculatorSoap12"" binding=""tns:CalculatorSoap12"">
      <soap12:address location=""$ADDRESS$"" />
    </wsdl:port>
  </wsdl:service>
</wsdl:definitions>
";

        #endregion

        #region Dispatch

        /// <summary>
        /// Reads a posted SOAP envelope, runs its operation and builds the answer
        /// (400 for a body that is no SOAP envelope, 500 with a fault for a failed operation).
        /// </summary>
        public SoapAnswer Process(Stream body)
        {
            SoapAnswer answer = new SoapAnswer();
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(body, settings))
                {
                    document.Load(reader);
                }
            }
            catch (XmlException e)
            {
                return BadRequest(answer, "the body is not well-formed XML: " + e.Message);
            }

            XmlElement envelope = document.DocumentElement;
            string soapNs = envelope.NamespaceURI;
            if (envelope.LocalName != "Envelope" || (soapNs != Soap11Ns && soapNs != Soap12Ns))
            {
                return BadRequest(answer, "the body is not a SOAP 1.1 or 1.2 Envelope");
            }

            XmlElement soapBody = Child(envelope, "Body", soapNs);
            if (soapBody == null)
            {
                return BadRequest(answer, "the SOAP Envelope has no Body");
            }

            XmlElement soapHeader = Child(envelope, "Header", soapNs);
            XmlElement call = FirstElement(soapBody);
            answer.ContentType = soapNs == Soap11Ns ? "text/xml; charset=utf-8" : "application/soap+xml; charset=utf-8";
            try
            {
                if (call == null)
                {
                    throw new ClientFaultException("The SOAP Body holds no operation element.");
                }

                answer.Operation = call.LocalName;
                answer.Body = WriteEnvelope(soapNs, delegate(XmlWriter writer) { Run(call, soapHeader, writer); });
                answer.StatusCode = 200;
            }
            catch (ClientFaultException e)
            {
                answer.Body = WriteEnvelope(soapNs, delegate(XmlWriter writer) { WriteFault(writer, soapNs, true, e.Message); });
                answer.StatusCode = 500;
            }
            catch (Exception e)
            {
                answer.Body = WriteEnvelope(soapNs, delegate(XmlWriter writer) { WriteFault(writer, soapNs, false, e.Message); });
                answer.StatusCode = 500;
            }

            return answer;
        }

        /// <summary>
        /// Runs the operation named by the call element and writes its response element.
        /// </summary>
        private void Run(XmlElement call, XmlElement soapHeader, XmlWriter writer)
        {
            try
            {
                switch (call.LocalName)
                {
                    case "Add":
                        WriteResponse(writer, "Add", checked(ReadInt(call, "a") + ReadInt(call, "b")));
                        break;
                    case "Divide":
                        Divide(call, writer);
                        break;
                    case "ProcessItems":
                        ProcessItems(call, soapHeader, writer);
                        break;
                    case "Wait":
                        Wait(call, writer);
                        break;
                    default:
                        throw new ClientFaultException("Unknown operation '" + call.LocalName + "'.");
                }
            }
            catch (OverflowException)
            {
                throw new ClientFaultException("The result of " + call.LocalName + " is out of range.");
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new ClientFaultException("The result of " + call.LocalName + " is out of range.");
            }
        }

        /// <summary>
        /// Answers 400 Bad Request with a plain text reason.
        /// </summary>
        private static SoapAnswer BadRequest(SoapAnswer answer, string reason)
        {
            answer.StatusCode = 400;
            answer.ContentType = null;
            answer.Body = Encoding.UTF8.GetBytes("Bad Request: " + reason);
            return answer;
        }

        #endregion

        #region Operations

        /// <summary>
        /// Divide: a / b, or a client fault when b is 0.
        /// </summary>
        private void Divide(XmlElement call, XmlWriter writer)
        {
            int a = ReadInt(call, "a");
            int b = ReadInt(call, "b");
            if (b == 0)
            {
                throw new ClientFaultException("Division by zero");
            }

            WriteResponse(writer, "Divide", checked(a / b));
        }

        /// <summary>
        /// Wait: sleeps the given number of seconds, then answers that number.
        /// </summary>
        private void Wait(XmlElement call, XmlWriter writer)
        {
            int seconds = ReadInt(call, "seconds");
            if (seconds < 0 || seconds > MaxWaitSeconds)
            {
                throw new ClientFaultException("seconds must be between 0 and " + MaxWaitSeconds + ".");
            }

            Thread.Sleep(seconds * 1000);
            WriteResponse(writer, "Wait", seconds);
        }

        /// <summary>
        /// ProcessItems: prefixes names with the ItemHeader's Prefix, doubles quantities,
        /// moves each colour to the next and each date one day on.
        /// </summary>
        private void ProcessItems(XmlElement call, XmlElement soapHeader, XmlWriter writer)
        {
            string prefix = "";
            XmlElement itemHeader = soapHeader == null ? null : Child(soapHeader, "ItemHeader", ServiceNs);
            XmlElement prefixElement = itemHeader == null ? null : Child(itemHeader, "Prefix", ServiceNs);
            if (prefixElement != null)
            {
                prefix = prefixElement.InnerText;
            }

            XmlElement itemsElement = Child(call, "items", ServiceNs);
            List<Item> items = null;
            if (itemsElement != null && !IsNil(itemsElement))
            {
                items = new List<Item>();
                foreach (XmlNode node in itemsElement.ChildNodes)
                {
                    XmlElement element = node as XmlElement;
                    if (element == null || element.LocalName != "Item" || element.NamespaceURI != ServiceNs)
                    {
                        continue;
                    }

                    items.Add(IsNil(element) ? null : ReadItem(element, prefix));
                }
            }

            writer.WriteStartElement("ProcessItemsResponse", ServiceNs);
            if (items != null)
            {
                writer.WriteStartElement("ProcessItemsResult", ServiceNs);
                foreach (Item item in items)
                {
                    WriteItem(writer, item);
                }

                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads one incoming Item and returns the processed one.
        /// </summary>
        private static Item ReadItem(XmlElement element, string prefix)
        {
            Item item = new Item();
            XmlElement name = Child(element, "Name", ServiceNs);
            if (name != null && !IsNil(name))
            {
                item.Name = prefix + name.InnerText;
            }

            item.Quantity = checked(ReadInt(element, "Quantity") * 2);

            string color = ReadText(element, "Color");
            int index = Array.IndexOf(s_colors, color);
            if (index < 0)
            {
                throw new ClientFaultException("Color '" + color + "' is not one of Red, Green, Blue.");
            }

            item.Color = s_colors[(index + 1) % s_colors.Length];
            item.Date = ReadDate(element, "Date").AddDays(1);
            return item;
        }

        #endregion

        #region Reading values

        /// <summary>
        /// The first child element with the given local name and namespace, or null.
        /// </summary>
        private static XmlElement Child(XmlElement parent, string localName, string ns)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element && node.LocalName == localName && node.NamespaceURI == ns)
                {
                    return (XmlElement)node;
                }
            }

            return null;
        }

        /// <summary>
        /// The first child element of any name, or null.
        /// </summary>
        private static XmlElement FirstElement(XmlElement parent)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node.NodeType == XmlNodeType.Element)
                {
                    return (XmlElement)node;
                }
            }

            return null;
        }

        /// <summary>
        /// True when the element carries xsi:nil="true".
        /// </summary>
        private static bool IsNil(XmlElement element)
        {
            string nil = element.GetAttribute("nil", XsiNs).Trim();
            return nil == "true" || nil == "1";
        }

        /// <summary>
        /// The trimmed text of a required child value in the service namespace.
        /// </summary>
        private static string ReadText(XmlElement parent, string localName)
        {
            XmlElement child = Child(parent, localName, ServiceNs);
            if (child == null)
            {
                throw new ClientFaultException("The value '" + localName + "' is missing in " + parent.LocalName + ".");
            }

            return child.InnerText.Trim();
        }

        /// <summary>
        /// A required s:int child value.
        /// </summary>
        private static int ReadInt(XmlElement parent, string localName)
        {
            string text = ReadText(parent, localName);
            int value;
            if (!int.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value))
            {
                throw new ClientFaultException("The value '" + text + "' of '" + localName + "' is not a valid s:int.");
            }

            return value;
        }

        /// <summary>
        /// A required s:date child value (yyyy-MM-dd, an optional time zone is ignored).
        /// </summary>
        private static DateTime ReadDate(XmlElement parent, string localName)
        {
            string text = ReadText(parent, localName);
            string zone = text.Length > 10 ? text.Substring(10) : "";
            DateTime value;
            bool zoneOk = zone == "" || zone == "Z"
                || (zone.Length == 6 && (zone[0] == '+' || zone[0] == '-') && zone[3] == ':');
            if (text.Length < 10 || !zoneOk || !DateTime.TryParseExact(text.Substring(0, 10), "yyyy-MM-dd",
                CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
            {
                throw new ClientFaultException("The value '" + text + "' of '" + localName + "' is not a valid s:date.");
            }

            return value;
        }

        #endregion

        #region Writing answers

        /// <summary>
        /// Writes a complete envelope of the given SOAP version around what writeBody writes.
        /// </summary>
        private static byte[] WriteEnvelope(string soapNs, Action<XmlWriter> writeBody)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = new UTF8Encoding(false);
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("soap", "Envelope", soapNs);
                    writer.WriteAttributeString("xmlns", "xsi", null, XsiNs);
                    writer.WriteAttributeString("xmlns", "xsd", null, XsdNs);
                    writer.WriteStartElement("soap", "Body", soapNs);
                    writeBody(writer);
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                }

                return stream.ToArray();
            }
        }

        /// <summary>
        /// Writes OPResponse with the single value OPResult.
        /// </summary>
        private static void WriteResponse(XmlWriter writer, string operation, int result)
        {
            writer.WriteStartElement(operation + "Response", ServiceNs);
            writer.WriteElementString(operation + "Result", ServiceNs, result.ToString(CultureInfo.InvariantCulture));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes one result Item, or an xsi:nil Item for a null one.
        /// </summary>
        private static void WriteItem(XmlWriter writer, Item item)
        {
            writer.WriteStartElement("Item", ServiceNs);
            if (item == null)
            {
                writer.WriteAttributeString("xsi", "nil", XsiNs, "true");
            }
            else
            {
                if (item.Name != null)
                {
                    writer.WriteElementString("Name", ServiceNs, item.Name);
                }

                writer.WriteElementString("Quantity", ServiceNs, item.Quantity.ToString(CultureInfo.InvariantCulture));
                writer.WriteElementString("Color", ServiceNs, item.Color);
                writer.WriteElementString("Date", ServiceNs, item.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Writes a SOAP 1.1 or 1.2 fault; client faults are soap:Client / soap:Sender,
        /// the others soap:Server / soap:Receiver.
        /// </summary>
        private static void WriteFault(XmlWriter writer, string soapNs, bool isClient, string reason)
        {
            writer.WriteStartElement("soap", "Fault", soapNs);
            if (soapNs == Soap11Ns)
            {
                writer.WriteElementString("faultcode", isClient ? "soap:Client" : "soap:Server");
                writer.WriteElementString("faultstring", reason);
            }
            else
            {
                writer.WriteStartElement("soap", "Code", soapNs);
                writer.WriteElementString("soap", "Value", soapNs, isClient ? "soap:Sender" : "soap:Receiver");
                writer.WriteEndElement();
                writer.WriteStartElement("soap", "Reason", soapNs);
                writer.WriteStartElement("soap", "Text", soapNs);
                writer.WriteAttributeString("xml", "lang", null, "en");
                writer.WriteString(reason);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        #endregion
    }
}
