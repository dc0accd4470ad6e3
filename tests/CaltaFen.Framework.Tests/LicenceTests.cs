using System;
using Xunit;

namespace CaltaFen.Framework.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void LicenceCheckRefusesWithoutTheLicenceLibrary()
        {
            // RoUtils.dll, the native licence library, is not shipped: loading a licence fails
            // and no limit is granted.
            Assert.Throws<DllNotFoundException>(() => ROLRestriction.LoadLicense("CaltaFen"));
            Assert.Equal(0, ROLRestriction.MaxUserCount);
            Assert.Equal(0, ROLRestriction.MaxSessionCount);
        }
    }
}
