/// <summary>
/// Mutable data record of one string and two ints, copied unchecked from the constructor arguments.
/// </summary>
public class WynikiSpolki
{
	public string nazwaSpolki;

	public int liczebnosc;

	public int fani;

	public WynikiSpolki(string nazwa, int liczba, int liczbaFanow)
	{
		this.nazwaSpolki = nazwa;
		this.liczebnosc = liczba;
		this.fani = liczbaFanow;
	}
}
