/// <summary>
/// Two enums with implicit values numbered from 0 in listed order, so IdlePrzod and Odkryty are 0.
/// </summary>
public enum StanAnimacjiPracownika
{
    IdlePrzod,
    WalkPrzod,
    WalkTyl
}

public enum StanSamochodu
{
    Odkryty,
    Badany,
    NieOdkryty,
    WymaganiaNieSpelnione
}
