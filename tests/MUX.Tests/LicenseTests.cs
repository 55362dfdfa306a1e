using System;
using Licensing;
using Xunit;

namespace MUX.Tests
{
    public class LicenseTests
    {
        [Fact]
        public void NewLicenceHoldsNoLicenceAndRefusesKeys()
        {
            LicenseNET licence = new LicenseNET();
            Assert.False(licence.VerifyLicense());
            Assert.StartsWith(licence.AuthKey, Environment.MachineName);
            Assert.Equal("", licence.LicDescription);
            Assert.Equal(0, licence.LicPorts);
            Assert.False(licence.VerifyLicX("ABCD-EFGH-IJKL-MNOP", licence.AuthKey).IsValid);
            Assert.False(licence.WriteLicense("ABCD-EFGH-IJKL-MNOP"));

            licence.Dispose();
            Assert.Equal("Can't get Autentication Key", licence.AuthKey);
            Assert.False(licence.VerifyLicense());
        }
    }
}
