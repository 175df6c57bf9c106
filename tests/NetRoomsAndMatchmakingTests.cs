/*
 * Checks the property bags on NetRoomDataModel and NetRoomPlayerData, and the cleanup of
 * MatchmakingQueueGroup. SetProperty returns the model so calls chain, and a key set twice keeps
 * the last value. Values of several types come back typed after TestData.RoundTrip, including the
 * player data held inside the room. A group drops null and id-less members, and null missions,
 * when it is written.
 */
using System;
using TorlaNex.RocketBoy.Contracts;
using Xunit;

public class NetRoomsAndMatchmakingTests
{
    [Fact]
    public void RoomAndPlayerPropertiesComeBackFromTheWire()
    {
        var guid = Guid.NewGuid();
        var room = new NetRoomDataModel();
        var player = new NetRoomPlayerData { playerId = guid };
        room.playerData[guid] = player;
        // Stores an int, a string, a Guid and a contract object under four keys.
        room.SetProperty((RoomProperty)0, 7).SetProperty((RoomProperty)1, "lobby").SetProperty((RoomProperty)2, guid)
            .SetProperty((RoomProperty)3, new PurchaseCost { currencyType = CurrencyType.Hard, amount = 5 });
        player.SetProperty((PlayerProperty)0, 0).SetProperty((PlayerProperty)1, "ready").SetProperty((PlayerProperty)2, guid)
            .SetProperty((PlayerProperty)3, new PurchaseCost { amount = 9 });

        var back = TestData.RoundTrip(room);
        var playerBack = back.playerData[guid];

        Assert.Equal(7, back.GetProperty<int>((RoomProperty)0));
        Assert.Equal("lobby", back.GetProperty<string>((RoomProperty)1));
        Assert.Equal(guid, back.GetProperty<Guid>((RoomProperty)2));
        Assert.Equal(5, back.GetProperty<PurchaseCost>((RoomProperty)3).amount);
        // A stored 0 still reads back as 0.
        Assert.Equal(0, playerBack.GetProperty<int>((PlayerProperty)0));
        Assert.Equal("ready", playerBack.GetProperty<string>((PlayerProperty)1));
        Assert.Equal(guid, playerBack.GetProperty<Guid>((PlayerProperty)2));
        Assert.Equal(9, playerBack.GetProperty<PurchaseCost>((PlayerProperty)3).amount);
    }

    [Fact]
    public void MissingPropertyGivesDefaultAndSettingAgainReplacesTheValue()
    {
        var room = new NetRoomDataModel().SetProperty((RoomProperty)0, 1).SetProperty((RoomProperty)0, 2);
        var player = new NetRoomPlayerData().SetProperty((PlayerProperty)0, "a").SetProperty((PlayerProperty)0, "b");

        Assert.Equal(2, room.GetProperty<int>((RoomProperty)0));
        // A key that was never set gives the type's default: 0 for int, null for string.
        Assert.Equal(0, room.GetProperty<int>((RoomProperty)1));
        Assert.Equal("b", player.GetProperty<string>((PlayerProperty)0));
        Assert.Null(player.GetProperty<string>((PlayerProperty)1));
    }

    [Fact]
    public void QueueGroupDropsEmptyMembersBeforeItIsWritten()
    {
        var group = new MatchmakingQueueGroup { id = Guid.NewGuid(), queuedMissions = { "m1", null } };
        group.members.Add(new MatchmakingQueueGroupMember { playerId = "p1", ready = true });
        group.members.Add(null);
        group.members.Add(new MatchmakingQueueGroupMember { displayName = "no id" });

        var back = TestData.RoundTrip(group);

        // The source group itself has lost its null and id-less members, so writing it changes it.
        Assert.Single(group.members);
        Assert.True(back.ContainsUser("p1"));
        Assert.False(back.ContainsUser("p2"));
        Assert.Single(back.members);
        // The null mission id is dropped as well.
        Assert.Equal(new[] { "m1" }, back.queuedMissions);
    }
}
