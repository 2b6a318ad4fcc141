// The older till names the shared model's classes (Product, Sale, SaleItem, Customer, ...) as its own:
// they are those of ZenbeNia.Public.Model.
global using ZenbeNia.Public.Model;
