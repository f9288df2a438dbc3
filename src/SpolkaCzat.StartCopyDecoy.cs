/*
 * Loads chat messages for the player's company from the game server when this component starts,
 * and hands them to the chat view. Start runs as a Unity coroutine. It builds one request URL from
 * the server address in the shared Gra.instancja object, a long fixed text literal and the
 * URL-escaped company value, then waits for the download to finish. The response text is split on
 * the "&data=" marker and read in blocks of seven fields. From each block it collects a nickname,
 * a decoded message and a local-time date into three parallel lists, stopping early at a
 * "Limousine" block. Each list is cut to its newest 53 entries and passed, with the idPokoju room
 * value, to czat.WyswietlWiadomosci. The code relies on state held outside this method:
 * Gra.instancja supplies the address, the company name and date parsing, while the czat field
 * decodes and shows the messages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public partial class SpolkaCzat : MonoBehaviour
{
	/// <summary>
	/// Unity calls Start once for an enabled component, before its first Update. Because it returns
	/// IEnumerator, Unity runs it as a coroutine, so it can pause at the yield on the download
	/// without blocking the frame. Everything after that yield runs once, in a later frame, when
	/// the request has completed. The method is only entered once per component instance, so the
	/// messages are fetched and displayed a single time. Nothing here polls for new messages again.
	/// Any later refresh must come from other code calling into czat.
	/// </summary>
	IEnumerator Start () {

        // Holds the request for the whole coroutine. The same object is first yielded, so Unity
        // can wait on it. After the wait, its text property is read as the server's reply.
        WWW www;
        www = new WWW(Gra.instancja.adres + "*Ekran startowy*" +
            ";poziom|niveau" +
            ";Gratulacje! |Félicitations! " +
            ";10K <sprite index=0> zostało dodane do Twojego konta! \n Zanim zaczniesz, podaj swój nick. |Votre compte a été crédité de 10 K <sprite index=0>! Entrez votre pseudo avant de commencer." +
            ";(Wpisz nick) |(Entrez votre pseudo)" +
            ";Zatwierdź  |Confirmez" +
            ";Nick powinien składać się przynajmniej z 3 znaków. |Votre pseudo doit comporter au moins 3 caractères." +
            ";Nick może zawierać tylko litery i cyfry. |Votre pseudo peut comporter uniquement des lettres et des chiffres." +
            ";Ten nick jest już zajęty.  |Ce pseudo a déjà été pris." +
            ";Sprawdź czy jesteś połączony z internetem. |Vérifiez votre connection Internet. " +
            ";Nie udało się zapisać nicku. |Votre pseudo n'a pas été enregistré." +

            ";;;;;;;;;" +
            "*Ramka stanowiska 1 - budowanie*" +
            ";Stanowisko - rama |Poste - châssis" +
            ";Na tym stanowisku budowana jest rama, która jest podstawowym elementem nośnym pojazdu.  |Le châssis qui constitue la structure porteuse principale du véhicule est construit sur ce poste." +
            ";Czas budowy: |Temps de construction :" +
            ";Wybuduj |Construisez" +

            ";;;;;;;;;" +
            "*Ramka stanowiska 1 - ulepszenie*" +
            ";Stanowisko - rama |Poste - châssis" +
            ";Na tym stanowisku budowana jest rama, która jest podstawowym elementem nośnym pojazdu.  |Le châssis qui constitue la structure porteuse principale du véhicule est construit sur ce poste." +
            ";Szacowany czas budowy części: |Temps de construction de l'élément estimé :" +
            ";Jakość wykonania: |Qualité du travail :" +
            ";Przegląd stanowiska co: |Inspection du poste tous les :" +
            ";Czas modernizacji: |Temps de modernisation" +
            ";Ulepsz |Modernisez" +

            ";;;;;;;;;" +
            "*Czas budowy*" +
            ";Trwa budowa: |Construction en cours :" +
            ";Skróć o 45% |Réduisez de 45 %" +
            ";Pomiń |Sautez" +

            ";;;;;;;;;" +
            "*Czas ulepszenia*" +
            ";Trwa modernizacja: |Modernisation en cours" +
            ";Skróć o 45% |Réduisez de 45 %" +
            ";Pomiń |Sautez" +

            ";;;;;;;;;" +
            "*Ramka stanowiska 2 - budowanie*" +
            ";Stanowisko - zawieszenie |Poste - suspension de véhicule" +
            ";Na tym stanowisku montowane jest zawieszenie, które zapewnia komfort jazdy oraz sterowność pojazdu. |La suspension qui assure le confort de conduite et le contrôle du véhicule est construite ici." +
            ";Czas budowy: |Temps de construction:" +
            ";Wybuduj | Construisez" +

            ";;;;;;;;;" +
            "*Ramka stanowiska 2 - ulepszenie*" +
            ";Stanowisko - zawieszenie |Poste de travail - suspension de véhicule" +
            ";Na tym stanowisku montowane jest zawieszenie, które zapewnia komfort jazdy oraz sterowność pojazdu. |La suspension qui assure le confort de conduite et la maniabilité du véhicule est construite sur ce poste." +
            ";Szacowany czas budowy części: |Temps de construction de l'élément estimé :" +
            ";Jakość wykonania: |Qualité du travail :" +
            ";Przegląd stanowiska co: |Inspection du poste tous les :" +
            ";Czas modernizacji: |Temps de modernisation :" +
            ";Ulepsz |Modernisez" +

            ";;;;;;;;;" +
            "*Ramka stanowiska 3- budowanie*" +
            ";Stanowisko - silnik |Poste de travail - moteur" +
            ";Na tym stanowisku montowany jest silnik, który jest sercem pojazdu. |Le moteur qui constitue le cœur du véhicule est installé ici. " +
            ";Czas budowy: |Temps de construction:" +
            ";Wybuduj |Construisez" +

            ";;;;;;;;;" +
            "*Ramka stanowiska 3 - ulepszenie*" +
            ";Stanowisko - silnik |Poste de travail - moteur" +
            ";Na tym stanowisku montowany jest silnik, który jest sercem pojazdu. |Le moteur qui constitue le cœur du véhicule est installé sur ce poste. " +
            ";Szacowany czas budowy części: |Temps de construction de l'élément estimé :" +
            ";Jakość wykonania: |Qualité du travail :" +
            ";Przegląd stanowiska co: |Inspection du poste tous les :" +
            ";Czas modernizacji: |Temps de modernisation :" +
            ";Ulepsz |Modernisez" +

            ";;;;;;;;;" +
            "*Ramka stanowiska 4- budowanie*" +
            ";Stanowisko - tapicerka |Poste - tapisserie" +
            ";Na tym stanowisku montowana jest tapicerka, która zapewnia wygodę. |La tapisserie qui assure le confort est installée sur ce poste." +
            ";Czas budowy: |Temps de construction :" +
            ";Wybuduj |Construisez" +

            ";;;;;;;;;" +
            "*Ramka stanowiska 4 - ulepszenie*" +
            ";Stanowisko - tapicerka |Poste  - tapisserie" +
            ";Na tym stanowisku montowana jest tapicerka, która zapewnia wygodę. |La tapisserie qui assure le confort est installée sur ce poste." +
            ";Szacowany czas budowy części: |Temps de construction de l'élément estimé :" +
            ";Jakość wykonania: |Qualité du travail :" +
            ";Przegląd stanowiska co: |Inspection du poste tous les :" +
            ";Czas modernizacji: |Temps de modernisation :" +
            ";Ulepsz |Modernisez" +

            ";;;;;;;;;" +
            "*Ramka stanowiska 5- budowanie*" +
            ";Stanowisko - karoseria |Poste  - carrosserie" +
            ";Na tym stanowisku montowana jest karoseria, która spełnia funkcje ochronne oraz estetyczne. |La carrosserie qui joue le rôle esthétique et protecteur est installée sur ce poste." +
            ";Czas budowy: |Temps de construction :" +
            ";Wybuduj |Construisez" +

            ";;;;;;;;;" +
            "*Ramka stanowiska 5 - ulepszenie*" +
            ";Stanowisko - karoseria |Poste - carrosserie" +
            ";Na tym stanowisku montowana jest karoseria, która spełnia funkcje ochronne oraz estetyczne. |La carrosserie qui joue le rôle esthétique et protecteur est installée ici." +
            ";Szacowany czas budowy części: |Temps de construction de l'élément estimé :" +
            ";Jakość wykonania: |Qualité du travail :" +
            ";Przegląd stanowiska co: |Inspection du poste tous les:" +
            ";Czas modernizacji: |Temps de modernisation :" +
            ";Ulepsz |Modernisez" +

            ";;;;;;;;;" +
            "*Cała linia produkcyjna - ramka*" +
            ";Wybudowałeś całą linię produkcyjną! |Vous avez construit la chaîne de production complète!" +

            ";;;;;;;;;" +
            "*Ramka magazyn - ulepszanie*" +
            ";Magazyn |Dépôt" +
            ";Składowane są tu wszystkie surowce, które będą potrzebne do produkcji podzespołów pojazdu. |Toutes les matières premières nécessaires à la fabrication des composants du véhicule sont stockées ici." +
            ";Czas modernizacji: |Temps de modernisation :" +
            ";Ulepsz |Modernisez" +

            ";;;;;;;;;" +
            "*Ramka parking - ulepszanie*" +
            ";Parking| Parking" +
            ";Są tu parkowane wszystkie wyprodukowane pojazdy, które zjechały z twojej linii produkcyjnej. |Tous les véhicules issus de votre chaîne de production sont garés ici." +
            ";Pojemność parkingu: |Capacité du parking :" +
            ";Czas modernizacji: |Temps de modernisation :" +
            ";Ulepsz |Modernisez" +

            ";;;;;;;;;" +
            "*Guzik magazyn*" +
            ";Surowce |Matières premières" +
            ";Pojemność magazynu: |Capacité du dépôt :" +
            ";Wybierz ilość: |Choisissez la quantité :" +
            ";Cena: |Prix :" +
            ";Kupno: |Achat :" +
            ";Sprzedaż: |Vente :" +
            ";Kup  |Achetez" +
            ";Sprzedaj  |Vendez" +
            ";Nie masz wystarczająco miejsca w magazynie.|Il n'ya pas assez d'espace de stockage dans votre dépôt." +
            ";Nie masz wystarczającej ilości surowców do sprzedania. |Vous n'avez pas assez de matières premières pour la vente." +
            ";Nie masz wystarczającej ilości pieniędzy.|Vous n'avez pas assez d'argent." +

            ";;;;;;;;;" +
            "*Guzik magazyn (brak stanowisk)*" +
            ";Wybuduj stanowisko, aby odblokować surowce.|Construisez un poste afin de débloquer les matières premières." +

            ";;;;;;;;;" +
            "*Guzik poczta*" +
            ";Poczta |Courrier" +
            ";Brak wiadomości. |Pas de nouveaux messages." +
            ";Zostałeś wyrzucony ze spółki.|Vous avez été licencié de l'entreprise." +
            ";/1/ został wyrzucony ze spółki.|/1/ a été licencié de l'entreprise." +
            ";/1/ opuścił spółkę. |/1/ a quitté l'entreprise." +
            ";Spółka /1/ została rozwiązana. |L'entreprise /1/ a été dissoute." +
            ";/1/ zbankrutował i zaczął grę od nowa.|/1/ a fait faillite et a recommencé le jeu." +
            ";Zadanie wykonane. Otrzymałeś /1/ <sprite index=0> oraz /2/ <sprite index=1> |La tâche est accomplie. Vous avez reçu /1/ <sprite index=0> et /2/ <sprite index=1>" +
            ";Zadanie wykonane. Otrzymałeś /1/ <sprite index=0>, /2/ <sprite index=1> oraz /3/ <sprite index=2>| La tâche est accomplie. Vous avez reçu /1/ <sprite index=0>, /2/ <sprite index=1> et /3/ <sprite index=2>" +
            ";Niestety, zadanie nie zostało wykonane. |Malheureusement, la tâche n'a pas été accomplie." +

            ";;;;;;;;;" +
            "*Guzik mapa*" +
            ";Uwaga! |Attention!" +
            ";Ta opcja będzie dostępna już niedługo. |Cette option sera bientôt disponible ." +
            ";Zamknij | Fermez" +

            ";;;;;;;;;" +
            "*Guzik dział personalny*" +
            ";Dział personalny |Département des ressources humaines" +
            ";Brak pracownika. |Aucun employé." +
            ";Stanowisko - rama |Poste - châssis" +
            ";Stanowisko - zawieszenie |Poste - suspension de véhicule" +
            ";Stanowisko - silnik |Poste - moteur" +
            ";Stanowisko - tapicerka |Poste - tapisserie" +
            ";Stanowisko - karoseria Poste - carrosserie" +
            ";Konserwator |Technicien de maintenance" +
            ";Zatrudnij |Embauchez" +

            ";;;;;;;;;" +
            "*Guzik dział personalny - zatrudnij*" +
            ";Dział zatrudnienia |Département du recrutement" +
            ";Stanowisko - rama |Poste - châssis" +
            ";Stanowisko - zawieszenie |Poste - suspension de véhicule" +
            ";Stanowisko - silnik |Poste - moteur" +
            ";Stanowisko - tapicerka |Poste  - tapisserie" +
            ";Stanowisko - karoseria |Poste  - carrosserie" +
            ";Konserwator |Technicien de maintenance" +
            ";Zmień pracowników: |Changez les employés :" +
            ";Dostępne szkolenia: |Formations disponibles :" +
            ";Cecha: |Trait :" +
            ";Pensja: |Salaire :" +
            ";tydzień |semaine" +
            ";Lista pracowników zostanie odświeżona za: |La liste des employés sera mise à jour dans:" +
            ";Zatrudnij |Embauchez" +
            ";Szybkość |Vitesse" +
            ";Wytrzymałość |Endurance" +
            ";Lojalność |Fidélité" +
            ";Emeryt |Retraité" +
            ";Wybitny |Exceptionnel" +
            ";Precyzyjność |Précision" +

            ";;;;;;;;;" +
            "*Guzik dział personalny - zatrudniony*" +
            ";Energia: |Énergie :" +
            ";Może pracować: |Peut travailler :" +
            ";Dostępne szkolenia: |Formations disponibles :" +
            ";Cecha: |Trait :" +
            ";Pensja: |Salaire :" +
            ";tydzień |semaine" +
            ";Szybkość |Vitesse" +
            ";Wytrzymałość |Endurance" +
            ";Lojalność |Fidélité" +
            ";Emeryt | Retraité" +
            ";Wybitny |Exceptionnel" +
            ";Precyzyjność |Précision" +
            ";Zwolnij |Licenciez" +
            ";Przenieś |Transférez" +
            ";Szkolenia |Formation" +
            ";Trwa szkolenie: |Formation en cours :" +

            ";;;;;;;;;" +
            "*Guzik dział personalny - Zwolnij*" +
            ";Uwaga! |Attention !" +
            ";W celu zwolnienia pracownika musisz wypłacić mu odprawę w wysokości: |Afin de licencier un employé vous devez lui payer une indemnité du montant de :" +
            ";Zapłać: |Payez :" +
            ";lub obejrzyj reklamę: |ou regardez la publicité :" +

            ";;;;;;;;;" +
            "*Guzik dział personalny - Przenieś*" +
            ";Przenieś: |Transférez :" +
            ";Przenieś |Transférez" +

            ";;;;;;;;;" +
            "*Guzik dział personalny - Statystyki*" +
            ";Dostępne szkolenia: |Formations disponibles :" +
            ";Cecha:|Trait :" +
            ";Szybkość |Vitesse" +
            ";Wytrzymałość |Endurance" +
            ";Lojalność |Fidélité" +
            ";Emeryt |Retraité" +
            ";Wybitny |Exceptionnel" +
            ";Precyzyjność |Précision" +
            ";Pensja: |Salaire :" +
            ";tydzień |semaine" +
            ";Precyzyjność: |Précision" +
            ";Szybkość: |Vitesse :" +
            ";Wytrzymałość: |Endurance :" +
            ";Wyślij pracownika na szkolenie, aby zwiększyć jego statystyki. |Envoyez votre employé à une formation afin d'augmenter ses statistiques." +
            ";Szkól |Formez" +
            ";Trwa szkolenie: |Formation en cours :" +
            ";Pomiń: |Sautez :" +
            ";Obejrzyj |Regardez" +

            ";;;;;;;;;" +
            "*Guzik spółka*" +
            ";Spółka |Entreprise" +
            ";Załóż spółkę |Établissez une entreprise" +
            ";Nazwa |Nom" +
            ";Członkowie |Membres" +
            ";Wymagania |Exigences" +
            ";Prestiż: |Prestige:" +
            ";SZUKAJ... |CHERCHEZ..." +

            ";;;;;;;;;" +
            "*Guzik spółka - załóż*" +
            ";Uwaga! |Attention !" +
            ";W celu zarejestrowania spółki musisz zapłacić: |Afin d'enregistrer une entreprise vous devez payer :" +
            ";Wpisz nazwę spółki: |Entrez le nom de l'entreprise :" +
            ";Wpisz nazwę... |Entrez le nom..." +
            ";Stwórz |Créez" +
            ";Nazwa spółki powinna składać się przynajmniej z 3 znaków. |Le nom de l'entreprise doit comporter au moins 3 caractères." +
            ";Nazwa spółki może zawierać tylko litery i cyfry. |Le nom de l'entreprise peut comporter uniquement des lettres et des chiffres." +
            ";Nie posiadasz wystarczającej ilości kryształów. |Vous n'avez pas assez de cristaux." +
            ";Taka nazwa spółki już istnieje. |Ce nom de l'entreprise existe déjà." +
            ";Sprawdź czy jesteś połączony z internetem. |Vérifiez votre connexion Internet." +
            ";Nie udało się zapisać spółki. |L'entreprise n'a pas été enregistrée." +

            ";;;;;;;;;" +
            "*Guzik spółka - dołącz*" +
            ";Czy chcesz dołączyć do /1/ |Voulez-vous rejoindre /1/" +
            ";Dołącz |Rejoignez" +

            ";;;;;;;;;" +
            "*Guzik spółka - dołącz - hasło*" +
            ";Wpisz hasło spółki: |Entrez le mot de passe de l'entreprise :" +
            ";HASŁO... |MOT DE PASSE..." +
            ";Dołącz |Rejoignez" +
            ";Podano nieprawidłowe hasło. |Le mot de passe incorrect." +
            ";Zamknij |Fermez" +

            ";;;;;;;;;" +
            "*Guzik spółka - założenie*" +
            ";Gratuluje, właśnie założyłeś spółkę! |Félicitations! Vous avez établi une entreprise." +
            ";Zamknij |Fermez" +

            ";;;;;;;;;" +
            "*Spółka - stworzona*" +
            ";Spółka | Entreprise" +

            ";;;;;;;;;" +
            "*Spółka - członkowie*" +
            ";Członkowie |Membres" +
            ";Opis spółki: |Description de l'entreprise:" +
            ";Lp. |N°" +
            ";Nick |Pseudo" +
            ";Rola |Fonction" +
            ";Prezes |Président" +
            ";Gracz |Joueur" +
            ";Prawa ręka |Bras droit" +
            ";Prestiż |Prestige" +
            ";Ranking:|Classement:" +

            ";;;;;;;;;" +
            "*Spółka - czat*" +
            ";Czat |Chat" +
            ";Wpisz wiadomość... |Écrivez un message..." +
            ";Wyślij |Envoyez" +

            ";;;;;;;;;" +
            "*Spółka - Zadania*" +
            ";Zadania |Tâches" +
            ";Zadanie dzienne: |Tâches quotidiennes" +
            ";Weź udział |Participez" +
            ";Pozostało: |Reste :" +
            ";Wczorajsze zadanie |Tâche d'hier" +
            ";Wzieli udział: |Ont participé :" +
            ";Lp. |N°" +
            ";Nick |Pseudo" +
            ";Punkty |Points" +
            ";Dostępne za: |Disponible dans :" +
            ";Pomiń oczekiwanie |Sauter l'attente " +
            ";Ukończono |Accompli" +

            ";;;;;;;;;" +
            "*Spółka - Zadania - Wczorajsze*" +
            ";Wczorajsze zadanie |Tâche d'hier" +
            ";Lp. |N°" +
            ";Nick |Pseudo" +
            ";Punkty |Points" +

            ";;;;;;;;;" +
            "*Spółka - Zadania - Udział*" +
            ";Znajdź niepasujący obrazek: |Trouvez l’image qui ne correspond pas:" +
            ";Punkty: |Points :" +
            ";Mnożnik: |Multiplicateur :" +
            ";Koniec czasu.\nTwój wynik to: |Temps écoulé.\nVotre score :" +
            ";Zamknij |Fermez" +

            ";;;;;;;;;" +
            "*Spółka -  Ulepszenia*" +
            ";Ulepszenia |Modernisations" +
            ";Dostępne punkty: |Points disponibles :" +
            ";Bonus: |Bonus :" +
            ";Tańsze surowce |Matières premières moins chères" +
            ";Zmniejsz cenę surowców o: |Réduisez le prix de matières premières de" +
            ";PKT |PTS" +
            ";Szybsza sprzedaż samochodów |Vente de voitures plus rapide" +
            ";Przyśpiesz sprzedaż o:|Accélérez la vente de :" +
            ";Droższa sprzedaż samochodów |Vente de voitures plus chère" +
            ";Zwiększ cenę o: |Augmentez le prix de :" +
            ";Większa siedziba spółki | Siège social plus grand" +
            ";Powiększ spółkę o: |Agrandissez l'entreprise de :" +
            ";Więcej fanów |Plus de fans" +
            ";Zwiększ ilość fanów z zadań o: |Augmentez le nombre de fans de :" +
            ";Większa jakość wykonania |Meilleure qualité du travail" +
            ";Zwiększ jakość podzespołów o: |Augmentez la qualité des composants du véhicule de :" +
            ";Lepsi kandydaci do pracy |Meilleurs candidats pour le travail" +
            ";Zwiększ renomę spółki o: |Augmentez la notoriété de l'entreprise de :" +
            ";Szybsza produkcja |Production plus vite" +
            ";Zwiększ produkcję o: |Augmentez la production de :" +
            ";MAX |MAX" +

            ";;;;;;;;;" +
            "*Spółka - Opcje*" +
            ";Opcje |Options" +
            ";Rozwiąż spółkę |Dissolvez l'entreprise" +
            ";Ustaw opis |Mettez une description" +
            ";Opuść spółkę |Quittez l'entreprise" +
            ";Ustaw rangę gracza |Définissez le rang du joueur" +
            ";Ustaw wymagania |Définissez les exigences" +
            ";Wyrzuć gracza |Excluez le joueur" +

            ";;;;;;;;;" +
            "*Spółka - Opcje - Wyjdź*" +
            ";Uwaga! |ATTENTION !" +
            ";Wyjście ze spółki wiąże się z utratą bonusów, które ta dawała. \n Zostanie również nałożona na ciebie 4 godzinna kara w trakcie której nie będziesz mógł dołączyć do innej spółki. |Vous perdrez les bonus attribués par l'entreprise si vous la quittez. \n De plus, une pénalité de 4 heures sera imposée et vous ne pourrez pas rejoindre une autre entreprise pendant cette période. " +
            ";Opuść |Quittez" +
            ";UWAGA! |ATTENTION!" +
            ";Nie możesz wyjść ze spółki, ponieważ jesteś jej prezesem. \n Aby ją opuścić awansuj innego gracza na prezesa lub użyj guzika 'rozwiąż spółkę'. |Vous ne pouvez pas quitter l'entreprise parce-que vous êtes son président. \n Afin de quitter l'entreprise, promouvez au poste de président un autre joueur ou utiliser le bouton \"dissoudre l'entreprise\"." +
            ";Zamknij |Fermez" +

            ";;;;;;;;;" +
            "*Ustaw opis*" +
            ";Opis spółki: |Description de l'entreprise" +
            ";Zapisz |Enregistrez" +
            ";Anuluj |Annulez" +

            ";;;;;;;;;" +
            ";;;;;;;;" +
            "*Spółka - Opcje - Ranga*" +
            ";Ustaw rangę gracza |Définissez le rang du joueur" +
            ";Gracz: |Joueur:" +
            ";Wybierz gracza... |Choisissez le joueur..." +
            ";Aktualna ranga: |Rang actuel :" +
            ";Zmień rangę na: |Changez le rang pour :" +
            ";Wybierz rangę... |Choisissez le rang..." +
            ";ZWYKŁA |NORMAL" +
            ";PREZES |PRÉSIDENT" +
            ";Dostępne opcje: |Options disponibles:" +
            ";- rozwiąż spółkę \n - rozdaj punkty ulepszeń \n - ustaw opis \n - ustaw rangę gracza \n - ustaw wymagania \n - wyrzuć gracza |- dissolvez l'entreprise \n - distribuez les points de modernisation \n - définissez la description \n - définissez le rang du joueur \n - définissez les exigences  \n - excluez le joueur" +
            ";- rozdaj punkty ulepszeń \n - ustaw opis \n - wyrzuć gracza (z rangą ZWYKŁA) |- distribuez les points de modernisation \n - définissez la description \n - excluez le joueur (avec le rang NORMAL)" +
            ";ZWYKŁA |NORMAL" +
            ";- brak |- néant" +
            ";Anuluj |Annulez" +
            ";Zapisz |Enregistrez" +

            ";;;;;;;;;" +
            "*Spółka - Opcje - Wymagania*" +
            ";Wymagania spółki |Exigences de l'entreprise" +
            ";Prestiż: |Prestige :" +
            ";Hasło (max 6 znaków) |Mot de passe (6 caractères au maximum)" +
            ";Hasło: |Mot de passe :" +
            ";Wpisz hasło... |Entrez le mot de passe..." +
            ";Powtórz hasło: |Répétez le mot de passe:" +
            ";Powtórz hasło... |Répétez le mot de passe..." +
            ";Nowe hasło: |Nouveau mot de passe :" +
            ";Wpisz nowe hasło... |Entrez le nouveau mot de passe..." +
            ";Powtórz nowe hasło: |Répétez le nouveau mot de passe :" +
            ";Któreś z pól jest niepoprawnie wypełnione. |L'un de champs a été rempli incorrectement." +
            ";Anuluj |Annulez" +
            ";Zapisz |Enregistrez" +

            ";;;;;;;;;" +
            "*Spółka - Opcje - Wyrzuć*" +
            ";Wybierz gracza, którego chcesz wyrzucić: |Chosissez le joueur que vous voulez exclure:" +
            ";Wybierz gracza... |Choisissez le joueur..." +
            ";Czy jesteś pewien? Gracz zostanie wyrzucony na stałe. |Êtes-vous sûr ? Le joueur sera exclu définitivement." +
            ";Wyrzuć |Excluez" +

            ";;;;;;;;;" +
            "*Spółka - Opcje - Rozwiąż*" +
            ";Uwaga! |Attention !" +
            ";Czy jesteś pewien, że chcesz rozwiązać spółkę /1/? \n Zostanie ona na stałe usunięta, a bonusy z ulepszeń przestaną oddziałowywać na członków. |Êtes-vous sûr de dissoudre l'entreprise /1/? \n Elle sera supprimée définitivement et les bonus de modernisation n'auront plus d'influence sur les membres." +
            ";Rozwiąż |Dissolvez" +
            ";Anuluj |Annulez" +
            ";Uwaga! |Attention !" +
            ";Ja, /1/ rozwiązuję spółkę /2/ z dniem /3/ |Moi, /1/ je dissous l'entreprise /2/ à partir de /3/" +
            ";Podpisz |Signez" +
            ";Podpis |Signature" +

            ";;;;;;;;;" +
            "*Spółka - wyszukiwanie*" +
            ";Wpisz co najmniej 3 znaki, aby użyć wyszukiwarki. |Entrez au moins 3 caractères afin d'utiliser le moteur de recherche." +
            ";Zamknij |Fermez" +

            ";;;;;;;;;" +
            "*Spółka - przejmowanie*" +
            ";Uwaga! |Attention!" +
            ";Prezes /1/ był nieobecny przez 7 dni. \n W celu ratowania spółki prosimy o wybór jego następcy: |Le Président /1/ a été absent pendant 7 jours. \n Veuillez choisir son successeur afin de sauver l'entreprise:" +
            ";Wybierz gracza...  |Choisissez le joueur..." +
            ";Głosuj |Votez" +
            ";Wyniki zostaną przedstawione w ciągu 24 godzin. |Les résultats seront présentés dans 24 heures." +

            ";;;;;;;;;" +
            "*Spółka - wyniki głosowania*" +
            ";Wyniki głosowania: |Résultats du vote :" +

            ";;;;;;;;;" +
            "*Guzik produkcja*" +
            ";Produkcja |Production" +
            ";Parking |Parking" +
            ";Fabryka |Usine" +
            ";Typ: |Type:" +
            ";Potrzebne surowce: |Matières premières nécessaires :" +
            ";Cena sprzedaży: |Prix de vente :" +
            ";Szacowany czas budowy: |Temps de construction estimé :" +
            ";Ulepszenia |Modernisations" +
            ";Produkowany |Produit" +
            ";Produkuj |Produisez" +
            ";Czas badania: |Temps de la recherche :" +
            ";Wynajdź: |Inventez :" +
            ";Skróć czas: |Raccourcissez le temps :" +
            ";Obejrzyj |Regarder" +
            ";Wymagania: Prestiż |Exigences : Prestige" +

            ";;;;;;;;;" +
            "*Guzik produkcja - ulepszenia*" +
            ";Ulepszenia | Modernisations" +
            ";Wartość samochodu poziom |Valeur du véhicule niveau" +
            ";Aktualny bonus: |Bonus actuel :" +
            ";Opis: |Description:" +
            ";Maksymalna wartość samochodu: +5% |Valeur maximale du véhicule : +5% " +
            ";Dopracowanie projektu poziom |Mise au point du projet niveau" +
            ";Minimalna wartość samochodu: +5% |Valeur minimale du véhicule : +5% " +
            ";Czas budowy samochodu poziom |Temps de construction du véhicule niveau" +
            ";Czas budowy: -5% |Temps de construction: -5% " +

            ";;;;;;;;;" +
            "*Guzik produkcja - Parking*" +
            ";Parking |Parking" +
            ";Typ: |Type :" +
            ";Ilość: |Nombre :" +
            ";Cena sprzedaży: |Prix de vente :" +
            ";Obniż cenę o 20% i przyśpiesz sprzedaż o 20% |Réduisez le prix de 20% et accélérer la vente de 20%" +
            ";Przerwij promocję |Arrêtez la promotion" +

            ";;;;;;;;;" +
            "*Guzik zadania*" +
            ";Zadania |Tâches" +
            ";Wymagania: |Exigences :" +
            ";Nagrody: |Récompenses :" +
            ";Wyprodukuj |Produisez" +
            ";Czas: |Temps:" +
            ";Przyjmij |Acceptez" +
            ";Zmień zadania |Changer les tâches" +

            ";;;;;;;;;" +
            "*Guzik zadania - przyjęte*" +
            ";Progres: |Progrès:" +
            ";Wyprodukowano: |Produit :" +
            ";Pozostało: |Reste :" +
            ";Anuluj zadanie |Annuler la tâche" +

            ";;;;;;;;;" +
            "*Guzik zadania - oczekiwanie*" +
            ";Nowe zadania za: |Nouvelle tâche dans :" +
            ";Pomiń |Sautez" +

            ";;;;;;;;;" +
            "*Guzik codzienne logowanie*" +
            ";Codzienne logowanie |Ouverture de session quotidienne" +
            ";Czas do odbioru: |Temps jusqu’à la récupération:" +
            ";Odbierz |Récupérez" +

            ";;;;;;;;;" +
            "*Guzik osiągnięcia*" +
            ";Osiągnięcia |Accomplissements" +
            ";Nagroda: |Récompense :" +
            ";Kliknij /1/ razy. |Cliquez /1/ fois." +
            ";Zarób /1/ <sprite index=0>. |Gagnez /1/ <sprite index=0>." +
            ";Zdobądź /1/ <sprite index=1>. |Obtenez /1/ <sprite index=1>." +
            ";Zdobądź /1/ <sprite index=2>. |Obtenez /1/ <sprite index=2>." +
            ";Zdobądź /1/ osiągnięć. |Obtenez /1/ accomplissements." +
            ";Zrób prestiż /1/ razy. |Faites le prestige /1/ fois." +
            ";Odbierz nagrodę dzienną /1/ razy. |Récupérer la récompense quotidienne /1/ fois." +
            ";Wykonaj /1/ zadań. |Effectuez /1/ tâches." +
            ";Sprzedaj /1/ samochodów. |Vendez /1/ voitures." +
            ";Aktywuj /1/ power up.|Activez /1/ power up." +
            ";Dołącz do spółki. |Rejoignez l'entreprise." +
            ";Napisz coś na czacie.|Ecrivez quelque chose sur le chat." +
            ";Wymaksuj pracownika wybitnego.|Maximisez l'employé exceptionnel." +
            ";Wyprodukuj idealny samochód. |Produisez un véhicule idéal." +
            ";Zwolnij pracownika. |Licenciez un employé." +
            ";Posiadaj /1/ pracowników. |Possédez /1/ employés." +
            ";Wybuduj całą linie produkcyjną. |Construisez une chaîne de production complète." +
            ";Zbuduj /1/ samochodów. |Construisez /1/ véhicules." +
            ";Posiadaj magazyn na /1/ poziomie. |Possédez un dépôt au niveau /1/." +
            ";Posiadaj stanowisko na /1/ poziomie. |Possédez un poste de travail au niveau /1/." +
            ";Posiadaj parking na /1/ poziomie. |Possédez un parking au niveau /1/." +
            ";Weź udział w /1/ pojedynków fanów. |Participez aux /1/ duels de fans." +
            ";Weź udział w /1/ zadaniach spółki. |Participez aux /1/ tâches de l'entreprise." +
            ";Przeszkól pracownika /1/ razy. |Former un employé /1/ fois." +
            ";Graj /1/ dni (czasu w grze). |Jouez /1/ jours (de temps dans le jeu)" +
            ";Wydaj na pensję /1/ <sprite index=0>. |Dépensez /1/ <sprite index=0> pour les salaires." +
            ";Odbierz |Récupérez" +

            ";;;;;;;;;" +
            "*Guzik ranking*" +
            ";Ranking |Classement" +
            ";Miejsce |Lieu" +
            ";Nick |Pseudo" +
            ";Kraj |Pays" +
            ";Miejsce |Lieu" +
            ";Nazwa |Nom" +
            ";Członków |Membres" +

            ";;;;;;;;;" +
            "*Guzik wojna - wyniki*" +
            ";Wyniki pojedynku fanów |Les résultats du duel des fans" +

            ";;;;;;;;;" +
            "*Guzik wojna*" +
            ";Pojedynek fanów |Duel des fans" +
            ";Miejsce |Lieu" +
            ";Kraj |Pays" +
            ";Zdobyte trofea: |Trophées obtenus :" +
            ";Pojedynek zacznie się za: |Le duel commence dans :" +

            ";;;;;;;;;" +
            "*Prestiż*" +
            ";Oferta prestiżu |Offre du prestige" +
            ";Witaj! |Bienvenue!" +
            ";Chciałbym kupić twoją firmę. W zamian mogę zaoferować: \n - /1/ <sprite index=0> na rozpoczęcie nowej firmy \n - możliwość zbadania nowych samochodów \n - wzrost wartości sprzedawanych pojazdów o /2/ \n - /3/ <sprite index=2> \n - /4/ <sprite index=1> \n\nWszystkie Twoje obecne pieniądze będą stracone. Jeśli chcesz przemyśleć tę propozycję - zrozumiem. Gdybyś się zdecydował kliknij na mnie, będę się jeszcze tutaj rozglądał.\nOczywiście wraz z dalszym rozwojem twojej firmy moja oferta może być atrakcyjniejsza." +
            "|Je voudrais acheter votre entreprise (l’état de votre compte sera réinitialisé). En échange je peux vous offrir: \n - /1/ <sprite index=0> pour établir une nouvelle entreprise \n - la possibilité de faire des recherches pour inventer des nouvelles voitures \n - l'augmentation de valeur de véhicules en vente de /2/ \n - /3/ <sprite index=2> \n - /4/ <sprite index=1> \n\n Je comprendrai si vous voulez y réfléchir. Si vous décidiez, cliquez sur moi, je serai là. \n Certainement, avec le développement de votre entreprise, mon offre peut devenir plus attrayante." +
            ";Sprzedaj |Vendez" +
            ";Przemyśl propozycję |Réfléchissez" +

            ";;;;;;;;;" +
            "*Ramka offline* " +
            ";Wczytywanie... |Chargement..." +
            ";Przychód offline |Revenu hors ligne" +
            ";Czas offline: |Temps hors ligne :" +
            ";Zarobek ze sprzedaży: |Gains de la vente :" +
            ";Pensja pracowników: |Salaire des employés :" +
            ";W sumie: |Au total :" +
            ";Odbierz |Récupérez" +
            ";Odbierz x2 |Récupérez x2" +

            ";;;;;;;;;" +
            "*Ramka krysztaly*" +
            ";Bonusy |Bonus" +
            ";Bonus do zarobków |Bonus aux gains" +
            ";Zwiększ zarobki o 100% przez 4 godziny(maks. 8h) |Augmentez les gains de 100% pendant 4 heures(max 8h)" +
            ";Siła kliknięć gracza - do prestiżu |Force des clics du joueur - au prestige" +
            ";Kupno zwiększa bonus o: + 1 kliknięcie |L'achat augmente le bonus de : + 1 clic" +
            ";Siła kliknięć gracza - permanentne |Force des clics du joueur - permanents" +
            ";Kupno zwiększa bonus o: + 1 kliknięcie |L'achat augmente le bonus de : + 1 clic" +
            ";Zwiększenie jakości stanowisk - do prestiżu |Augmentation de la qualité des postes - au prestige" +
            ";Kupno zwiększa bonus o: + 5% |L'achat augmente le bonus de : + 5%" +
            ";Zwiększenie jakości stanowisk - permanentne |Augmenantion de la qualité des postes - permanente" +
            ";Kupno zwiększa bonus o: + 5% |L'achat augmente le bonus de : + 5%" +
            ";Ulepszenie magazynu - do prestiżu |Modernisation du dépôt - au prestige" +
            ";Kupno zwiększa bonus o: + 10 pojemności |L'achat augmente le bonus de : + 10 de capacité" +
            ";Ulepszenie magazynu - permanentne |Modernisation du dépôt - permanente" +
            ";Kupno zwiększa bonus o: + 10 pojemności |L'achat augmente le bonus de : + 10 de capacité" +
            ";Szybsza sprzedaż samochodów - do prestiżu |Vente plus rapide des véhicules - au prestige." +
            ";Kupno zwiększa bonus o : +10% szybkości |L'achat augmente le bonus de : +10% de vitesse" +
            ";Szybsza sprzedaż samochodów - permanentnie |Vente plus rapide des véhicules - permanente" +
            ";Kupno zwiększa bonus o : +10% szybkości |L'achat augmente le bonus de: + 10% de vitesse" +
            ";Zmniejszenie ceny surowców - do prestiżu |Réduction du prix des matières premières - au prestige" +
            ";Kupno zwiększa bonus o : -5% ceny surowców |L'achat augmente le bonus de : -5% de prix de matières premières" +
            ";Zmniejszenie ceny surowców - permanentne |Réduction du prix des matières premières - permanente" +
            ";Kupno zwiększa bonus o : -5% ceny surowców |L'achat augmente le bonus de : -5% de prix de matières premières" +
            ";Więcej fanów z zadań - do prestiżu - |Plus de fans issus des tâches - au prestige" +
            ";Kupno zwiększa bonus o : +10% fanów z zadań |L'achat augmente le bonus de: +10% de fans de tâches" +
            ";Więcej fanów z zadań - permanentne |Plus de fans issus de tâches - permanent" +
            ";Kupno zwiększa bonus o : +10% fanów z zadań |L'achat augmente le bonus de : +10% de fans de tâches" +
            ";Zmniejsz czas budowy - do prestiżu |Réduisez le temps de construction - au prestige" +
            ";Kupno zwiększa bonus o: -10% czasu budowy |L'achat augmente le bonus de : -10% de temps de construction" +
            ";Zmniejsz czas budowy - permanentne - Réduisez le temps de construction - permanent" +
            ";Kupno zwiększa bonus o: -10% czasu budowy |L'achat augmente le bonus de : -10% de temps de construction" +
            ";Bonus do zarobków na 4h |Bonus aux gains pendant 4 heures" +
            ";Zwiększ zarobki o 100% przez 4 godziny |Augmentez les salaires de 100% pendant 4 heures" +
            ";Bonus do zarobków na 8h |Bonus aux gains pendant 8 heures" +
            ";Zwiększ zarobki o 100% przez 8 godzin |Augmentez les salaires de 100% pendant 8 heures" +
            ";Bonus do zarobków na 12h |Bonus aux gains pendant 12 heures" +
            ";Zwiększ zarobki o 100% przez 12 godzin |Augmentez les salaires de 100% pendant 12 heures" +
            ";Zarobek za 3h |Gain pour 3 heures" +
            ";Natychmiastowe otrzymanie /1/ |Obtention immédiate /1/ " +
            ";Zarobek za 6h |Gain pour 6 heures" +
            ";Natychmiastowe otrzymanie /1/ |Obtention immédiate /1/ " +
            ";Zarobek za 12h |Gain pour 12 heures" +
            ";Zarobek za 24h |Gain pour 24 heures" +
            ";Natychmiastowe otrzymanie /1/ |Obtention immédiate /1/ " +

            ";;;;;;;;;" +
            "*Bankrut*" +
            ";Upadłość |Faillite" +
            ";Uwaga! |Attention !" +
            ";Jeśli twoje konto jest na minusie lub masz problemy z utrzymaniem stabilności firmy możesz zacząć grę od nowa i spróbować temu zapobiec. \n \n Pamiętaj, że jeśli się na to zdecydujesz, to: \n - kryształy, które posiadasz zostaną zachowane \n - pozostaniesz w spółce, jednak członkowie dowiedzą się o twoim bankructwie \n - osiągnięcia zdobyte do tej pory zostaną zachowane \n - cała fabryka zostanie wyburzona, a zbadane samochody zapomniane \n - prestiż zostanie zresetowany \n - ilość fanów zostanie wyzerowana \n - wszystkie bonusy, które wykupiłeś zostaną usunięte \n \n Czy jesteś pewien, że chcesz zacząć od nowa? |Si votre compte est dans le rouge ou si vous avez des difficultés de maintenir la stabilité de l'entreprise, vous pouvez redémarrer le jeu et essayer d'éviter ces problèmes. \n \n N'oubliez pas que si vous décidez de redémarrer : \n - les cristaux que vous possédez seront gardés \n - vous resterez dans l'entreprise, mais les autres membres apprendront de votre faillite \n - les réussites obtenues jusqu'ici seront gardées \n - toute l'usine sera démolie et les véhicules examinés seront oubliés \n - le prestige sera réinitialisé \n - le nombre de fans sera réinitialisé \n - tous les bonus que vous avez achetés seront supprimés \n \n Êtes-vous sûr de vouloir redémarrer le jeu ?" +
            ";Zamknij |Fermez" +

            ";;;;;;;;;" +
            "*Handlowiec*" +
            ";Oferta |Offre" +
            ";Widzę, że na twoim parkingu zalega trochę samochodów. Jeśli potrzebujesz łatwej gotówki, to mogę kupić od ciebie /1/ samochodów za /2/ <sprite index=0>. \n Podejmij decyzję szybko, ponieważ czas to pieniądz. \n \n Czy chcesz zgodzić się na ofertę? |Je vois qu'il y a des voitures dans votre aire de stationnement. Si vous voulez faire de l'argent facile, je peux acheter /1/ voitures pour /2/ <sprite index=0>. \n Prenez une décision rapidement car le temps c'est de l'argent. \n \n Acceptez-vous cette offre?" +
            ";Tak |Oui" +
            ";Nie |Non" +

            ";;;;;;;;;" +
            "*Power up*" +
            ";Szybsza sprzedaż samochodów |Vendre les voitures plus rapidement." +
            ";Samochody z parkingu są sprzedawane 40% szybciej przez określony czas. |Les voitures du parking sont vendues 40% plus rapidement pendant le temps défini. " +
            ";Szybsza produkcja samochodów |Fabrication  des voitures plus rapide." +
            ";Pracownicy produkują samochody 25% szybciej przez określony czas. |Les employés fabriquent les voitures 25% plus rapidement pendant le temps défini." +
            ";Droższa sprzedaż |Vente plus chère" +
            ";Samochody oraz półprodukty są sprzedawane 25% drożej przez określony czas. |Les voitures et les produits semi-finis sont vendus 25% plus cher pendant le temps défini. " +
            ";Tańsza modernizacja budynków |Modernisation des bâtiments moins chère." +
            ";Modernizacja budynków jest o 25% tańsza przez określony czas. |La modernisation des bâtiments est de 25% moins chère pendant le temps défini. " +
            ";Tańsze surowce |Matières premières moins chères." +
            ";Surowce są o 25% tańsze przez określony czas. |Les matières premières sont de 25% moins chères pendant le temps défini. " +
            ";Siła kliknięcia gracza |Force des clics du joueur" +
            ";Kliknięcia gracza są 2 razy mocniejsze przez określony czas. |Les clics du joueur sont 2 fois plus forts pendant le temps défini. " +

            ";;;;;;;;;" +
            "*Samouczki*" +
            ";Brawo! \n Wyprodukowałeś pierwszy podzespół. Zaraz po zjechaniu z linii produkcyjnej zostanie on sprzedany. Na parking będą wjeżdżać tylko w pełni wyprodukowane samochody. \n Kontynuuj budowę podzespołów, aby zarobić na kolejne stanowisko. |Bravo! \n Vous avez produit votre premier sous ensemble. Juste après avoir quitté la chaîne de production, il sera vendu. Seulement les voitures complètes seront garées dans le parking. \n Continuez la production des sous ensembles afin de gagner pour construire le poste suivant." +
            ";Każde stanowisko ma indywidualny surowiec, który jest potrzebny do rozwinięcia półproduktu - pamiętaj, aby nigdy ich nie zabrakło. .|Chaque poste a une matière première spécifique qui est nécessaire pour développer le sous ensemble - assurez-vous que vous n'en manquerez jamais. ." +
            ";;;;;;;;" +
            ";Aktualnie nie posiadasz pracowników więc musisz radzić sobie sam - klikaj na surowiec, aby przekształcić go w półprodukt. |Actuellement, vous n'avez pas d'employés alors vous devez vous en sortir vous-même - cliquez sur la matière première afin de la transformer en sous ensemble." +
            ";Brawo! \n Wyprodukowałeś pierwszy podzespół. Zaraz po zjechaniu z linii produkcyjnej zostanie on sprzedany. Na parking będą wjeżdżać tylko w pełni wyprodukowane samochody. \n Kontynuuj budowę podzespołów, aby zarobić na kolejne stanowisko. |Bravo! \n Vous avez fabriqué  votre premier sous ensemble. Juste après avoir quitté la chaîne de production, il sera vendu. Seulement les voitures complètes  seront garées dans le parking. \n Continuez la production des sous ensembles afin de gagner pour construire le poste suivant." +
            ";Każde stanowisko ma indywidualny surowiec, który jest potrzebny do rozwinięcia półproduktu - pamiętaj, aby nigdy ich nie zabrakło. |Chaque poste de travail a une matière première spécifique qui est nécessaire pour développer le sous ensemble - assurez-vous que vous n'en manquerez jamais." +
            ";;;;;;;;" +
            ";W tym miejscu możesz modernizować swoje budynki. Dzięki temu będą stawać się lepsze. |Ici, vous pouvez moderniser vos bâtiments. Graçe à cela, ils seront améliorés." +
            ";Pora na zatrudnienie pierwszego pracownika. |Il est temps d'embaucher le premier employé." +
            ";Każdy dzień ma trzy zmiany - każda symbolizowana jest inną ikonką pory dnia. Zwróć uwagę na którą zmianę zatrudniasz pracownika, ponieważ będzie pracował tylko w wyznaczonej dla niego porze.  |Chaque jour a trois relèves - chacune est représentée par un symbole du moment de la journée différent. Faites attention pour quelle relève vous embauchez l’employé parce qu'il travaillera uniquement pendant cette relève." +
            ";Cecha pracownika oznacza jego mocne strony. Weź je pod uwagę przeglądając listę kandydatów. |Les traits de l'employé sont ses points forts. Prenez-les en considération lors de la consultation de la liste de candidats." +
            ";Pamiętaj, że podczas zmian na których nie ma przypisanych pracowników linia produkcyjna nie będzie pracowała automatycznie. |N'oubliez pas que pendant les relèves sur lesquelles il n'y a aucun employé, la chaîne de production ne marchera pas automatiquement." +
            ";Stanowisko wymaga przeglądu, napraw je sam lub zatrudnij konserwatora w dziale personalnym. |Le poste doit être contrôlé, réparez-le vous même ou embauchez un technicien de maintenance à l'aide du département des ressources humaines.  " +
            ";Brawo! \n Zbudowałeś całą linię produkcyjną. Spróbuj wyprodukować swój pierwszy samochód. \n Pamiętaj, aby pilnować stan surowców na każdym stanowisku! |Bravo! \n vous avez construit la chaîne de production complète. Essayez de fabriquer votre première voiture. \n N'oubliez pas de surveiller la quantité des matières premières sur chaque poste." +
            ";Wyprodukowane auta będą trafiać na parking. Modernizuj go, aby zwiększać jego pojemność. |Les voitures fabriquées seront garées dans le parking. Modernisez le parking afin d'augmenter sa capacité." +
            ";Poczekaj chwilę, a na pewno znajdzie się kupiec. Możesz przyśpieszyć sprzedaż klikając tutaj. |Attendez un moment, certainement il y aura un client. Vous pouvez accélérer la vente en cliquant ici." +
            ";Tutaj możesz monitorować stan swoich surowców oraz dokupić je na zapas. |Ici, vous pouvez contrôler la quantité de vos matières premières et en acheter pour faire la réserve." +
            ";Gdy pracownik nabierze doświadczenia można wysłać go na szkolenie. Pamiętaj, że w czasie jego trwania nie będzie mógł stawić się w pracy. |Lorsque l'employé gagne de l'expérience, vous pouvez l'envoyer à la formation. N'oubliez pas que pendant le temps de la formation, il sera absent au travail." +
            ";Dołącz do istniejącej spółki lub zostań prezesem własnej. Spółka to wiele korzyści (bonusy, czat, zadania spółki). |Rejoignez une entreprise déjà existante ou devenez président de la vôtre. Une entreprise apporte beaucoup d'avantages (les bonus, le chat, les tâches de l'entreprise)." +
            ";Możesz tutaj ulepszyć produkowany samochód lub zlecić badanie nowego modelu. Niektóre z modeli wymagają \"prestiż\" - możesz go zdobyć dobrze rozwijając firmę i sprzedając ją zainteresowanemu kupcowi. |Ici, vous pouvez améliorer les voitures fabriquées ou faire examiner un nouveau modèle. Certains modèles nécessitent du \"prestige\" - vous pouvez en gagner en développant bien votre entreprise et en la vendant à un acheteur intéressé." +
            ";Wykonuj zadania i zdobywaj fanów. Raz w tygodniu odbywa się pojedynek fanów w którym wybieramy najbardziej aktywny kraj! |Accomplissez les tâches et gagnez des fans. Une fois par semaine il y a un duel des fans pendant lequel nous choisissons le pays le plus actif." +
            ";Tutaj możesz wydać swoje kryształy. Pamiętaj, że tylko bonusy permanentne zostaną z tobą na stałe - nawet po prestiżu. |Ici, vous pouvez dépenser vos cristaux. N'oubliez pas que seuls les bonus permanents resteront avec vous définitivement - même après le prestige." +

            ";;;;;;;;;" +
            "*Brak internetu*" +
            ";Uwaga! \n Nie masz połączenia z internetem. Niektóre funkcje gry mogą być niedostępne, ponieważ potrzebują połączenia z serwerem. \n Nadal możesz korzystać z podstawowych funkcji gry. |Attention ! \n Pas de connexion Internet. Certaines fonctions du jeu peuvent être indisponibles car elles nécessitent la connexion Internet. \n Vous pouvez toujours profiter des fonctions de base." +

            ";Pora na zatrudnienie pierwszego pracownika. Każdy dzień ma trzy zmiany - każda symbolizowana jest inną ikonką pory dnia. Zwróć uwagę na którą zmianę zatrudniasz pracownika, ponieważ będzie pracował tylko w wyznaczonej dla niego porze. |Il est temps d'embaucher le premier employé. Chaque jour a trois relèves - chacune est représentée par un symbole différent de la journée. Faites attention pour quelle relève vous embauchez l'employé parce qu'il travaillera uniquement pendant cette relève." +
            ";Brawo! \n Wybudowałeś swoje pierwsze stanowisko. Aktualnie nie ma surowców w magazynie. \n Kliknij w guzik, aby w szybki sposób uzupełnić ten surowiec. |Bravo ! \n Vous avez construit votre premier poste de travail. En ce moment, il n'y a pas de matières premières dans le dépôt. \n Cliquez sur ce bouton afin d'ajouter cette matière première." +

            ";Pomiń samouczek |Sautez le tutoriel" +
            ";Zacznij od nowa |Recommencez" +
            ";Wybierz język |Choisissez la langue" +
            ";Zmień hasło |Changez le mot de passe" +

            ";Zmiana hasła |Changement du mot de passe" +
            ";Powtórz hasło... |Répétez le mot de passe..." +
            ";Stare hasło: |Ancien mot de passe:" +
            ";Wpisz stare hasło...|Entrez l'ancien mot de passe..." +

            ";Szybsza sprzedaż samochodów |Vente des voitures plus rapide" +
            ";Samochody z parkingu są sprzedawane 40% szybciej przez określony czas. |Les voitures du parking sont vendues 40% plus rapidement pendant le temps défini. " +
            ";Szybsza produkcja samochodów |Fabrication des voitures plus rapide." +
            ";Pracownicy produkują samochody 25% szybciej przez określony czas. |Les employés fabriquent les voitures 25% plus rapidement pendant le temps défini." +
            ";Droższa sprzedaż |Vente plus chère" +
            ";Samochody oraz półprodukty są sprzedawane 25% drożej przez określony czas. |Les voitures et les produits semi-finis sont vendus 25% plus cher pendant le temps défini." +
            ";Tańsza modernizacja budynków |Modernisation des bâtiments moins chère." +
            ";Modernizacja budynków jest o 25% tańsza przez określony czas. |La modernisation des bâtiments est de 25% moins chère pendant le temps défini." +
            ";Tańsze surowce |Matières premières moins chères." +
            ";Surowce są o 25% tańsze przez określony czas. |Les matières premières sont de 25% moins chères pendant le temps défini. " +
            ";Siła kliknięcia gracza |Force des clics du joueur" +
            ";Kliknięcia gracza są 2 razy mocniejsze przez określony czas. |Les clics du joueur sont 2 fois plus forts pendant le temps défini. " +

            ";Kup kryształy |Achetez dex cristaux" +
            ";Nie udało się połączyć ze sklepem |Vous n'avez pas réussi à vous connecter avec le magasin" +
            ";Nie udało się zakupić kryształów |Vous n'avez pas réussi à acheter des cristaux" +

            ";Odblokowano osiągnięcie! |Accomplissement  débloquée !" +
            ";Cofnij |Annuler" +

            ";Szansa na idealną część: |Chance pour une partie idéale :" +
            ";Idealnie! +20% <sprite index=\"0\"> |Partfait ! +20% <sprite index=\"0\"> " +
            ";Kolejne zadanie za: |Tâche suivante dans:" +
            ";Ustawienia spółki |Paramètres de l'entreprise" +

            ";Usprawniamy serwer gry. Do czasu zakończenia prac możecie odczuć opóźnienia w działaniu niektórych guzików. Bardzo serdecznie przepraszamy. |Modernisation du serveur de jeu en cours. Jusqu'à ce que nous finissions, certains boutons peuvent fonctionner plus lentement. Nous sommes sincèrement désolés pour les désagréments." +
            ";Wybierz Kraj... |Choisissez le pays..." +
            ";Wybierz Kraj |Choisissez le pays" + WWW.EscapeURL(Gra.instancja.spolka, System.Text.Encoding.UTF8));

        yield return www;
        // This and the next two lists are kept in parallel. Index i in each one is meant to
        // describe the same message: its author, its decoded body and its time. That pairing holds
        // only while every block adds to all three lists.
        List<string> nicknameTab = new List<string>();
        // Holds message bodies after czat.DekodujWiadomosc has processed them, not the raw field
        // text from the response. These decoded strings are what the chat view receives.
        List<string> wiadomoscTab = new List<string>();
        // Holds each message's time as a DateTime already converted to local time. The display
        // call therefore gets local times and does not need to convert them again.
        List<DateTime> data = new List<DateTime>();
        string[] spolkaTab = www.text.Split(new string[] {"&data="}, StringSplitOptions.RemoveEmptyEntries);     
        // Steps through the pieces in blocks of seven, starting at 0. Only the first three fields
        // of each block are read here; fields x+3 to x+6 are skipped. For example, a reply of 21
        // pieces gives x = 0, 7 and 14, so three messages are read. With 10 pieces, x = 0 and x =
        // 7 are visited, and the second block reads indices 7, 8 and 9, which all exist. The loop
        // condition only checks x itself. The later indexes x+1 and x+2 are not bounds-checked
        // before use.
        for (int x = 0; x < spolkaTab.Length; x += 7)
        {
            // Any exception inside one block is caught and discarded, and the loop then moves on
            // to the next x. One bad block does not stop the other messages from loading. The
            // additions run in order, first nickname, then message, then date. An exception
            // therefore keeps whatever was already added for that block. For example, with 8
            // pieces the block at x = 7 adds spolkaTab[7] as a nickname, then reading spolkaTab[8]
            // throws. The nickname list ends one entry longer than the message and date lists.
            try{
                // A block whose first field is exactly the text "Limousine" ends the loop. That
                // block and every block after it are ignored. Blocks read before it are kept. The
                // comparison is an exact, case-sensitive string equality. It is only made at block
                // starts (x = 0, 7, 14, ...), so the same text in any other field has no effect.
                // The break is inside the try, but it still leaves the for loop normally, because
                // a break is not an exception.
                if(spolkaTab[x] == "Limousine") {  break; }
                // The nickname is stored exactly as it appears in the response, with no decoding.
                // This differs from the message field, which goes through czat.DekodujWiadomosc.
                // If spolkaTab[x] exists, this add always succeeds, which is why a nickname can be
                // recorded even when the rest of its block fails.
                nicknameTab.Add(spolkaTab[x]);
                // The second field of the block is passed to czat.DekodujWiadomosc, and only its
                // result is stored. If that call throws, or index x + 1 is past the end of the
                // array, the catch below skips this block. The nickname added just above stays in
                // its list without a matching message.
                wiadomoscTab.Add(czat.DekodujWiadomosc(spolkaTab[x + 1]));
                // The date is read from index x + 2, the third field of the same block, and is
                // converted to local time.
                data.Add(Gra.instancja.ParsujDate(spolkaTab[x + 2]).ToLocalTime());

            }catch
            {

            }
        }
        // Each list keeps at most its last 53 entries. With 60 nicknames it skips 7 and keeps
        // the rest. With 10 nicknames it skips none.
        nicknameTab = nicknameTab.Skip(Math.Max(0, nicknameTab.Count() - 53)).ToList();
        // The same trimming is applied to the messages.
        wiadomoscTab = wiadomoscTab.Skip(Math.Max(0, wiadomoscTab.Count() - 53)).ToList();
        // The same trimming is applied to the dates.
        data = data.Skip(Math.Max(0, data.Count() - 53)).ToList();


        // The lists are passed in the order messages, nicknames, dates. That is not the order they
        // are declared in, so a change to WyswietlWiadomosci's parameters must keep this order in
        // step. The idPokoju field is passed unchanged as the last argument. The call runs even
        // when the reply gave no usable blocks; in that case it receives three empty lists. After
        // the trimming above, each list has at most 53 entries. The three lists are trimmed
        // independently. When their counts differ, they drop different numbers of leading entries,
        // so equal indexes may no longer point to the same message.
        czat.WyswietlWiadomosci(wiadomoscTab, nicknameTab,data, idPokoju);

    }
}
