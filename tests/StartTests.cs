/*
 * Open returns null, failing this test, unless the compiled page is packed under its lower-cased
 * name.
 */
using Xunit;

namespace WPFTreeView_LoadOnDemand.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartupPageIsPackedWhereStartupUriLooksForIt()
        {
            Assert.NotNull(ProgramResources.Open("TreeviewBinding.baml"));
        }
    }
}
