using Xunit;

namespace Chart.Tests
{
	public class BuildTests
	{
		[Fact]
		public void ExampleStarts()
		{
			Assert.Equal(0, Example.Program.Main(new string[0]));
		}
	}
}
