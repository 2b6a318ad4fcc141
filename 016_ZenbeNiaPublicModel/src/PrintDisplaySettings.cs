/*
 * Whether printing or display is asked with a default, always done or never done, numbered 0 to 3.
 */
namespace ZenbeNia.Public.Model
{
    public enum PrintDisplaySettings
    {
        AskDefaultOff,
        AskDefaultOn,
        Always,
        Never
    }
}
