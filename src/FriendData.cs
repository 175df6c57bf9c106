/*
 * Combines one FriendStatus per key into a single friendship verdict and gives the collection
 * value equality. DetermineFriendshipStatus scans the entries and writes friendShipStatus.
 * GetFriendshipState answers per-status questions without changing state. Equals and GetHashCode
 * both use a key string built from the dictionary's keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
	[Serializable]
	[ProtoContract()]
	public class FriendData
	{
		[ProtoMember(1)]
		public Dictionary<string, FriendStatus> statuses { get; set; }

		[ProtoMember(2)]
		public string chatRoomId { get; set; }

		[ProtoMember(3)]
		public PlayerFriendshipStatus friendShipStatus { get; set; }

		public FriendData()
		{
			statuses = new Dictionary<string, FriendStatus> ();
		}

		/// <summary>
		/// Blocked sets its result and returns at once, and so do Rejected and Removed, which give
		/// NotFriends. Requested sets AwaitingReply but keeps scanning, so a later Blocked or
		/// Rejected still overrides it. Example: Requested then Accepted gives AwaitingReply with
		/// countAccepted 1 of 2. If no case assigns, friendShipStatus keeps whatever it held before
		/// the call.
		/// </summary>
		public void DetermineFriendshipStatus()
		{
			int countAccepted = 0;
			foreach(KeyValuePair<string, FriendStatus> status in statuses)
			{
				switch(status.Value.friendStatus)
				{
					case PlayerFriendStatus.Blocked:
						friendShipStatus = PlayerFriendshipStatus.Blocked;
						return;
					case PlayerFriendStatus.Requested:
						friendShipStatus = PlayerFriendshipStatus.AwaitingReply;
                        break;
					case PlayerFriendStatus.Accepted:
						countAccepted+=1;

						break;
					case PlayerFriendStatus.Rejected:
						case PlayerFriendStatus.Removed:
						friendShipStatus = PlayerFriendshipStatus.NotFriends;
						return;
				}
			}

			// An empty dictionary also passes this test, since 0 equals 0, and yields Friends.
			if(countAccepted == statuses.Count)
			{
				friendShipStatus = PlayerFriendshipStatus.Friends;
			}
		}

		/// <summary>
		/// Rejected, Blocked, Removed and Requested are true if any entry matches; Accepted only if
		/// all entries match.
		/// </summary>
		public bool GetFriendshipState(PlayerFriendStatus status)
		{
			switch(status)
			{
				case PlayerFriendStatus.Rejected:
				case PlayerFriendStatus.Blocked:
				case PlayerFriendStatus.Removed:
					foreach(KeyValuePair<string, FriendStatus> item in statuses)
					{
						if(item.Value.friendStatus == status)
						{
							return true;
						}
					}

					return false;
				case PlayerFriendStatus.Accepted:
					foreach(KeyValuePair<string, FriendStatus> item in statuses)
					{
						if(item.Value.friendStatus != status)
						{
							return false;
						}
					}

					return true;
				// True when any entry is Requested; with no entries it is false.
				case PlayerFriendStatus.Requested:
					foreach(KeyValuePair<string, FriendStatus> item in statuses)
					{
						if(item.Value.friendStatus == status)
						{
							return true;
						}
					}

					return false;
			}

			return false;
		}

		public override bool Equals (object obj)
		{
			// Two FriendData are equal when their key strings match; any other object falls back
			// to reference equality.
			if(obj is FriendData)
			{
				return ((FriendData)obj).GetFriendKey() == this.GetFriendKey();
			}

			return base.Equals (obj);
		}

		public override int GetHashCode ()
		{
			// Uses the same key string as Equals, so equal instances hash alike.
			return GetFriendKey().GetHashCode();
		}

		/// <summary>
		/// Joins the keys in the dictionary's enumeration order with no separator, e.g. "p1" and
		/// "p2" give "p1p2".
		/// </summary>
		string GetFriendKey()
		{
			string baseKey = string.Empty;

			foreach(KeyValuePair<string, FriendStatus> item in statuses)
			{
				baseKey += item.Key;
			}

			return baseKey;
		}
	}
}
