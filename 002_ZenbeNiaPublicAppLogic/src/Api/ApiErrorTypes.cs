/*
 * Declares the API error categories and an exception that tags a wrong-password failure with the
 * InvalidPassword category.
 */
namespace ZenbeNia.Public.AppLogic.Api
{
    public class InvalidPasswordException : ApiException
    {
        public InvalidPasswordException()
            : base(ApiErrorTypes.InvalidPassword, "Invalid password")
        {
        }
    }

    public enum ApiErrorTypes
    {
        Unknown,
        Unauthorized,
        NotFound,
        BadRequest,
        InvalidPassword
    }
}
