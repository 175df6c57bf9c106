/*
 * Outcome codes for an authentication attempt; Error is 0, so a default value reads as Error.
 */
namespace TorlaNex.RocketBoy.Contracts
{
    public enum AuthenticationResponseCode
    {
        Error,
        Banned,
        AccountDoesNotExist,
        BadAuthentication,
        OK
    }
}
