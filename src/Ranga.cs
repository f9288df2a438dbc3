/// <summary>
/// Three members numbered 0 to 2 in listed order, Zwykla first.
/// </summary>
public enum Ranga
{
    Zwykla,
    ZastepcaPrezesa,
    Prezes
}
