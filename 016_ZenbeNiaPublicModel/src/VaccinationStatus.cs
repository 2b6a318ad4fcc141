/*
 * Vaccination status, with Unknown at 0 and Vaccinated at 2.
 */
namespace ZenbeNia.Public.Model
{
    public enum VaccinationStatus
    {
        Unknown = 0,
        Unvaccinated = 1,
        Vaccinated = 2
    }
}
