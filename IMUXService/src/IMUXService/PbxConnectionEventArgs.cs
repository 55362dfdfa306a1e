using System;

namespace IMUXService
{
	/// <summary>
	/// Summary description for PbxConnectionEventArgs.
	/// </summary>
	[Serializable] 
	public class PbxConnectionEventArgs : EventArgs
	{
		/// <summary>
		/// Serializable, so subscribers receive a copy of the connection state, never a reference
		/// back to the service.
		/// </summary>
		private PbxConnState connection_state;		// current connection state
		
		public PbxConnectionEventArgs(PbxConnState cs)
		{
			connection_state = cs;
		}
		public PbxConnState ConnectionState
		{
			get
			{
				return connection_state;	
			}
		}
	}
}
