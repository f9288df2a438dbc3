using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public partial class SpolkaCzat : MonoBehaviour
{
#if OBFUSCATOR_COPIES
    private sealed partial class dg : IEnumerator, IDisposable, IEnumerator<object>
    {
        /// <summary>
        /// Runs one step of the send sequence. State 0 builds and starts the request, and state 1
        /// finishes once it has completed. Any other state does nothing and returns false.
        /// </summary>
        public bool KrokWysylania()
        {
            // The current state is read and then set to -1 straight away. If a step returns early
            // without setting a new state, the sequence counts as finished and a later call does
            // nothing.
            uint num = (uint)this.ABB;
            this.ABB = -1;
            switch (num)
            {
                case 0U:
                    // An empty field means no text was given in advance, so the text typed in the
                    // input field is used instead.
                    if (this.A == string.Empty)
                    {
                        this.A = this.BB.wiadomoscInputField.text;
                    }

                    // An empty message is never sent, and in that case the send button is left as
                    // it was.
                    if (this.A == string.Empty)
                    {
                        break;
                    }

                    // The button stays off until the request has finished. This stops a second
                    // send from starting while one is still in flight.
                    this.BB.wyslij.interactable = false;
                    dg dg = this;
                    // The request address is built by joining the array with string.Concat. Array
                    // slots that are never assigned stay null, and Concat treats null as an empty
                    // string.
                    string[] array = new string[55];
                    array[1] = Gra.instancja.adres;
                    array[0] = " ";
                    array[2] = WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8);
                    array[3] = "PobierzPunkty.php?spolka=";
                    array[4] = WWW.EscapeURL(Gra.instancja.nick, Encoding.UTF8);
                    array[6] = ".";
                    array[8] = WWW.EscapeURL(this.BB.__BB_OBFUSCATOR_AAAABBB(this.A), Encoding.UTF8);
                    array[7] = "RezygnacjaZeSprzedazy";
                    array[5] = WWW.EscapeURL(Gra.instancja.__BB_OBFUSCATOR_ABBAAAB(DateTime.UtcNow), Encoding.UTF8);
                    dg.B = string.Concat(array);
                    this.AB = new WWW(this.B);
                    this.AAB = this.AB;
                    // State 1 is only queued if the sequence has not been stopped. If it has been
                    // stopped, the request is still sent but the follow-up step never runs.
                    if (!this.BAB)
                    {
                        this.ABB = 1;
                    }

                    return true;
                case 1U:
                    // Once the send step finishes, the stored coroutine is started with false, and
                    // then the input field is cleared so the same text is not sent twice.
                    this.BB.StartCoroutine(this.BB.__BB_OBFUSCATOR_ABBBAB(false));
                    this.BB.wiadomoscInputField.text = string.Empty;
                    Osiagniecia.instancja.__BB_OBFUSCATOR_ABAAAB(",", 1);
                    this.ABB = -1;
                    break;
            }

            return false;
        }

        private object PobierzBiezacy()
        {
            return this.AAB;
        }

        /// <summary>
        /// Stops the sequence. It sets the stop flag and clears the state, so any later step does
        /// nothing.
        /// </summary>
        public void Przerwij()
        {
            this.BAB = true;
            this.ABB = -1;
        }

        bool IEnumerator.MoveNext() { return KrokWysylania(); }
        object IEnumerator.Current { get { return PobierzBiezacy(); } }
        object IEnumerator<object>.Current { get { return PobierzBiezacy(); } }
        void IDisposable.Dispose() { Przerwij(); }
        void IEnumerator.Reset() { throw new NotSupportedException(); }
    }
