/*
 * Coroutines on Poczta that each send one request through Unity's WWW to an address built from
 * fixed text plus values such as the server address, the player's nick, the company name or the
 * current UTC time, wait for the response, and then write to PlayerPrefs. Four of them run only
 * when the player has a company. Those four split the response on a separator character, read a
 * nick and a date at a fixed stride, skip records older than a date kept in PlayerPrefs, and for
 * each remaining record call DodajWiadomosc and store a PlayerPrefs entry. The other seven store
 * one of two values depending on whether the response equals a given literal. Each must be started
 * as a coroutine, since the code after a yield resumes only once the download completes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public partial class Poczta : MonoBehaviour {

	/// <summary>
	/// Does nothing without a company. Otherwise it splits the response into fields and reads them
	/// in records of six, using only the first two fields of each record (nick and date).
	/// </summary>
	public IEnumerator WyslijWszystkimSpolkomSpracownikSzkolony () {
		// An empty company name ends the coroutine at once, so no request is sent.
		if (Gra.instancja.spolka != "") {
			// Only the company name is URL-escaped as UTF-8. The text before it is inserted
			// unchanged.
			string adres = $"{Gra.instancja.adres}Wyniki głosowania {UnityWebRequest.EscapeURL(Gra.instancja.spolka, Encoding.UTF8)}";
			WWW p1 = new WWW (adres);
			// Suspends the coroutine until the WWW download finishes, so p1.text is complete on
			// the next line.
			yield return p1;
			string s1 = p1.text;
			// The two replacements run in order. The second removes every occurrence of its
			// substring from the already replaced text.
			s1 = s1.Replace ("AndroidNativeAudio: unload(", "Pracownik szkolony").Replace ("destroy", "");
			List<string> lista = s1.Split ('ð').ToList ();
			List<string> lista2 = new List<string> ();
			// This is the cutoff date. It is parsed from a stored string, so its value depends on
			// what ZamienStringNaDate returns for an absent or empty preference.
			DateTime dt = Gra.instancja.ZamienStringNaDate (PlayerPrefs.GetString ("setPriority"));
			// The condition i + 1 < Count means a record is read only if its date field exists.
			// For example, with 13 fields, i takes the values 0 and 6. At i = 12 the loop stops
			// because index 13 does not exist.
			for (int i = 0; i + 1 < lista.Count; i += 6) {
				string nick = lista[i];
				string dataa = lista[i + 1];
				// A record is dropped only when the cutoff is strictly later than its date, so a
				// record dated exactly at the cutoff is still processed.
				if (dt > Gra.instancja.ZamienStringNaDate (dataa)) {
					continue;
				}
				if (PlayerPrefs.GetString (" > " + nick + "x" + dataa) != "getAudioSessionId") {
					// Called once for each record that passes both checks. The record's nick is
					// passed as the fourth argument.
					DodajWiadomosc ("Spolka", true, false, nick, "", "", "");
					PlayerPrefs.SetString ("WlaczSprite" + nick + "Compact" + dataa, "getMediationAdapterClassName");
					// Saving inside the loop writes each record's entry to disk as soon as it is
					// set.
					PlayerPrefs.Save ();
				}
			}
		}
	}

	/// <summary>
	/// Stores one of two values depending on the response, then runs the transport-count download.
	/// </summary>
	public IEnumerator PobierzWzorcowePola () {
		string adres = AdresPolaczeniaZserwerem + "PobierzWzorcowePola";
		WWW p1 = new WWW (adres);
		yield return p1;
		// Any response other than the literal "crash", including an empty one, stores the response
		// text itself.
		if (p1.text != "crash") {
			PlayerPrefs.SetString ("Fonts & Materials/LiberationSans SDF", p1.text);
		} else {
			PlayerPrefs.SetString ("99 tys.", "P1");
		}
		PlayerPrefs.Save ();
		// Yielding the nested enumerator makes this coroutine finish only after
		// PobierzWzorcoweIlosciTransportowcow completes. It starts only after the save above.
		yield return PobierzWzorcoweIlosciTransportowcow ();
	}

	/// <summary>
	/// The nick and the current UTC time are escaped and appended directly, with no separators or
	/// parameter names between them.
	/// </summary>
	public IEnumerator UkryjKrajSpolki () {
		string adres = "poziom" + "walkTyl" + UnityWebRequest.EscapeURL(Gra.instancja.nick, Encoding.UTF8) + UnityWebRequest.EscapeURL(Gra.instancja.ZamienDateNaString(DateTime.UtcNow), Encoding.UTF8);
		WWW p1 = new WWW (adres);
		yield return p1;
		// Only an exact match with the literal takes the else branch. Every other response takes
		// the first branch.
		if (p1.text != "RezygnacjaZeSprzedazy") {
			PlayerPrefs.SetString (" zostal wyrzucony ze spolki ", "autaCzekajaceNaWyjazdNieZaplacone");
		} else {
			PlayerPrefs.SetString ("SprawdzStanSpolki", "Ulepszenie magazynu");
		}
		PlayerPrefs.Save ();
	}

	public IEnumerator WyslijPrestizGraczaNaSerwer () {
		// The nick and time are URL-escaped, but prestizGracza is appended through its default
		// string form.
		string adres = AdresPolaczeniaZserwerem + "WyslijPrestizGraczaNaSerwer&czas=" + UnityWebRequest.EscapeURL(Gra.instancja.ZamienDateNaString(DateTime.UtcNow), Encoding.UTF8) + "&nick=" + UnityWebRequest.EscapeURL(Gra.instancja.nick, Encoding.UTF8) + "&prestiz=" + Gra.instancja.prestizGracza;
		WWW p1 = new WWW (adres);
		yield return p1;
		// Any response except "crash" takes the first branch.
		if (p1.text != "crash") {
			PlayerPrefs.SetString ("PobierzRankingGraczy.php?currentPlayerNick=", "currentActivity");
		} else {
			PlayerPrefs.SetString ("&prestizPoprzedni=", "changeGoldPrice");
		}
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Neither parameter is used when the address is built. The address depends only on the server
	/// address and the current UTC time.
	/// </summary>
	public IEnumerator WyslijNaSerwerInformacjeZacalemKopanieKoperta (string spolkaZKtoraWymieniamySmsy, string naKtoraSporawdzamyMyKogoWyslalismySms) {
		string adres = "The <color=#0050FF>count is: </color>" + Gra.instancja.adres + UnityWebRequest.EscapeURL(Gra.instancja.ZamienDateNaString(DateTime.UtcNow), Encoding.UTF8) + "<br/>";
		WWW p1 = new WWW (adres);
		yield return p1;
		// Compares against the literal "0". Anything else, including an empty string, takes the
		// first branch.
		if (p1.text != "0") {
			PlayerPrefs.SetString ("&prestiz=", "putCurrency");
		} else {
			PlayerPrefs.SetString ("value", ")");
		}
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Same record scan as the first company method, but with a different separator, a different
	/// cutoff key and records of seven fields starting at index 1.
	/// </summary>
	public IEnumerator SpolkaSprawdzStraznikowSpolki () {
		if (Gra.instancja.spolka != "") {
			string adres = Gra.instancja.adres + "wzrostWartosciPojazdow" + UnityWebRequest.EscapeURL (Gra.instancja.spolka, Encoding.UTF8);
			WWW p1 = new WWW (adres);
			yield return p1;
			string s1 = p1.text;
			s1 = s1.Replace ("kraj", "Fabric").Replace ("getText", "");
			List<string> lista = s1.Split ('\u001E').ToList ();
			List<string> lista2 = new List<string> ();
			DateTime dt = Gra.instancja.ZamienStringNaDate (PlayerPrefs.GetString ("WszyscyFani"));
			// Starting at 1 skips the leading field. For example, with 16 fields, i is 1 and then
			// 8. At i = 15 the loop stops because index 16 is out of range.
			for (int i = 1; i + 1 < lista.Count; i += 7) {
				string nick = lista[i];
				string dataa = lista[i + 1];
				if (dt > Gra.instancja.ZamienStringNaDate (dataa)) {
					continue;
				}
				// The key combines fixed text, the nick and the record's date, so each nick and
				// date pair has its own preference entry.
				if (PlayerPrefs.GetString ("Sprzedaj x samochodów" + nick + "29" + dataa) != "pelnaNazwaKraju") {
					DodajWiadomosc ("Zbierz x pieniędzy", false, false, nick, "", "", "");
					// Stores a long fixed string as the value under a key built from the nick and
					// the date.
					PlayerPrefs.SetString ("0" + nick + "com.google.android.gms.ads.AdRequest" + dataa, "SMITH JAMES JOHNSON JOHN WILLIAMS ROBERT BROWN MICHAEL JONES WILLIAM MILLER DAVID DAVIS RICHARD GARCIA CHARLES RODRIGUEZ JOSEPH WILSON THOMAS MARTINEZ CHRISTOPHER ANDERSON DANIEL TAYLOR PAUL THOMAS MARK HERNANDEZ DONALD MOORE GEORGE MARTIN KENNETH JACKSON STEVEN THOMPSON EDWARD WHITE BRIAN LOPEZ RONALD LEE ANTHONY GONZALEZ KEVIN HARRIS JASON CLARK MATTHEW LEWIS GARY ROBINSON TIMOTHY WALKER JOSE PEREZ LARRY HALL JEFFREY YOUNG FRANK ALLEN SCOTT SANCHEZ ERIC WRIGHT STEPHEN KING ANDREW SCOTT RAYMOND GREEN GREGORY BAKER JOSHUA ADAMS JERRY NELSON DENNIS HILL WALTER RAMIREZ PATRICK CAMPBELL PETER MITCHELL HAROLD ROBERTS DOUGLAS CARTER HENRY PHILLIPS CARL EVANS ARTHUR TURNER RYAN TORRES ROGER PARKER JOE COLLINS JUAN EDWARDS JACK STEWART ALBERT FLORES JONATHAN MORRIS JUSTIN NGUYEN TERRY MURPHY GERALD RIVERA KEITH COOK SAMUEL ROGERS WILLIE MORGAN RALPH PETERSON LAWRENCE COOPER NICHOLAS REED ROY BAILEY BENJAMIN BELL BRUCE GOMEZ BRANDON KELLY ADAM HOWARD HARRY WARD FRED COX WAYNE DIAZ BILLY RICHARDSON STEVE WOOD LOUIS WATSON JEREMY BROOKS AARON BENNETT RANDY GRAY HOWARD JAMES EUGENE REYES CARLOS CRUZ RUSSELL HUGHES BOBBY PRICE VICTOR MYERS MARTIN LONG ERNEST FOSTER PHILLIP SANDERS TODD ROSS JESSE MORALES CRAIG POWELL ALAN SULLIVAN SHAWN RUSSELL CLARENCE ORTIZ SEAN JENKINS PHILIP GUTIERREZ CHRIS PERRY JOHNNY BUTLER EARL BARNES JIMMY FISHER ANTONIO HENDERSON DANNY COLEMAN BRYAN SIMMONS TONY PATTERSON LUIS JORDAN MIKE REYNOLDS STANLEY HAMILTON LEONARD GRAHAM NATHAN KIM DALE GONZALES MANUEL ALEXANDER RODNEY RAMOS CURTIS WALLACE NORMAN GRIFFIN ALLEN WEST MARVIN COLE VINCENT HAYES GLENN CHAVEZ JEFFERY GIBSON TRAVIS BRYANT JEFF ELLIS CHAD STEVENS JACOB MURRAY LEE FORD MELVIN MARSHALL ALFRED OWENS KYLE MCDONALD FRANCIS HARRISON BRADLEY RUIZ JESUS KENNEDY HERBERT WELLS FREDERICK ALVAREZ RAY WOODS JOEL MENDOZA EDWIN CASTILLO DON OLSON EDDIE WEBB RICKY WASHINGTON TROY TUCKER RANDALL FREEMAN BARRY BURNS ALEXANDER HENRY BERNARD VASQUEZ MARIO SNYDER LEROY SIMPSON FRANCISCO CRAWFORD MARCUS JIMENEZ MICHEAL PORTER THEODORE MASON CLIFFORD SHAW MIGUEL GORDON OSCAR WAGNER JAY HUNTER JIM ROMERO TOM HICKS CALVIN DIXON ALEX HUNT JON PALMER RONNIE ROBERTSON BILL BLACK LLOYD HOLMES TOMMY STONE LEON MEYER DEREK BOYD WARREN MILLS DARRELL WARREN JEROME FOX FLOYD ROSE LEO RICE ALVIN MORENO TIM SCHMIDT WESLEY PATEL GORDON FERGUSON DEAN NICHOLS GREG HERRERA JORGE MEDINA DUSTIN RYAN PEDRO FERNANDEZ DERRICK WEAVER DAN DANIELS LEWIS STEPHENS ZACHARY GARDNER COREY PAYNE HERMAN KELLEY MAURICE DUNN VERNON PIERCE ROBERTO ARNOLD CLYDE TRAN GLEN SPENCER HECTOR PETERS SHANE HAWKINS RICARDO GRANT SAM HANSEN RICK CASTRO LESTER HOFFMAN BRENT HART RAMON ELLIOTT CHARLIE CUNNINGHAM TYLER KNIGHT GILBERT BRADLEY GENE CARROLL MARC HUDSON REGINALD DUNCAN RUBEN ARMSTRONG BRETT BERRY ANGEL ANDREWS NATHANIEL JOHNSTON RAFAEL RAY LESLIE LANE EDGAR RILEY MILTON CARPENTER RAUL PERKINS BEN AGUILAR CHESTER SILVA CECIL RICHARDS DUANE WILLIS FRANKLIN MATTHEWS ANDRE CHAPMAN ELMER LAWRENCE BRAD GARZA GABRIEL VARGAS RON WATKINS MITCHELL WHEELER ROLAND LARSON ARNOLD CARLSON HARVEY HARPER JARED GEORGE ADRIAN GREENE KARL BURKE CORY GUZMAN CLAUDE MORRISON ERIK MUNOZ DARRYL JACOBS JAMIE OBRIEN NEIL LAWSON JESSIE FRANKLIN CHRISTIAN LYNCH JAVIER BISHOP FERNANDO CARR CLINTON SALAZAR TED AUSTIN MATHEW MENDEZ TYRONE GILBERT DARREN JENSEN LONNIE WILLIAMSON LANCE MONTGOMERY CODY HARVEY JULIO OLIVER KELLY HOWELL KURT DEAN ALLAN HANSON NELSON WEBER GUY GARRETT CLAYTON SIMS HUGH BURTON MAX FULLER DWAYNE SOTO DWIGHT MCCOY ARMANDO WELCH FELIX CHEN JIMMIE SCHULTZ EVERETT WALTERS JORDAN REID IAN FIELDS WALLACE WALSH KEN LITTLE BOB FOWLER JAIME BOWMAN CASEY DAVIDSON ALFREDO MAY ALBERTO DAY DAVE SCHNEIDER IVAN NEWMAN JOHNNIE BREWER SIDNEY LUCAS BYRON HOLLAND JULIAN WONG ISAAC BANKS MORRIS SANTOS CLIFTON CURTIS WILLARD PEARSON DARYL DELGADO ROSS VALDEZ VIRGIL PENA ANDY RIOS MARSHALL DOUGLAS SALVADOR SANDOVAL PERRY BARRETT KIRK HOPKINS SERGIO KELLER MARION GUERRERO TRACY STANLEY SETH BATES KENT ALVARADO TERRANCE BECK RENE ORTEGA EDUARDO WADE TERRENCE ESTRADA ENRIQUE CONTRERAS FREDDIE BARNETT WADE");
					PlayerPrefs.Save ();
				}
			}
		}
	}

	/// <summary>
	/// Compares the whole response with "Zwykla" to choose which of two PlayerPrefs entries to
	/// write.
	/// </summary>
	public IEnumerator RozpocznijNaSerwerzeLiczenieStanuGryWidocznegoDlaGracza () {
		string adres = "Złoto od początku: " + Gra.instancja.adres + "PoUlamkuSekundy" + UnityWebRequest.EscapeURL(Gra.instancja.nick, Encoding.UTF8) + UnityWebRequest.EscapeURL(Gra.instancja.ZamienDateNaString(DateTime.UtcNow), Encoding.UTF8);
		WWW p1 = new WWW (adres);
		yield return p1;
		if (p1.text != "Zwykla") {
			PlayerPrefs.SetString ("&fani=", "Wywrotka");
		} else {
			PlayerPrefs.SetString ("Truck", "PowerupBonusesChanged:rawMaterialsPrice");
		}
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Scans two-field records that hold a nick and a date, starting after the leading field.
	/// </summary>
	public IEnumerator SprawdzAktualizacjyKont () {
		if (Gra.instancja.spolka != "") {
			string adres = Gra.instancja.adres + "walk" + UnityWebRequest.EscapeURL (Gra.instancja.spolka, Encoding.UTF8);
			WWW p1 = new WWW (adres);
			yield return p1;
			string s1 = p1.text;
			s1 = s1.Replace ("zmniejszCzasOczekiwania", "").Replace ("fani", "");
			// The backtick is the field separator, so a nick or date containing one would shift
			// every field after it.
			List<string> lista = s1.Split ('`').ToList ();
			List<string> lista2 = new List<string> ();
			DateTime dt = Gra.instancja.ZamienStringNaDate (PlayerPrefs.GetString ("Sounds/powerup.mp3"));
			// Step 2 with start 1 pairs fields (1,2), (3,4) and so on. With 5 fields, i is 1 and
			// 3. At i = 5 the loop stops.
			for (int i = 1; i + 1 < lista.Count; i += 2) {
				string nick = lista[i];
				string dataa = lista[i + 1];
				if (dt > Gra.instancja.ZamienStringNaDate (dataa)) {
					continue;
				}
				if (PlayerPrefs.GetString ("Slowdown" + nick + "Samouczek 7" + dataa) != "Stanowisko - zawieszenie") {
					DodajWiadomosc ("Zadanie ", false, false, nick, "", "", "");
					PlayerPrefs.SetString ("putItemId" + nick + "ZapiszIloscFanowGraczyFabryka" + dataa, "pominSamouczek");
					PlayerPrefs.Save ();
				}
			}
		}
	}

	/// <summary>
	/// The escaped time comes first, followed by the literal parameter text and the escaped nick,
	/// with no base address in front.
	/// </summary>
	public IEnumerator UstawOstatniaRozmowa () {
		string adres = UnityWebRequest.EscapeURL(Gra.instancja.ZamienDateNaString(DateTime.UtcNow), Encoding.UTF8) + "&hashHasla=" + UnityWebRequest.EscapeURL(Gra.instancja.nick, Encoding.UTF8) + "away";
		WWW p1 = new WWW (adres);
		yield return p1;
		if (p1.text != "crash") {
			PlayerPrefs.SetString ("PobierzRankingGraczy.php?currentPlayerNick=", "currentActivity");
		} else {
			PlayerPrefs.SetString ("nie", "GameTime:changed");
		}
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Scans records of eight fields starting at index 0, separated by 'ö', against the cutoff
	/// stored under "kraj".
	/// </summary>
	public IEnumerator SpolkaSprawdzStraznikowSpolki111 () {
		if (Gra.instancja.spolka != "") {
			string adres = Gra.instancja.adres + "getInstance" + UnityWebRequest.EscapeURL (Gra.instancja.spolka, Encoding.UTF8);
			WWW p1 = new WWW (adres);
			yield return p1;
			string s1 = p1.text;
			// Replace makes a single pass, so the spaces inside the replacement text are not
			// replaced again. Then every '%' is removed.
			s1 = s1.Replace (" ", "Zarób /1/ ").Replace ("%", "");
			List<string> lista = s1.Split ('ö').ToList ();
			List<string> lista2 = new List<string> ();
			DateTime dt = Gra.instancja.ZamienStringNaDate (PlayerPrefs.GetString ("kraj"));
			// With 10 fields, i is 0 and then 8. At i = 8, field 9 exists, so both records are
			// read.
			for (int i = 0; i + 1 < lista.Count; i += 8) {
				string nick = lista[i];
				string dataa = lista[i + 1];
				if (dt > Gra.instancja.ZamienStringNaDate (dataa)) {
					continue;
				}
				// The record is processed unless the stored value under this key is exactly ":".
				if (PlayerPrefs.GetString ("verildi" + nick + "Cecha pracownika oznacza jego mocne strony. Weź je pod uwagę przeglądając listę kandydatów." + dataa) != ":") {
					DodajWiadomosc ("Samouczek ", false, false, nick, "", "", "");
					PlayerPrefs.SetString ("Zbierz x pieniędzy" + nick + "Gra" + dataa, "datyOdebranNagrody");
					PlayerPrefs.Save ();
				}
			}
		}
	}

	/// <summary>
	/// The escaped time, a fixed word and the escaped nick follow the server address directly.
	/// </summary>
	public IEnumerator NieUzywajPrewencjnegoWywrotki () {
		string adres = Gra.instancja.adres + UnityWebRequest.EscapeURL(Gra.instancja.ZamienDateNaString(DateTime.UtcNow), Encoding.UTF8) + "recordImpression" + UnityWebRequest.EscapeURL(Gra.instancja.nick, Encoding.UTF8);
		WWW p1 = new WWW (adres);
		yield return p1;
		// Only a response exactly equal to the literal takes the else branch. After either branch
		// the preferences are saved.
		if (p1.text != "android.util.Log") {
			PlayerPrefs.SetString ("Fabric", "pass");
		} else {
			PlayerPrefs.SetString ("Weź udział w A pojedynków fanów.", "m");
		}
		PlayerPrefs.Save ();
	}
}
