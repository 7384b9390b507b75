/*
 * Software and hardware reset choices, numbered 0 and 1.
 */
namespace ralleNix {
    public enum resetFlag {
        ResetFlag_Software = 0,
        ResetFlag_Hardware = 1
    }
}
