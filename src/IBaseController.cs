namespace RalveLia
{
	/// <summary>
	/// Base Form Controller
	/// </summary>
	/// <remarks>
	/// - Control Events
	/// - Show / Hide Form
	/// - Disable Form
	/// </remarks>
	internal interface IBaseFormController
	{
		#region Form

		/// <summary>
		/// Initializes the Form
		/// </summary>
		void Initialize();

		/// <summary>
		/// Sets the _Form
		/// </summary>
		void SetForm(object form);

		#endregion	
	}

	/// <summary>
	/// The control counterpart of IBaseFormController; SetControl takes an untyped object, so
	/// callers must pass the control type the implementation expects.
	/// </summary>
	internal interface IBaseControlController
	{
		#region Control

		/// <summary>
		/// Initializes the Control
		/// </summary>
		void Initialize();

		/// <summary>
		/// Sets the Control
		/// </summary>
		void SetControl(object control);

		#endregion

	}

}
