/*
 * Records a build number, a build machine name and a build date string as an assembly-level
 * attribute. The three values are set once by a constructor and then exposed through get-only
 * properties.
 */
using System;
using System.Runtime.InteropServices;

namespace IMUXService
{
	/// <summary>
	/// AssemblyBuildInfoAttribute class for obtaining build date, time, machine
	/// and build number from assemblty
	/// </summary>
	[ComVisible(true)]
	[AttributeUsage(AttributeTargets.Assembly, Inherited = false)]
	public sealed class AssemblyBuildInfoAttribute:Attribute
	{
		private int buildNo;

		public string BuildMachine
		{
			get { return buildMachine; }
		}private string buildMachine;

		public string BuildTime
		{
			get { return buildTime; }
		}private string buildTime;

		public int BuildNo
		{
			get { return buildNo; }
		}
	
		public AssemblyBuildInfoAttribute(Int32 _buildNo, string computername, string builddate)
		{
			buildNo = _buildNo;
			buildTime = builddate;
			buildMachine = computername;

		}

		/// <summary>
		/// With only a build number, the date comes from the clock when the attribute is
		/// instantiated by reflection. It uses the current culture's short date format, and the
		/// machine is set to "Unknown".
		/// </summary>
		public AssemblyBuildInfoAttribute(Int32 _buildNo)
		{
			buildNo = _buildNo;
			DateTime dt = DateTime.Now;
			buildTime = dt.ToShortDateString();
			buildMachine = "Unknown";

		}
	}
}
