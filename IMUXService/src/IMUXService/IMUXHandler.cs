namespace IMUXService
{
	/// <summary>
	/// IMUXHandler interface implemented by Class handling events.
	/// </summary>
	public interface IMUXHandler
	{
		/// <summary>
		/// Callback method to notify change in PBX connection
		/// </summary>
		void OnPbxConnectionEvent(PbxConnectionEventArgs pbx_connection_args);
		/// <summary>
		/// Callback method to notify general informations to monitoring server
		/// </summary>
		void OnMUXInfoEvent(MUXInfoEventArgs mux_info__args);
	}
}
