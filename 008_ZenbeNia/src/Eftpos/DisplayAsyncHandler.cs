/*
 * Callback type for showing a terminal prompt described by PromptParameters.
 */
namespace ZenbeNia.Eftpos
{
    public delegate void DisplayAsyncHandler(PromptParameters parameters);
}
