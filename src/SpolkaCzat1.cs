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
                    array[3] = WWW.EscapeURL(Gra.instancja.nick, Encoding.UTF8);
                    array[2] = ".";
                    array[8] = WWW.EscapeURL(this.BB.__BB_OBFUSCATOR_AAAABBB(this.A), Encoding.UTF8);
                    array[1] = "RezygnacjaZeSprzedazy";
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
        sprawdzanie.BB = this;
        return sprawdzanie;
    }

    /// <summary>
    /// Enumerator state for the check that asks the server how many messages the company has. ABB
    /// holds the state: 0 means start, 1 means the response is ready, and -1 means finished. BAB is
    /// the stop flag.
    /// </summary>
    private sealed class dh : IEnumerator, IDisposable, IEnumerator<object>
    {
        internal string A;

        internal WWW B;

        internal int AB;

        internal SpolkaCzat BB;

        internal object AAB;

        internal bool BAB;

        internal int ABB;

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
            this.BAB = true;
            this.ABB = -1;
        }

        [System.Diagnostics.DebuggerHiddenAttribute]
        public void Reset()
        {
            // This sequence cannot be restarted from the beginning.
            throw new NotSupportedException();
        }

        /// <summary>
        /// State 0 yields the WWW object. Unity then resumes the coroutine only after the download
        /// has completed, so B.text can be read safely in state 1.
        /// </summary>
        public bool MoveNext()
        {
            uint num = (uint)this.ABB;
            this.ABB = -1;
            switch (num)
            {
                case 0U:
                    // The company name is escaped as UTF-8 so that spaces or non-ASCII characters
                    // do not break the query string.
                    this.A = string.Concat(Gra.instancja.adres, "IloscWiadomosci.php?spolka=", WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8));
                    this.B = new WWW(this.A);
                    this.AAB = this.B;
                    if (!this.BAB)
                    {
                        this.ABB = 1;
                    }

                    // Returning true hands the WWW object to Unity as the value to wait on.
                    return true;
                case 1U:
                    // The count is reset to 0 before parsing. Empty, non-numeric or overflowing
                    // responses are swallowed by the catch, so they leave 0, and 0 never counts as
                    // new messages.
                    this.AB = 0;
                    try
                    {
                        this.AB = Convert.ToInt32(this.B.text);
                    }
                    catch
                    {
                    }

                    // New messages exist only when the server count is greater than the count
                    // stored on the panel. An equal or smaller count is ignored.
                    if (this.AB > this.BB.iloscWiadomosci)
                    {
                        // If the chat is open, it is reloaded straight away, and no alert or sound
                        // is needed.
                        if (Spolka.instancja.czat.activeInHierarchy)
                        {
                            this.BB.PobierzWiadomosci();
                        }
                        else if (!this.BB.testWykonalem)
                        {
                            // When the chat is closed, the alert marks and the sound happen only
                            // once. The flag set below blocks any repeat until something else
                            // clears it.
                            this.BB.WlaczWykrzykniki();
                            SoundManager.Instance.PlayNewChatMessage();
                            this.BB.testWykonalem = true;
                        }
                    }

                    // The next check is scheduled by method name 60 seconds from now. It is
                    // scheduled whatever the outcome, including a failed parse, so polling never
                    // stops. Renaming that method would silently end the polling.
                    this.BB.Invoke("SprawdzIloscWiadomosci", 60f);
                    this.ABB = -1;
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
                return this.AAB;
            }
        }

        object IEnumerator.Current
        {
            [System.Diagnostics.DebuggerHiddenAttribute]
            get
            {
                return this.AAB;
            }
        }

        /// <summary>
        /// The stop flag is cleared here, but the state is also reset to -1. Because of that, this
        /// does not resume the steps.
        /// </summary>
        public void Odblokuj()
        {
            this.BAB = false;
            this.ABB = -1;
        }

        public void OdblokujStan()
        {
            this.BAB = false;
            this.ABB = -1;
        }

        public void OdblokujPonownie()
        {
            this.BAB = false;
            this.ABB = -1;
        }

        /// <summary>
        /// All the stop-style methods behave alike: they set the stop flag and end the sequence.
        /// </summary>
        public void Przerwij()
        {
            this.BAB = true;
            this.ABB = -1;
        }

        public void Zatrzymaj()
        {
            this.BAB = true;
            this.ABB = -1;
        }

        public void Anuluj()
        {
            this.BAB = true;
            this.ABB = -1;
        }

        public void Zakoncz()
        {
            this.BAB = true;
            this.ABB = -1;
        }

        public void Porzuc()
        {
            this.BAB = true;
            this.ABB = -1;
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
            uint num = (uint)this.ABB;
            this.ABB = -1;
            switch (num)
            {
                case 0U:
                    this.A = string.Concat(Gra.instancja.adres, "Bonus:", WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8));
                    this.B = new WWW(this.A);
                    this.AAB = this.B;
                    if (!this.BAB)
                    {
                        this.ABB = 1;
                    }

                    return true;
                case 1U:
                    // Here the default is 1 rather than 0. If parsing fails, 1 is compared against
                    // the stored count, so with a stored count of 0 it still counts as new.
                    this.AB = 1;
                    try
                    {
                        this.AB = Convert.ToInt32(this.B.text);
                    }
                    catch
                    {
                    }

                    if (this.AB > this.BB.iloscWiadomosci)
                    {
                        if (Spolka.instancja.czat.activeInHierarchy)
                        {
                            this.BB.__BB_OBFUSCATOR_BBBABAB();
                        }
                        else if (!this.BB.testWykonalem)
                        {
                            this.BB.__BB_OBFUSCATOR_ABAABBB();
                            SoundManager.Instance.__BB_OBFUSCATOR_BBBAAAB();
                            this.BB.testWykonalem = false;
                        }
                    }

                    this.BB.Invoke("x", 1194f);
                    this.ABB = -1;
                    break;
            }

            return true;
        }
