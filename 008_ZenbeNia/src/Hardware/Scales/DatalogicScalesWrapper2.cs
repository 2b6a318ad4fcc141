namespace ZenbeNia.Hardware.Scales
{
    public class DatalogicScalesWrapper2
    {
    }
}