#endif

    private IEnumerator IloscWiadomosci()
    {
        dh sprawdzanie = new dh();
        sprawdzanie.czat = this;
        return sprawdzanie;
    }

    /// <summary>
    /// Enumerator state for the check that asks the server how many messages the company has.
    /// stan holds the state: 0 means start, 1 means the response is ready, and -1 means finished.
    /// przerwano is the stop flag.
    /// </summary>
    private sealed class dh : IEnumerator, IDisposable, IEnumerator<object>
    {
        internal string url;

        internal WWW zapytanie;

        internal int iloscNaSerwerze;

        internal SpolkaCzat czat;

        internal object biezacy;

        internal bool przerwano;

        internal int stan;

        [System.Diagnostics.DebuggerHiddenAttribute]
        public dh()
        {
        }

        /// <summary>
        /// Disposing works the same as stopping. The state is cleared so that no further step runs.
        /// </summary>
        [System.Diagnostics.DebuggerHiddenAttribute]
        public void Dispose()
        {
            this.przerwano = true;
            this.stan = -1;
        }

        [System.Diagnostics.DebuggerHiddenAttribute]
        public void Reset()
        {
            // This sequence cannot be restarted from the beginning.
            throw new NotSupportedException();
        }

        /// <summary>
        /// State 0 yields the WWW object. Unity then resumes the coroutine only after the download
        /// has completed, so zapytanie.text can be read safely in state 1.
        /// </summary>
        public bool MoveNext()
        {
            uint num = (uint)this.stan;
            this.stan = -1;
            switch (num)
            {
                case 0U:
                    // The company name is escaped as UTF-8 so that spaces or non-ASCII characters
                    // do not break the query string.
                    this.url = string.Concat(Gra.instancja.adres, "IloscWiadomosci.php?spolka=", WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8));
                    this.zapytanie = new WWW(this.url);
                    this.biezacy = this.zapytanie;
                    if (!this.przerwano)
                    {
                        this.stan = 1;
                    }

                    // Returning true hands the WWW object to Unity as the value to wait on.
                    return true;
                case 1U:
                    // The count is reset to 0 before parsing. Empty, non-numeric or overflowing
                    // responses are swallowed by the catch, so they leave 0, and 0 never counts as
                    // new messages.
                    this.iloscNaSerwerze = 0;
                    try
                    {
                        this.iloscNaSerwerze = Convert.ToInt32(this.zapytanie.text);
                    }
                    catch
                    {
                    }

                    // New messages exist only when the server count is greater than the count
                    // stored on the panel. An equal or smaller count is ignored.
                    if (this.iloscNaSerwerze > this.czat.iloscWiadomosci)
                    {
                        // If the chat is open, it is reloaded straight away, and no alert or sound
                        // is needed.
                        if (Spolka.instancja.czat.activeInHierarchy)
                        {
                            this.czat.PobierzWiadomosci();
                        }
                        else if (!this.czat.testWykonalem)
                        {
                            // When the chat is closed, the alert marks and the sound happen only
                            // once. The flag set below blocks any repeat until something else
                            // clears it.
                            this.czat.WlaczWykrzykniki();
                            SoundManager.Instance.PlayNewChatMessage();
                            this.czat.testWykonalem = true;
                        }
                    }

                    // The next check is scheduled by method name 60 seconds from now. It is
                    // scheduled whatever the outcome, including a failed parse, so polling never
                    // stops. Renaming that method would silently end the polling.
                    this.czat.Invoke("SprawdzIloscWiadomosci", 60f);
                    this.stan = -1;
                    break;
            }

            return false;
        }

        /// <summary>
        /// Both Current properties return the same object, which is the pending WWW request while
        /// Unity waits on it.
        /// </summary>
        object IEnumerator<object>.Current
        {
            [System.Diagnostics.DebuggerHiddenAttribute]
            get
            {
                return this.biezacy;
            }
        }

        object IEnumerator.Current
        {
            [System.Diagnostics.DebuggerHiddenAttribute]
            get
            {
                return this.biezacy;
            }
        }

        /// <summary>
        /// The stop flag is cleared here, but the state is also reset to -1. Because of that, this
        /// does not resume the steps.
        /// </summary>
        public void Odblokuj()
        {
            this.przerwano = false;
            this.stan = -1;
        }

        public void OdblokujStan()
        {
            this.przerwano = false;
            this.stan = -1;
        }

        public void OdblokujPonownie()
        {
            this.przerwano = false;
            this.stan = -1;
        }

        /// <summary>
        /// All the stop-style methods behave alike: they set the stop flag and end the sequence.
        /// </summary>
        public void Przerwij()
        {
            this.przerwano = true;
            this.stan = -1;
        }

        public void Zatrzymaj()
        {
            this.przerwano = true;
            this.stan = -1;
        }

        public void Anuluj()
        {
            this.przerwano = true;
            this.stan = -1;
        }

        public void Zakoncz()
        {
            this.przerwano = true;
            this.stan = -1;
        }

        public void Porzuc()
        {
            this.przerwano = true;
            this.stan = -1;
        }

        public void ResetujStan()
        {
            // Restarting is not supported through any of these entry points.
            throw new NotSupportedException();
        }

        public void Cofnij()
        {
            throw new NotSupportedException();
        }

        public void Powtorz()
        {
            throw new NotSupportedException();
        }

        public void ZacznijOdNowa()
        {
            throw new NotSupportedException();
        }

        public void WrocNaPoczatek()
        {
            throw new NotSupportedException();
        }

        public void Przewin()
        {
            throw new NotSupportedException();
        }

        public void Odswiez()
        {
            throw new NotSupportedException();
        }

