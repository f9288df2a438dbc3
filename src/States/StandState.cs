/*
 * Eleven states numbered 0 to 10 in listed order; the default value 0 is None.
 */
namespace States
{
    public enum StandState
    {
        None,
        Hidden,
        Available,
        Building,
        Upgrading,
        NoMaterials,
        Ready,
        Production,
        Broken,
        Initializing,
        RemovingSubassemblies
    }
}
