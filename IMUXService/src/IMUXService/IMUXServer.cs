using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace IMUXService
{
	/// <summary>
	/// IMUXServer interface implemented by remotable object.
	/// </summary>
	public interface IMUXServer
	{
		/// <summary>
		/// Event to subscribe to hear about change in pbx connection
		/// </summary>
  		PbxConnectionEventHandler PbxConnectionEvent { get; set; }

		/// <summary>
		/// Event to subscribe to hear change in MUX Info
		/// </summary>
		MUXInfoEventHandler MUXInfoEvent { get; set; }

		/// <summary>
		/// SetConnectionParameters , creates an instance of service
		/// half-construction created object.
		/// </summary>
		void SetConnectionParameters(Dictionary<string, string> connection_params, [MarshalAs(UnmanagedType.U1)] bool bRestart);
		  	
		/// <summary>
		/// GetConnectionParameters
		/// </summary>
		void GetConnectionParameters( ref Dictionary<string, string> connection_params);

		/// <summary>
		/// SetLicense
		/// </summary>
		void SetLicense(LicenseState license);
		
		/// <summary>
		/// StartMUX , starts monitoring pbx events
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool StartMUX();

		/// <summary>
		/// ResetCTILinkMUX, reset running instance of MUX by making it call JnStReset
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool ResetCTILinkMUX();
		/// <summary>
		/// StopMUX , stop Run() thread
		/// </summary>
		void StopMUX();
		
		/// <summary>
		/// ExitMUX , exit application
		/// </summary>
		void ExitMUX();
		/// <summary>
		/// IsMUXStarted query if the MUX is started
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool IsMUXStarted();

	}
}