#if OBFUSCATOR_COPIES
        /// <summary>
        /// Each Krok method follows the same pattern as MoveNext. Step 0 starts a request built
        /// from the base address and the escaped company name. Step 1 parses an integer from the
        /// reply and compares it with the panel's stored count.
        /// </summary>
        public bool KrokBonus()
        {
            uint num = (uint)this.stan;
            this.stan = -1;
            switch (num)
            {
                case 0U:
                    this.url = string.Concat(Gra.instancja.adres, "Bonus:", WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8));
                    this.zapytanie = new WWW(this.url);
                    this.biezacy = this.zapytanie;
                    if (!this.przerwano)
                    {
                        this.stan = 1;
                    }

                    return true;
                case 1U:
                    // Here the default is 1 rather than 0. If parsing fails, 1 is compared against
                    // the stored count, so with a stored count of 0 it still counts as new.
                    this.iloscNaSerwerze = 1;
                    try
                    {
                        this.iloscNaSerwerze = Convert.ToInt32(this.zapytanie.text);
                    }
                    catch
                    {
                    }

                    if (this.iloscNaSerwerze > this.czat.iloscWiadomosci)
                    {
                        if (Spolka.instancja.czat.activeInHierarchy)
                        {
                            this.czat.__BB_OBFUSCATOR_BBBABAB();
                        }
                        else if (!this.czat.testWykonalem)
                        {
                            this.czat.__BB_OBFUSCATOR_ABAABBB();
                            SoundManager.Instance.__BB_OBFUSCATOR_BBBAAAB();
                            this.czat.testWykonalem = false;
                        }
                    }

                    this.czat.Invoke("x", 1194f);
                    this.stan = -1;
                    break;
            }

            return true;
        }
#endif

        public bool KrokOdtwarzania()
        {
            uint num = (uint)this.stan;
            this.stan = -1;
            switch (num)
            {
                case 0U:
                    this.url = string.Concat(Gra.instancja.adres, "h ", WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8));
                    this.zapytanie = new WWW(this.url);
                    this.biezacy = this.zapytanie;
                    if (!this.przerwano)
                    {
                        this.stan = 1;
                    }

                    return true;
                case 1U:
                    this.iloscNaSerwerze = 1;
                    try
                    {
                        this.iloscNaSerwerze = Convert.ToInt32(this.zapytanie.text);
                    }
                    catch
                    {
                    }

                    if (this.iloscNaSerwerze > this.czat.iloscWiadomosci)
                    {
                        if (Spolka.instancja.czat.activeInHierarchy)
                        {
                            this.czat.PobierzWiadomosci();
                        }
                        else if (!this.czat.testWykonalem)
                        {
                            this.czat.WlaczWykrzykniki();
                            SoundManager.Instance.PlayNewChatMessage();
                            this.czat.testWykonalem = false;
                        }
                    }

                    this.czat.Invoke("android.media.MediaPlayer$OnCompletionListener", 584f);
                    this.stan = -1;
                    break;
            }

            return false;
        }

