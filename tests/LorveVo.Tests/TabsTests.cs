using Xunit;

namespace LorveVo.Tests
{
    public class TabsTests
    {
        [Fact]
        public void EachTabShowsItsOwnLogin()
        {
            var screen = Phone.Start();
            Assert.Contains("LorveVoTabs, tab 0 of 2", screen.Show());

            var fibre = screen.Do("tab 1");
            Assert.Contains("tab 1 of 2", fibre);
            Assert.Contains("UsernameEntry", fibre);

            var mobile = screen.Do("tab 0");
            Assert.Contains("tab 0 of 2", mobile);
            Assert.Contains("phoneNumberEntry", mobile);
        }
    }
}
