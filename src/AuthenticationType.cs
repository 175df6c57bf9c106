/*
 * Ways a client can authenticate, with explicit values 0 to 7 on each member so the numbers sent
 * over protobuf stay fixed if members are reordered.
 */
using ProtoBuf;

namespace TorlaNex.RocketBoy.Contracts
{
    [ProtoContract]
    public enum AuthenticationType
    {
        [ProtoEnum]
        Device = 0,
        [ProtoEnum]
        UsernamePass = 1,
        [ProtoEnum]
        LinkCode = 2,
        [ProtoEnum]
        ThirdParty_Google = 3,
        [ProtoEnum]
        ThirdParty_Facebook = 4,
        [ProtoEnum]
        ThirdParty_GameCenter = 5,
        [ProtoEnum]
        ThirdParty_Amazon = 6,
        [ProtoEnum]
        ThirdParty_Taihe = 7
    }
}
