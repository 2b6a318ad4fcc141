/*
 * Two target environments, Sandbox and Production, numbered 0 and 1 in that order.
 */
namespace ZenbeNia.Eftpos.Linkly.Cloud
{
    public enum LinklyEnvironment
    {
        Sandbox,

        Production,
    }
}
