/*
 * Sign-in settings: user registration, on by default, and a Facebook app id.
 */
namespace ZenbeNia.Public.Model.Ecommerce
{
    public class EcommerceSignInConfig
    {
        public bool AllowUserRegistration { get; set; } = true;
        public string FacebookAppId { get; set; }
    }
}
