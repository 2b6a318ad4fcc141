/*
 * Pairing reply that carries only the result and final message from ResponseBase.
 */
using Newtonsoft.Json;

namespace ZenbeNia.Eftpos.Verifone.Vcloud.Model
{
    public class PairingResponse : ResponseBase
    {
    }
}
