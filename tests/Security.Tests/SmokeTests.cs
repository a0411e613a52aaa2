using ObmeRen;
using Xunit;

namespace Security.Tests
{
    [Collection("MainWindow")]
    public class SmokeTests
    {
        MainWindow m_win;
        public SmokeTests(MainWindow win) { m_win = win; }

        [Fact]
        public void Starts()
        {
            Assert.NotNull(m_win.Form);
            Assert.True(TestData.WaitFor(() => DBHandler.Instance.tenantName == "Test Tenant"));
        }
    }
}
