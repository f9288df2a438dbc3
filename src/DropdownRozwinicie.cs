/// <summary>
/// Three states numbered 0, 1 and 2 in listed order, Nierozwiniety first.
/// </summary>
public enum DropdownRozwinicie
{
    Nierozwiniety,
    Rozwiniety,
    Zamkniety
}
