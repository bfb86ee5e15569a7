using Xunit;
namespace Zaltavex.ExchangeMigrator.Tests
{
  public class StartTests
  {
    [Fact]
    public void Placeholder() { }
  }
}
