/*
 * Three numbered status bar choices: ignore it, respect it only for buttons, or respect it.
 */
namespace ChartboostSDK
{
    public enum CBStatusBarBehavior
    {
        Ignore = 0,
        RespectButtons = 1,
        Respect = 2,
    }
}
