/*
 * These cases pin down CleanPhoneNumber: ten digits are kept from formatted input, seven digits
 * gain the 242 prefix, and eleven digits starting with 1 lose the 1. Eight digits or no digits
 * give an empty string, and a blank or null input comes back unchanged.
 */
using Xunit;

namespace LorveVo.Tests
{
    public class CommonTests
    {
        [Fact]
        public void CleanPhoneNumberKeepsTenDigitsAndMendsSevenAndElevenOnly()
        {
            Assert.Equal("2425551234", LorveVoCommon.Common.CleanPhoneNumber("(242) 555-1234"));
            Assert.Equal("2425551234", LorveVoCommon.Common.CleanPhoneNumber(" 555-1234 "));
            Assert.Equal("2425551234", LorveVoCommon.Common.CleanPhoneNumber("1-242-555-1234"));
            Assert.Equal("", LorveVoCommon.Common.CleanPhoneNumber("55512345"));
            Assert.Equal("", LorveVoCommon.Common.CleanPhoneNumber("no digits"));
            Assert.Equal("  ", LorveVoCommon.Common.CleanPhoneNumber("  "));
            Assert.Null(LorveVoCommon.Common.CleanPhoneNumber(null));
        }
    }
}
