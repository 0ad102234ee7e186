namespace FenroLin.Tests
{
    public class BuildTests
    {
        [Fact]
        public void AppAssemblyLoads()
        {
            Assert.Equal("FenroLin", typeof(BuildTests).Assembly.GetReferencedAssemblies().First(a => a.Name == "FenroLin").Name);
        }
    }
}
