/*
 * Carries a message plus integer type and icon codes for a MUX info notification. It is
 * serializable, so it can cross app domains as event data, and its values are fixed at
 * construction.
 */
using System;

namespace IMUXService
{
	/// <summary>
	/// Summary description for MUXInfoEventArgs.
	/// </summary>
	[Serializable] 
	public class MUXInfoEventArgs : EventArgs
	{
		private int infoType;
		private int infoIcon;	
		private string infoMsg;
		/// <summary>
		/// The message comes before the icon here, unlike the field order.
		/// </summary>
		public MUXInfoEventArgs(int _infoType, string _infoMsg, int _infoIcon)
		{
			infoType = _infoType;
			infoIcon = _infoIcon;
			infoMsg =  _infoMsg;
		}
		public int InfoType
		{
			get
			{
				return infoType;	
			}
		}

		public int InfoIcon
		{
			get
			{
				return infoIcon;	
			}
		}
		public string InfoMsg
		{
			get
			{
				return infoMsg;	
			}
		}
	}
}
