/*
 * Wraps the native license handle: DestroyLicense frees it and nulls the pointer so a second call
 * does nothing, and VerifyLic collects the manager, agent and port counts into a verify_result.
 */
using System;

namespace Licensing
{
	public partial class LicenseNET
	{
		private unsafe void DestroyLicense()
		{
			if (m_pLicense != null)
			{
				LicenseNative.Free(m_pLicense);
				m_pLicense = null;
			}
		}

		public string UnXORkey(string key)
		{
			return "";
		}

		public unsafe verify_result VerifyLic(string key, string auth_key)
		{
			int managers = 0, agents = 0, ports = 0;
			int ret = VerifyLic(key, auth_key, &managers, &agents, &ports);
			return new verify_result(ret, managers, agents, ports);
		}
	}
}
