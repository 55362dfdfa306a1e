// Stand-in for the maker's native licence library (the CLicense object, its std string and the
// exported licence functions), which can't be had. The object lives in unmanaged memory and
// holds no licence: its auth key names this machine, its description and licence key are empty
// and its counts are zero. Every verification and every write of a licence is refused.
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace std
{
    /// <summary>
    /// A native string: NUL-terminated ANSI text kept inside the object that owns it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct NativeString
    {
        public const int Capacity = 28;
        public fixed sbyte text[Capacity];
    }
}

namespace Licensing
{
    /// <summary>
    /// The native licence object; the description is its first member.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CLicense
    {
        public std.NativeString m_sDescription;
        public std.NativeString m_sAuth_Key;
        public std.NativeString m_sLicense_Key;
        public int m_iManagers, m_iAgents, m_iPorts;
    }

    public static unsafe class LicenseNative
    {
        public static void* Allocate(uint size)
        {
            byte* memory = (byte*)Marshal.AllocHGlobal((int)size);
            for (uint i = 0; i < size; i++)
            {
                memory[i] = 0;
            }
            return memory;
        }

        public static CLicense* Construct(CLicense* license)
        {
            *license = new CLicense();
            byte[] machine = Encoding.ASCII.GetBytes(Environment.MachineName);
            int length = Math.Min(machine.Length, std.NativeString.Capacity - 1);
            for (int i = 0; i < length; i++)
            {
                license->m_sAuth_Key.text[i] = (sbyte)machine[i];
            }
            return license;
        }

        public static void Free(void* memory)
        {
            Marshal.FreeHGlobal((IntPtr)memory);
        }

        public static sbyte* CStr(std.NativeString* value)
        {
            return value->text;
        }

        public static bool VerifyLicense(CLicense* license)
        {
            return false;
        }

        public static bool WriteLicense(CLicense* license, sbyte* key)
        {
            return false;
        }

        public static bool VerifyLicenseKey(CLicense* license, sbyte* key, byte* auth, int authLength, int* managers, int* agents, int* ports)
        {
            return false;
        }
    }
}
