using TorlaNex.RocketBoy.Contracts;
using Xunit;

public class SmallContractRulesTests
{
    [Fact]
    public void WormholeIsCompletedOnceItsTokensReachTheRequiredCount()
    {
        Assert.False(new WormholeState { requiredTokens = 10, currentTokens = 9 }.completed);
        Assert.True(new WormholeState { requiredTokens = 10, currentTokens = 10 }.completed);
    }
}
