/*
 * Pen data option codes 0 to 2; tablet setters take them as a byte.
 */
namespace ralleNix {
    public enum penDataOptionMode {
        PenDataOptionMode_None = 0,
        PenDataOptionMode_TimeCount = 1,
        PenDataOptionMode_SequenceNumber = 2
    }
}
