/*
 * Point-of-sale and device fields common to response data blocks, all nullable.
 */
namespace ZenbeNia.Eftpos.SmartConnect.Model
{
    class ResultDataBase
    {
        public string? PosVendor { get; set; }
        public string? PosRegisterID { get; set; }
        public string? PosBusinessName { get; set; }
        public string? DeviceID { get; set; }
        public string? Function { get; set; }
    }
}
