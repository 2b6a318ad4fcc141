namespace ZenbeNia.Public.Model.XchangeIT.DTOs
{
    /// <summary>
    /// The "XChangeITApiConnect" extended setting: the store's sign-in to the XchangeIT service
    /// (Password encrypted) and the service's address.
    /// </summary>
    public class XchangeITRequestDto
    {
        public string StoreIdentifier { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string DomainUrl { get; set; }
    }
}
