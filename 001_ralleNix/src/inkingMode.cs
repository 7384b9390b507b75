/*
 * Inking off and on codes; byte-typed tablet setters need an explicit cast.
 */
namespace ralleNix {
    public enum inkingMode {
        InkingMode_Off = 0,
        InkingMode_On = 1
    }
}
