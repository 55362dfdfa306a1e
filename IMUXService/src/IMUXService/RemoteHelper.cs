using System;

namespace IMUXService
{	
	/// <summary>
	/// RemoteHelper  class,
	/// used as a proxy to allow event marshalling between app domains.
	/// </summary>
	public class RemoteHelper : MarshalByRefObject 
	{		
												
		/// <summary>
		/// Relay living in the subscriber's domain; the service invokes these methods and they
		/// forward to the local handler.
		/// </summary>
		private IMUXHandler callback_handler;
		public RemoteHelper(IMUXHandler callback_handler)
		{
			this.callback_handler = callback_handler;
		}

		public override object InitializeLifetimeService()
		{
			// A null lease keeps the relay alive for the whole process, so a long idle gap never
			// disconnects the service's callbacks.
			return null; // lease never expires.
		}
		public void PbxConnectionEventCallback(object sender, PbxConnectionEventArgs pbx_connection_args)
		{
			callback_handler.OnPbxConnectionEvent(pbx_connection_args);
		}
		public void MUXInfoEventCallback(object sender, MUXInfoEventArgs mux_info__args)
		{
			callback_handler.OnMUXInfoEvent(mux_info__args);
		}
	}
}
