/// <summary>
/// Mutable data record of three strings, a long and an int, all public fields.
/// </summary>
public class WynikiGracza
{
	public string nick;

	public string kraj;

	public string spolka;

	public long pieniadze;

	 public int fani;

	/// <summary>
	/// Copies each argument as given, with no null or range checks.
	/// </summary>
	public WynikiGracza(string nazwaGracza, string nazwaKraju, string nazwaSpolki, long stanKonta, int liczbaFanow)
	{
		this.nick = nazwaGracza;
		this.kraj = nazwaKraju;
		this.spolka = nazwaSpolki;
		this.pieniadze = stanKonta;
		this.fani = liczbaFanow;
	}
}