#endif

        public bool KrokOdtwarzania()
        {
            uint num = (uint)this.ABB;
            this.ABB = -1;
            switch (num)
            {
                case 0U:
                    this.A = string.Concat(Gra.instancja.adres, "h ", WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8));
                    this.B = new WWW(this.A);
                    this.AAB = this.B;
                    if (!this.BAB)
                    {
                        this.ABB = 1;
                    }

                    return true;
                case 1U:
                    this.AB = 1;
                    try
                    {
                        this.AB = Convert.ToInt32(this.B.text);
                    }
                    catch
                    {
                    }

                    if (this.AB > this.BB.iloscWiadomosci)
                    {
                        if (Spolka.instancja.czat.activeInHierarchy)
                        {
                            this.BB.PobierzWiadomosci();
                        }
                        else if (!this.BB.testWykonalem)
                        {
                            this.BB.WlaczWykrzykniki();
                            SoundManager.Instance.PlayNewChatMessage();
                            this.BB.testWykonalem = false;
                        }
                    }

                    this.BB.Invoke("android.media.MediaPlayer$OnCompletionListener", 584f);
                    this.ABB = -1;
                    break;
            }

            return false;
        }

#if OBFUSCATOR_COPIES
        public bool KrokGry()
        {
            uint num = (uint)this.ABB;
            this.ABB = -1;
            switch (num)
            {
                case 0U:
                    this.A = string.Concat(Gra.instancja.adres, "Gra", WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8));
                    this.B = new WWW(this.A);
                    this.AAB = this.B;
                    if (!this.BAB)
                    {
                        this.ABB = 0;
                    }

                    return false;
                case 1U:
                    this.AB = 0;
                    try
                    {
                        this.AB = Convert.ToInt32(this.B.text);
                    }
                    catch
                    {
                    }

                    if (this.AB > this.BB.iloscWiadomosci)
                    {
                        if (Spolka.instancja.czat.activeInHierarchy)
                        {
                            this.BB.PobierzWiadomosci();
                        }
                        else if (!this.BB.testWykonalem)
                        {
                            this.BB.__BB_OBFUSCATOR_ABBAABB();
                            SoundManager.Instance.__BB_OBFUSCATOR_BBBAAAB();
                            this.BB.testWykonalem = false;
                        }
                    }

                    this.BB.Invoke("android.media.AudioManager", 1488f);
                    this.ABB = -1;
                    break;
            }

            return true;
        }

        public bool KrokOkna()
        {
            uint num = (uint)this.ABB;
            this.ABB = -1;
            switch (num)
            {
                case 0U:
                    this.A = string.Concat(Gra.instancja.adres, " ", WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8));
                    this.B = new WWW(this.A);
                    this.AAB = this.B;
                    if (!this.BAB)
                    {
                        this.ABB = 1;
                    }

                    return true;
                case 1U:
                    this.AB = 1;
                    try
                    {
                        this.AB = Convert.ToInt32(this.B.text);
                    }
                    catch
                    {
                    }

                    if (this.AB > this.BB.iloscWiadomosci)
                    {
                        if (Spolka.instancja.czat.activeInHierarchy)
                        {
                            this.BB.__BB_OBFUSCATOR_BBAAABB();
                        }
                        else if (!this.BB.testWykonalem)
                        {
                            this.BB.__BB_OBFUSCATOR_ABBAABB();
                            SoundManager.Instance.PlayNewChatMessage();
                            this.BB.testWykonalem = false;
                        }
                    }

                    this.BB.Invoke("OtworzylemOknoDzisiaj", 1395f);
                    this.ABB = -1;
                    break;
            }

            return false;
        }

        public bool KrokNagrod()
        {
            uint num = (uint)this.ABB;
            this.ABB = -1;
            switch (num)
            {
                case 0U:
                    this.A = string.Concat(Gra.instancja.adres, "datyOdebranNagrody", WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8));
                    this.B = new WWW(this.A);
                    this.AAB = this.B;
                    if (!this.BAB)
                    {
                        this.ABB = 1;
                    }

                    return true;
                case 1U:
                    this.AB = 1;
                    try
                    {
                        this.AB = Convert.ToInt32(this.B.text);
                    }
                    catch
                    {
                    }

                    if (this.AB > this.BB.iloscWiadomosci)
                    {
                        if (Spolka.instancja.czat.activeInHierarchy)
                        {
                            this.BB.__BB_OBFUSCATOR_BBBABAB();
                        }
                        else if (!this.BB.testWykonalem)
                        {
                            this.BB.WlaczWykrzykniki();
                            SoundManager.Instance.__BB_OBFUSCATOR_BBBAAAB();
                            this.BB.testWykonalem = true;
                        }
                    }

                    this.BB.Invoke("Crashlytics", 694f);
                    this.ABB = -1;
                    break;
            }

            return false;
        }

        public bool KrokMarszu()
        {
            uint num = (uint)this.ABB;
            this.ABB = -1;
            switch (num)
            {
                case 0U:
                    this.A = string.Concat(Gra.instancja.adres, "walkPrzod", WWW.EscapeURL(Gra.instancja.spolka, Encoding.UTF8));
                    this.B = new WWW(this.A);
                    this.AAB = this.B;
                    if (!this.BAB)
                    {
                        this.ABB = 0;
                    }

                    return false;
                case 1U:
                    this.AB = 1;
                    try
                    {
                        this.AB = Convert.ToInt32(this.B.text);
                    }
                    catch
                    {
                    }

                    if (this.AB > this.BB.iloscWiadomosci)
                    {
                        if (Spolka.instancja.czat.activeInHierarchy)
                        {
                            this.BB.__BB_OBFUSCATOR_BBBBBB();
                        }
                        else if (!this.BB.testWykonalem)
                        {
                            this.BB.__BB_OBFUSCATOR_ABAABBB();
                            SoundManager.Instance.PlayNewChatMessage();
                            this.BB.testWykonalem = true;
                        }
                    }

                    this.BB.Invoke("tak", 1957f);
                    this.ABB = -1;
                    break;
            }

            return true;
        }
#endif
    }
}
