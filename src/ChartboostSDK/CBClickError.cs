/*
 * Fixed numeric codes for the ways a click can fail: bad or unrecognized URI, age gate, internal.
 */
namespace ChartboostSDK
{
    public enum CBClickError
    {
        UriInvalid = 0,
        UriUnrecognized = 1,
        AgeGateFailure = 2,
        Internal = 3,
    }
}
