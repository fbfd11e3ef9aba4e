namespace RalveLia
{
	using System;
	
	#region ElementType
	/// <summary>
	/// ElementType enum
	/// </summary>
	internal enum ElementType 
	{
		WSDLName,
		Service,
		Operation,
		Port,
		Transaction,
		None,
	}
    #endregion

	#region Severity
	/// <summary>
	/// Severity Enum
	/// </summary>
	public enum Severity 
	{
		Error,
		Warning,
		Info,
		Debug,
	}
	#endregion

	#region TransactionEditMode
	/// <summary>
	/// Transaction Edit Mode used
	/// </summary>
	public enum TransactionEditMode 
	{
		Form,
		Raw,
		Formatted,
	}
	#endregion

	#region ProxySettings
	/// <summary>
	/// ProxySettings Enum
	/// </summary>
	public enum ProxySettings 
	{
		/// <summary>
		/// Take proxy settings from Internet Explorer, use custom ones, or connect directly.
		/// </summary>
		UseIE,
		Custom,
		NoProxy,
	}
	#endregion

	#region AuthenticationType
	/// <summary>
	/// AuthenticationType Enum
	/// </summary>
	public enum AuthenticationType
    {
		Basic,
		NTLM,
	}
    #endregion
}
