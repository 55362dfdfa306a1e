/*
 * Wraps a natively allocated license object in a component. The parameterless constructor
 * allocates and constructs that object, and the properties, VerifyLicense and WriteLicense read
 * from it or forward to it through LicenseNative. Dispose tears it down through DestroyLicense.
 * Each native accessor checks the pointer first and falls back to a fixed message, zero, false or
 * an all-zero verify_result when it is null.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Licensing
{
	/// <summary>
	/// LicenseNET class verify license and generate key from license
	/// </summary>
	public class verify_result
	{
		public bool IsValid;
		public int managers,agents,ports;
		/// <summary>
		/// Any nonzero r marks the result valid; verify_result(0,0,0,0) is the invalid fallback.
		/// </summary>
		public verify_result(int r, int m, int a, int p)
		{
			IsValid = r != 0 ? true : false;
			managers=m;
			agents=a;
			ports=p;
		}
	}
	public partial class LicenseNET : System.ComponentModel.Component
	{
		
		private unsafe  CLicense* m_pLicense;
		#region Component Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
		/// <summary>
		/// Registers with the designer container but allocates no native license, so m_pLicense
		/// keeps its null default and the accessors take their fallback branches.
		/// </summary>
		public LicenseNET(System.ComponentModel.IContainer container)
		{
			
			bool disposing = false;
			try
			{
				///
				/// Required for Windows.Forms Class Composition Designer support
				///
				container.Add(this);
				InitializeComponent();
				
				disposing = true;
			}
			finally
			{
				// The flag is still false only if Add or InitializeComponent threw, and then the
				// base component is disposed before the exception propagates.
				if(!disposing)
					base.Dispose(true);
			}
		}

		public unsafe LicenseNET()
		{
			bool disposing = false;
			
			try
			{
				InitializeComponent();

				// Raw storage is allocated first and constructed in place; if Construct throws,
				// the inner finally frees that storage.
				CLicense *temp = (CLicense*)LicenseNative.Allocate(104u);
				bool constructed = false;
				CLicense *created = null;
				try
				{
					// A null allocation skips Construct and leaves m_pLicense null.
					if(temp != null)
					{
						created = LicenseNative.Construct(temp);
					}
					constructed = true;
				}
				finally
				{
					if(!constructed)
						LicenseNative.Free(temp);
				}
				m_pLicense = created;

				disposing = true;
			}
			finally
			{
				if (!disposing)
				{
					base.Dispose(true);
				}
			}
		}

		public unsafe string AuthKey
		{
			get { return (m_pLicense != null) ? (new string(LicenseNative.CStr(&m_pLicense->m_sAuth_Key))) : ("Can't get Autentication Key"); }
		}

		public unsafe int LicPorts
		{
			get { return (m_pLicense != null) ? m_pLicense->m_iPorts : 0; }
		}
		public unsafe string LicDescription
		{
			// The object pointer itself is read as a native string, so the description is the
			// string at the object's start.
			get { return (m_pLicense != null) ? (new string(LicenseNative.CStr((std.NativeString*)m_pLicense))) : ("Can't get license type"); }
		}
		public unsafe string UserKey
		{
			get {return (m_pLicense != null) ? (new string(LicenseNative.CStr(&m_pLicense->m_sLicense_Key))) : ("Can't get user key");	}
		} 

		public unsafe verify_result Result
		{
			get
			{ 
				// Reports valid whenever the native object exists, independent of VerifyLicense.
				return (m_pLicense != null) ? (new verify_result(1, m_pLicense->m_iManagers,m_pLicense->m_iAgents, m_pLicense->m_iPorts))
						: (new verify_result(0,0,0,0));
			}
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool VerifyLicense()
		{
			return (m_pLicense != null) ? LicenseNative.VerifyLicense(m_pLicense)
						: false;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool WriteLicense(string newKey)
		{
			if (m_pLicense != null)
			{
				// The ANSI copy lives only for the native call and is freed right after it.
				IntPtr p1 = Marshal.StringToCoTaskMemAnsi(newKey);
				bool result;
				void *temp2 = p1.ToPointer();
				
				result = LicenseNative.WriteLicense(m_pLicense, (sbyte*)temp2);
				Marshal.FreeCoTaskMem(p1);
				return result;
			}
			return false;	
		}
		public string GenerateAuthKey()
		{
			return "";
		}

		public string GenerateKey(string auth_key, int managers, int agents, int ports)
		{
			return "";
		}

		public string GenerateKeyX(string auth_key, int managers, int agents, int ports)
		{
			return XORKey(GenerateKey(auth_key, managers, agents, ports));
		}

		public string XORKey(string key)
		{
			return "";
		}

		public verify_result VerifyLicX(string key, string auth_key)
		{
			// A null key or auth_key throws, an empty one yields the invalid result, and otherwise
			// the key is un-XORed before checking.
			if (auth_key.Length != 0)
			{
				if (key.Length != 0)
				{
					string newkey = UnXORkey(key);
					return VerifyLic(newkey, auth_key);
				}
			}
			return new verify_result(0,0,0,0);
		}
		protected unsafe int VerifyLic(string key, string auth_key, int* m, int* a, int* p)
		{
			IntPtr p1  = Marshal.StringToCoTaskMemAnsi(key);
			void *temp = p1.ToPointer();
			IntPtr p2 = Marshal.StringToCoTaskMemAnsi(auth_key);
			void *tempauth = p2.ToPointer();

			// The counts return through m, a and p; the auth length passed is the managed
			// character count.
			bool ret = LicenseNative.VerifyLicenseKey(m_pLicense, (sbyte*)temp, (byte*)tempauth, auth_key.Length, m, a, p);
			Marshal.FreeCoTaskMem(p1);
			Marshal.FreeCoTaskMem(p2);
			return (ret)?1:0;
		}

		/// <summary>
		/// Only the disposing path destroys the native license; the finally runs base disposal even
		/// if DestroyLicense throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)]  bool disposing)
		{
			if (disposing)
			{
				try
				{
					DestroyLicense();
				}
				finally
				{
					base.Dispose(true);
				}
			} 
			else
			{
				base.Dispose(false);
			}
		}
	}
}
