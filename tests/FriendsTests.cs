/*
 * Checks FriendData, which holds one FriendStatus per player keyed by player id.
 * DetermineFriendshipStatus merges both entries into friendShipStatus, and GetFriendshipState asks
 * whether the entries show a given status. Equality of both FriendData and FriendStatus goes by
 * player ids alone, so status values affect neither equals nor the hash.
 */
using TorlaNex.RocketBoy.Contracts;
using Xunit;

public class FriendsTests
{
    /// <summary>
    /// Builds a two-player friendship in which each entry's playerId matches its key.
    /// </summary>
    static FriendData Friendship(PlayerFriendStatus a, PlayerFriendStatus b, string first = "a", string second = "b")
    {
        var friendship = new FriendData();
        friendship.statuses[first] = new FriendStatus { playerId = first, friendStatus = a };
        friendship.statuses[second] = new FriendStatus { playerId = second, friendStatus = b };
        return friendship;
    }

    static PlayerFriendshipStatus Determined(PlayerFriendStatus a, PlayerFriendStatus b)
    {
        var friendship = Friendship(a, b);
        friendship.DetermineFriendshipStatus();
        return friendship.friendShipStatus;
    }

    [Fact]
    public void FriendshipFollowsBothPlayersStatuses()
    {
        var friends = Friendship(PlayerFriendStatus.Accepted, PlayerFriendStatus.Accepted);
        friends.DetermineFriendshipStatus();

        Assert.Equal(PlayerFriendshipStatus.Friends, friends.friendShipStatus);
        // Accepted holds only when both entries are Accepted.
        Assert.True(friends.GetFriendshipState(PlayerFriendStatus.Accepted));
        Assert.False(Friendship(PlayerFriendStatus.Accepted, PlayerFriendStatus.Requested).GetFriendshipState(PlayerFriendStatus.Accepted));
        // Blocked holds when either entry is Blocked.
        Assert.True(Friendship(PlayerFriendStatus.Accepted, PlayerFriendStatus.Blocked).GetFriendshipState(PlayerFriendStatus.Blocked));
        Assert.False(friends.GetFriendshipState(PlayerFriendStatus.Removed));
        // The same two player ids with other statuses still compare equal and hash alike.
        Assert.Equal(friends, Friendship(PlayerFriendStatus.Requested, PlayerFriendStatus.Removed));
        Assert.Equal(friends.GetHashCode(), Friendship(PlayerFriendStatus.Requested, PlayerFriendStatus.Removed).GetHashCode());
        Assert.NotEqual(friends, Friendship(PlayerFriendStatus.Accepted, PlayerFriendStatus.Accepted, "a", "c"));
        // FriendStatus equality ignores displayName and friendStatus.
        Assert.Equal(new FriendStatus { playerId = "a", displayName = "A" }, new FriendStatus { playerId = "a", friendStatus = PlayerFriendStatus.Blocked });
        Assert.NotEqual(new FriendStatus { playerId = "a" }, new FriendStatus { playerId = "b" });
    }

    [Fact]
    public void EachStatusDecidesTheFriendship()
    {
        // A pending request outranks the other side's acceptance.
        Assert.Equal(PlayerFriendshipStatus.AwaitingReply, Determined(PlayerFriendStatus.Requested, PlayerFriendStatus.Accepted));
        // Blocked outranks a pending request, and so does Rejected.
        Assert.Equal(PlayerFriendshipStatus.Blocked, Determined(PlayerFriendStatus.Requested, PlayerFriendStatus.Blocked));
        Assert.Equal(PlayerFriendshipStatus.NotFriends, Determined(PlayerFriendStatus.Requested, PlayerFriendStatus.Rejected));
        // Removed ends the friendship even when the other side has accepted.
        Assert.Equal(PlayerFriendshipStatus.NotFriends, Determined(PlayerFriendStatus.Accepted, PlayerFriendStatus.Removed));
    }

    [Fact]
    public void PendingRequestIsReportedOnlyWhileAnEntryIsRequested()
    {
        Assert.False(Friendship(PlayerFriendStatus.Accepted, PlayerFriendStatus.Accepted).GetFriendshipState(PlayerFriendStatus.Requested));
        // Requested holds if any entry is Requested.
        Assert.True(Friendship(PlayerFriendStatus.Requested, PlayerFriendStatus.Requested).GetFriendshipState(PlayerFriendStatus.Requested));
        Assert.True(Friendship(PlayerFriendStatus.Accepted, PlayerFriendStatus.Requested).GetFriendshipState(PlayerFriendStatus.Requested));
    }
}
