/*
 * Three states numbered 0 to 2; the default value 0 is Invisible.
 */
namespace States
{
    public enum FinalStandState
    {
        Invisible,
        Ready,
        Production
    }
}
