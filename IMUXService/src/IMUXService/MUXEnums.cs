using System;

namespace IMUXService
{
	/// <summary>
	/// Summary description for PbxConnectionEventHandler.
	/// </summary>
	[Serializable] 
	public delegate void PbxConnectionEventHandler(
		Object sender,PbxConnectionEventArgs pbx_connection_args);

	/// <summary>
	/// Summary description for MUXInfoEventHandler.
	/// </summary>
	[Serializable] 
	public delegate void MUXInfoEventHandler(
		Object sender, MUXInfoEventArgs mux_info__args);

	public enum LicenseState
	{
		/// <summary>
		/// -1 marks an unset license; the rest count up from 0, so reordering changes values
		/// already sent to clients.
		/// </summary>
		LICENSENOTSET=-1,
		LICENSEFULL,
		LICENSETRIAL30,
		LICENSETRIALEXPIRED,
		LICENSEDATECHANGED,
		LICENSECHANGED,
	}

	public enum ConnectionType 
	{ 
		/// <summary>
		/// Explicit values start at 1, so 0 is not a valid connection type.
		/// </summary>
		CONNTYPE_USB = 1, 
		CONNTYPE_TCPIP = 2
	}
	
	public enum PbxConnState
	{
		/// <summary>
		/// Implicit values 0 to 4; stored and compared as numbers, so new states belong at the end.
		/// </summary>
		CONNSTATE_NOTCONNECTED,
		CONNSTATE_CONNECTED,
		CONNSTATE_CONNECTED_DEVICESAVAILLABLE,
		CONNSTATE_DISCONNECTED,
		CONNSTATE_INITIALIZING
	}

	/// <summary>
	/// Info types as FormMUXGUI.OnMUxInfo reads them: 1 is a status for the tray, 2 an error box.
	/// </summary>
	public enum MUXInfoEventType
	{
		DISCONNECTION = 1
	}

	/// <summary>
	/// Tray icons 0 to 5 as FormMUXGUI.OnMUxInfo picks them.
	/// </summary>
	public enum MUXInfoEventIcon
	{
		ERROR = 0
	}
}
