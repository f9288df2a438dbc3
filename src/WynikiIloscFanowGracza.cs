/*
 * Plain data object whose constructor copies its five arguments into the same-named public fields
 * with no validation, so null strings are kept as given.
 */
using System;

public class WynikiIloscFanowGracza
{
    public string nick;
    public string kraj;
    public string pelnaNazwaKraju;
    public int fani;
    public DateTime data;

    public WynikiIloscFanowGracza(string nick, string kraj, string pelnaNazwaKraju, int fani, DateTime data)
    {
        this.nick = nick;
        this.kraj = kraj;
        this.pelnaNazwaKraju = pelnaNazwaKraju;
        this.fani = fani;
        this.data = data;
    }
}
