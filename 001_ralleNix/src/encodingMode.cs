/*
 * Image encoding codes; Bulk's 0x10 shares no bits with 0, 1 or 2.
 */
namespace ralleNix {
    public enum encodingMode {
        EncodingMode_Raw = 0,
        EncodingMode_Zlib = 1,
        EncodingMode_16bit_565 = 2,
        EncodingMode_Bulk = 0x10
    }
}
