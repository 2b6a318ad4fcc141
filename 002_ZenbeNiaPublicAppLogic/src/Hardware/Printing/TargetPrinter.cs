/*
 * Receipt is 0, Kitchen1 to Kitchen5 are 1 to 5, Token is 6 and NotSet is 7.
 */
namespace ZenbeNia.Public.AppLogic.Hardware.Printing
{
    public enum TargetPrinter
    {
        Receipt = 0,
        Kitchen1,
        Kitchen2,
        Kitchen3,
        Kitchen4,
        Kitchen5,
        Token,
        NotSet
    }
}
