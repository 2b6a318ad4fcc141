/*
 * Returns options of type T for a named configuration section; T must be a class with a public
 * parameterless constructor.
 */
namespace ZenbeNia.Public.AppLogic.ThirdParty.Interfaces
{
    public interface IAppConfigurationProvider
    {
        T GetOptions<T>(string sectionName) where T : class, new();
    }
}
