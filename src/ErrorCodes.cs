/*
 * Defines the program's error codes as string constants and, for most of them, a matching Severity
 * of Warning or Error. Callers pass a code and a severity as two separate arguments, as
 * TabsControlController does with Program.ProcessExceptionByCode. The class only holds constants
 * and has no methods.
 */
namespace RalveLia
{
    /// <summary>
    /// Nothing links a code to its severity except the similar name. The shown caller passes
    /// Severity.Warning directly with cMalformedSOAPResponse, so changing
    /// cMalformedSOAPResponseSeverity would not change that call.
    /// </summary>
    class ErrorCodes
    {
        /// <summary>
        /// Being const, each value is copied into every assembly that uses it at compile time, so a
        /// changed code takes effect there only after that code is rebuilt.
        /// </summary>
        public const string cInputParsingError = "EC00101";
        public const string cInputFileReadingError = "EC00102";
        public const string cInputHTTPError = "EC00103";
        public const string cRequestHTTPHeaderFormat = "EC00104";
        public const string cRequestTimeoutExpiredError = "EC00105";
        public const string cInvalidUriFormat = "EC00106";
        public const string cOutputFileWriteError = "EC00107";
        public const string cLogFileError = "EC00108";
        public const string cLogFileUnauthorizedAccessError = "EC00109";
        public const string cLogFileXmlExceptionError = "EC00110"; 
        public const string cCommunicationError = "EC00111"; 
        public const string cBadRequestError = "EC00112"; 
        public const string cAddTransactionError = "EC00113"; 
        public const string cObjectEditorError = "EC00114";
        public const string cUnableToConnectToServerError = "EC00115";

        /// <summary>
        /// Codes from here on sit in their own blocks, each separated by a blank line. Callers
        /// match them by constant name, not by their position in the list.
        /// </summary>
        public const string cBadUri = "EC00115";
        public const string cOutputCommunicationsError = "EC0020";
        public const string cWsdlHTTPAuthentication = "EC00201";
        public const string cProxyAuthentication = "EC00202";
        public const string cSoapRequestHTTPAuthentication = "EC00203";
        public const string cCommunicationTimeoutExpired = "EC00204";
        
        public const string cMalformedSOAPResponse = "EC0030";
        public const string cApplicationResourcesError = "EC0040";
        public const string cGenericError = "EC0050";
        public const string cCommandLineParametersError = "EC0060";    

        // Severity
        public const Severity cInputParsingErrorSeverity = Severity.Warning;
        /// <summary>
        /// Each severity constant is named after its code plus a Severity suffix, so a new code
        /// needs a new constant here as well.
        /// </summary>
        public const Severity cInputFileReadingErrorSeverity = Severity.Warning;
        public const Severity cInputHTTPErrorSeverity = Severity.Warning;
        public const Severity cOutputCommunicationsErrorSeverity = Severity.Warning;
        public const Severity cWsdlHTTPAuthenticationSeverity = Severity.Warning;
        public const Severity cProxyAuthenticationSeverity = Severity.Warning;
        public const Severity cSoapRequestHTTPAuthenticationSeverity = Severity.Warning;
        public const Severity cRequestHTTPHeaderFormatSeverity = Severity.Warning;
        public const Severity cMalformedSOAPResponseSeverity = Severity.Warning;

        /// <summary>
        /// From here on, Warning and Error entries are mixed, so check each line rather than assume
        /// one severity per block.
        /// </summary>
        public const Severity cApplicationResourcesErrorSeverity = Severity.Error;
        public const Severity cGenericErrorSeverity = Severity.Error;
        public const Severity cCommandLineParametersErrorSeverity = Severity.Warning;
        public const Severity cRequestTimeoutExpiredSeverity = Severity.Warning;   
        public const Severity cInvalidUriFormatSeverity = Severity.Warning;
        public const Severity cOutputFileWriteErrorSeverity = Severity.Warning;
        public const Severity cLogFileErrorSeverity = Severity.Error;
        public const Severity cCommunicationTimeoutExpiredSeveirty = Severity.Error;
        public const Severity cLogFileUnauthorizedAccessErrorSeverity = Severity.Error;
        public const Severity cLogFileXmlExceptionErrorSeverity = Severity.Error;
        public const Severity cCommunicationErrorSeverity = Severity.Error;
        public const Severity cBadRequestErrorSeverity = Severity.Error;
        public const Severity cAddTransactionErrorSeverity = Severity.Error;
        public const Severity cObjectEditorErrorSeverity = Severity.Warning;
        public const Severity cBadUriSeveirty = Severity.Error;
    }
}
