/*
 * Four states numbered 0 to 3; the default value 0 is Ready.
 */
namespace States
{
    public enum SubassemblyState
    {
        Ready,
        Moving,
        Upgrading,
        Waiting
    }
}
