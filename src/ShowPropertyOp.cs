/*
 * Equal or not-equal operator; unlike the other enums, it carries no protobuf contract.
 */
namespace TorlaNex.RocketBoy.Contracts
{
    public enum ShowPropertyOp
    {
        Equals,
        NotEqual
    }
}
