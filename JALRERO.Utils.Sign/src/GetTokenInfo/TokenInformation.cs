/*
 * Holds one token's slot and descriptive details as flat int and string properties, ready for JSON
 * serialization. The parameterized constructor copies each value and narrows the unsigned PKCS#11
 * numbers to int.
 */
namespace GetTokenInfo
{
    public class TokenInformation
    {
        public int SlotId { get; set; }
        public string Label { get; set; }
        public string ManufacturerId { get; set; }
        public string Model { get; set; }
        public string SerialNumber { get; set; }
        public int MaxPinLen { get; set; }
        public int MinPinLen { get; set; }
        public string HardwareVersion { get; set; }
        public string FirmwareVersion { get; set; }
        public string ProviderName { get; set; }
        
        public TokenInformation()
        {

        }
        /// <summary>
        /// Slot id, MaxPinLen and MinPinLen arrive as ulong and are cast to int. ProviderName comes
        /// from the caller, not from the token itself.
        /// </summary>
        public TokenInformation(ulong SlotId, string Label, string ManufacturerId, string Model,
            string SerialNumber, ulong MaxPinLen, ulong MinPinLen, string HardwareVersion, string FirmwareVersion,
            string ProviderName)
        {
            this.SlotId = (int)SlotId;
            this.Label = Label;
            this.ManufacturerId = ManufacturerId;
            this.Model = Model;
            this.SerialNumber = SerialNumber;
            this.MaxPinLen = (int)MaxPinLen;
            this.MinPinLen = (int)MinPinLen;
            this.HardwareVersion = HardwareVersion;
            this.FirmwareVersion = FirmwareVersion;
            this.ProviderName = ProviderName;
        }
    }
}
