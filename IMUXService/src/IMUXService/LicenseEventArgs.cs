using System;
namespace IMUXService
{
	/// <summary>
	/// LicenseEventArgs class for notification about license change
	/// </summary>
	[Serializable] 
	public class LicenseEventArgs: EventArgs
	{
		/// <summary>
		/// Serializable so a copy of this state crosses the remoting boundary to subscribers in
		/// other app domains.
		/// </summary>
		private LicenseState license_state;	// current license state
		private int channels;								// license channels
		public LicenseEventArgs(LicenseState ls, int _channels)
		{
			license_state = ls;
			channels = _channels;
		}
		/// <summary>
		/// Read-only after construction; subscribers cannot alter the reported state.
		/// </summary>
		public LicenseState LicenseStateValue
		{
			get
			{
				return license_state;	
			}
		}
		public int Channels
		{
			get
			{
				return channels;
			}
		}
	}
}
