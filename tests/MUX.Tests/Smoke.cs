using Xunit;
public class Smoke { [Fact] public void Works() { Assert.True(new Licensing.LicenseNET().AuthKey.Length > 0); } }
