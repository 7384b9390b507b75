/*
 * Four status codes from Ready at 0 to Calculation at 3.
 */
namespace ralleNix {
    public enum statusCode {
        StatusCode_Ready = 0,
        StatusCode_Image = 1,
        StatusCode_Capture = 2,
        StatusCode_Calculation = 3
    }
}