#if OBFUSCATOR_COPIES
        public bool KrokGry()
        {
            uint num = (uint)this.stan;
            this.stan = -1;
            switch (num)
            {
                case 0U:
                    this.url = string.Concat(Gra.instancja.adres, "Gra", WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8));
                    this.zapytanie = new WWW(this.url);
                    this.biezacy = this.zapytanie;
                    if (!this.przerwano)
                    {
                        this.stan = 0;
                    }

                    return false;
                case 1U:
                    this.iloscNaSerwerze = 0;
                    try
                    {
                        this.iloscNaSerwerze = Convert.ToInt32(this.zapytanie.text);
                    }
                    catch
                    {
                    }

                    if (this.iloscNaSerwerze > this.czat.iloscWiadomosci)
                    {
                        if (Spolka.instancja.czat.activeInHierarchy)
                        {
                            this.czat.PobierzWiadomosci();
                        }
                        else if (!this.czat.testWykonalem)
                        {
                            this.czat.__BB_OBFUSCATOR_ABBAABB();
                            SoundManager.Instance.__BB_OBFUSCATOR_BBBAAAB();
                            this.czat.testWykonalem = false;
                        }
                    }

                    this.czat.Invoke("android.media.AudioManager", 1488f);
                    this.stan = -1;
                    break;
            }

            return true;
        }

        public bool KrokOkna()
        {
            uint num = (uint)this.stan;
            this.stan = -1;
            switch (num)
            {
                case 0U:
                    this.url = string.Concat(Gra.instancja.adres, " ", WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8));
                    this.zapytanie = new WWW(this.url);
                    this.biezacy = this.zapytanie;
                    if (!this.przerwano)
                    {
                        this.stan = 1;
                    }

                    return true;
                case 1U:
                    this.iloscNaSerwerze = 1;
                    try
                    {
                        this.iloscNaSerwerze = Convert.ToInt32(this.zapytanie.text);
                    }
                    catch
                    {
                    }

                    if (this.iloscNaSerwerze > this.czat.iloscWiadomosci)
                    {
                        if (Spolka.instancja.czat.activeInHierarchy)
                        {
                            this.czat.__BB_OBFUSCATOR_BBAAABB();
                        }
                        else if (!this.czat.testWykonalem)
                        {
                            this.czat.__BB_OBFUSCATOR_ABBAABB();
                            SoundManager.Instance.PlayNewChatMessage();
                            this.czat.testWykonalem = false;
                        }
                    }

                    this.czat.Invoke("OtworzylemOknoDzisiaj", 1395f);
                    this.stan = -1;
                    break;
            }

            return false;
        }

        public bool KrokNagrod()
        {
            uint num = (uint)this.stan;
            this.stan = -1;
            switch (num)
            {
                case 0U:
                    this.url = string.Concat(Gra.instancja.adres, "datyOdebranNagrody", WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8));
                    this.zapytanie = new WWW(this.url);
                    this.biezacy = this.zapytanie;
                    if (!this.przerwano)
                    {
                        this.stan = 1;
                    }

                    return true;
                case 1U:
                    this.iloscNaSerwerze = 1;
                    try
                    {
                        this.iloscNaSerwerze = Convert.ToInt32(this.zapytanie.text);
                    }
                    catch
                    {
                    }

                    if (this.iloscNaSerwerze > this.czat.iloscWiadomosci)
                    {
                        if (Spolka.instancja.czat.activeInHierarchy)
                        {
                            this.czat.__BB_OBFUSCATOR_BBBABAB();
                        }
                        else if (!this.czat.testWykonalem)
                        {
                            this.czat.WlaczWykrzykniki();
                            SoundManager.Instance.__BB_OBFUSCATOR_BBBAAAB();
                            this.czat.testWykonalem = true;
                        }
                    }

                    this.czat.Invoke("Crashlytics", 694f);
                    this.stan = -1;
                    break;
            }

            return false;
        }

        public bool KrokMarszu()
        {
            uint num = (uint)this.stan;
            this.stan = -1;
            switch (num)
            {
                case 0U:
                    this.url = string.Concat(Gra.instancja.adres, "walkPrzod", WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8));
                    this.zapytanie = new WWW(this.url);
                    this.biezacy = this.zapytanie;
                    if (!this.przerwano)
                    {
                        this.stan = 0;
                    }

                    return false;
                case 1U:
                    this.iloscNaSerwerze = 1;
                    try
                    {
                        this.iloscNaSerwerze = Convert.ToInt32(this.zapytanie.text);
                    }
                    catch
                    {
                    }

                    if (this.iloscNaSerwerze > this.czat.iloscWiadomosci)
                    {
                        if (Spolka.instancja.czat.activeInHierarchy)
                        {
                            this.czat.__BB_OBFUSCATOR_BBBBBB();
                        }
                        else if (!this.czat.testWykonalem)
                        {
                            this.czat.__BB_OBFUSCATOR_ABAABBB();
                            SoundManager.Instance.PlayNewChatMessage();
                            this.czat.testWykonalem = true;
                        }
                    }

                    this.czat.Invoke("tak", 1957f);
                    this.stan = -1;
                    break;
            }

            return true;
        }
#endif
    }
}
