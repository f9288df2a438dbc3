/// <summary>
/// Pairs a PracownikDane with a stanowisko and zmiana, each stored as given in public fields.
/// </summary>
public class Zatrudniony
{
    public string stanowisko;
    public int zmiana;
    public PracownikDane pracownik;

    public Zatrudniony(string stanowisko, int zmiana, PracownikDane pracownik)
    {
        this.stanowisko = stanowisko;
        this.zmiana = zmiana;
        this.pracownik = pracownik;
    }
}
