/*
 * Stores a set of flags, with table orders on by default, and has methods to switch flags on or
 * off and test them.
 */
namespace ZenbeNia.Public.Model.Ecommerce
{
    public class MyMealConfig
    {
        public MyMealConfigFlags Settings { get; set; } = MyMealConfigFlags.AllowTableOrders;
        public void SetSetting(MyMealConfigFlags setting, bool value)
        {
            if (value)
            {
                Settings |= setting;
            }
            else
            {
                // AND with the complement clears only the given bits and leaves the other flags
                // untouched.
                Settings &= ~setting;
            }
        }
        public bool HasSetting(MyMealConfigFlags setting)
        {
            return Settings.HasFlag(setting);
        }
    }
}
