using Xunit;

namespace QuaraVex.Tests
{
    public class BuildTests
    {
        [Fact]
        public void PropertyClsIsInQuaraVexPal()
        {
            Assert.Equal("QuaraVexPal", typeof(QuaraVexPal.PropertyCls).Namespace);
        }
    }
}
