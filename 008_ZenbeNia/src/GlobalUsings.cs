// The older till names the shared model's classes (Product, Sale, SaleItem, Customer, ...) as its own:
// they are those of ZenbeNia.Public.Model. ApiErrors is the older name of the XML API's error codes.
global using ZenbeNia.Public.Model;
global using ApiErrors = ZenbeNia.Api.ApiResponse.ApiError;
