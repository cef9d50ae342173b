/*
 * Checks that the dm_icon resource loads, with width 16.
 */
using Xunit;

namespace DorleRa.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void DmIconIsAnIcon()
        {
            Assert.Equal(16, elecResources.dm_icon.Width);
        }
    }
}
