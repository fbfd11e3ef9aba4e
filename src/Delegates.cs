/*
 * Declares the delegate signatures used as callbacks for WSDL and schema processing, closing the
 * request dialog, adding transactions, certificate and credential prompts, and showing exception
 * messages.
 */
namespace RalveLia
{
	using System;
	
	/// <summary>
	/// Delegates
	/// </summary>
#region ParameterGrid
	public delegate void CallMethod();
#endregion
	
	public delegate void ProcessWsdl();
	public delegate void ProcessSchemaSets();
	public delegate void CloseRequestProcessDialog();
    public delegate void AddTransactionDelegate(RalveLia.Framework.ProxyMethodResult result, RalveLia.Framework.SoapExceptionStatus soapStatus);
	/// <summary>
	/// Unlike the void delegates above, this returns bool, so the invoker gets a result back from
	/// the handler.
	/// </summary>
	public delegate bool ShowCertificateDialogDelegate(System.Net.Security.SslPolicyErrors sslPolicyErrors);
	public delegate bool ShowCredentialsFormDelegate(bool isWsdlCredentials, bool isSoapRequestCredentials,
    bool isProxyCredentials , bool isLoadWsdlAction);
	public delegate void ShowExceptionMessageDelegate(string exceptionMessage, Severity severity, Exception e);
}
