using TorlaNex.RocketBoy.Contracts;
using Xunit;

public class FriendsTests
{
    static FriendData Friendship(PlayerFriendStatus a, PlayerFriendStatus b)
    {
        var friendship = new FriendData();
        friendship.statuses["a"] = new FriendStatus { playerId = "a", friendStatus = a };
        friendship.statuses["b"] = new FriendStatus { playerId = "b", friendStatus = b };
        return friendship;
    }

    [Fact]
    public void PendingRequestIsReportedOnlyWhileAnEntryIsRequested()
    {
        Assert.False(Friendship(PlayerFriendStatus.Accepted, PlayerFriendStatus.Accepted).GetFriendshipState(PlayerFriendStatus.Requested));
        Assert.True(Friendship(PlayerFriendStatus.Requested, PlayerFriendStatus.Requested).GetFriendshipState(PlayerFriendStatus.Requested));
        Assert.True(Friendship(PlayerFriendStatus.Accepted, PlayerFriendStatus.Requested).GetFriendshipState(PlayerFriendStatus.Requested));
    }
}
