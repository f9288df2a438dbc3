using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Slides the left and right side panels and opens game windows; window buttons act only while
/// their panel is slid out.
/// </summary>
public class Menu : MonoBehaviour {
	public RectTransform panelLewy;
	public RectTransform panelPrawy;
	public Sprite sprite1Lewo;
	public Sprite sprite2Lewo;
	public Sprite sprite1Prawo;
	public Sprite sprite2Prawo;
	public Image przyciskLewyImage;
	public Button przyciskLewyButton;
	public bool panelLewyWlaczony;
	public bool panelPrawyWlaczony;
	public static Menu instancja;
	public GameObject storehousePanel;

	/// <summary>
	/// Both panels start hidden, and instancja is set here so other scripts can reach this menu
	/// after Start.
	/// </summary>
	void Start(){
		instancja = this;
		panelLewyWlaczony = false;
		panelPrawyWlaczony = false;
	}
	void Awake2(){
		instancja = this;
		panelLewyWlaczony = false;
		panelPrawyWlaczony = true;
	}
	/// <summary>
	/// Each toggle moves the panel by 74.5 units and flips its flag; the move and the flag must
	/// stay paired or later toggles will push the panel off screen.
	/// </summary>
	public void WlaczLubWylaczPanelLewy () {
		if (panelLewyWlaczony) {
			panelLewy.localPosition += new Vector3(-74.5f, 0); 
			panelLewyWlaczony = false;  
		} else {
			panelLewy.localPosition +=  new Vector3(74.5f, 0);
			panelLewyWlaczony = true; 
		}
		// The arrow sprite is swapped 0.15 s later so it changes after the panel has moved;
		// ZmienSprite is called by name.
		Invoke ("ZmienSprite", 0.15f);
	}
	public void WlaczLubWylaczPanelPrawy() {
		if (panelPrawyWlaczony) {
			// The right panel moves the opposite way to the left one because it slides in from the
			// other side.
			panelPrawy.localPosition +=  new Vector3(74.5f, 0);
			panelPrawyWlaczony = false;  
		} else {
			panelPrawy.localPosition += new Vector3(-74.5f, 0);
			panelPrawyWlaczony = true; 
		}
	} 
	void Awake1(){ 
		instancja = this;
		panelLewyWlaczony = false;
		panelPrawyWlaczony = false;
	}
	private void Invoke1(){ 
		if (przyciskLewyImage.sprite == sprite1Lewo) {
			przyciskLewyImage.sprite = sprite1Prawo;
		} else {
			przyciskLewyImage.sprite = sprite1Lewo;
		}
		// SpriteState is a struct, so it is copied, edited and assigned back; editing the property
		// directly would not change the button.
		SpriteState spriteState = przyciskLewyButton.spriteState;
		if (przyciskLewyButton.spriteState.pressedSprite == sprite2Lewo) {
			spriteState.pressedSprite = sprite2Prawo;
		} else {
			spriteState.pressedSprite = sprite2Lewo;
		}
		przyciskLewyButton.spriteState = spriteState;
	}
	public void Invoke2(){
		if (panelPrawyWlaczony) {
			panelPrawy.localPosition += new Vector3(1648f, 293f);
			panelPrawyWlaczony = false;
		} else {
			panelPrawy.localPosition += new Vector3(98f, 243f);
			panelPrawyWlaczony = true;
		}
	}
#if OBFUSCATOR_COPIES
	public void Invoke3(){
		// Left-panel buttons are ignored while the left panel is hidden, so a click on a hidden
		// button opens nothing.
		if (!panelLewyWlaczony) {
			return;
		}
		MapPanel.Instance.PoliceTakeMoney();
	}
	public void Invoke4(){
		if (!panelLewyWlaczony) {
			return;
		}
		Samochody.instancja.ChangeUrlEn_Colors();
	}
	public void Invoke5(){
		if (!panelLewyWlaczony) {
			return;
		}
		DzialPersonalny.instancja.WlaczDzialPersonalny (false);
	}
	public void Invoke6(){
		// Right-panel buttons check the right panel's flag, not the left one's.
		if (!panelPrawyWlaczony) {
			return;
		}
		Zadania.instancja.Invoke5 (false);
	}
	public void Invoke8(){
		if (!panelPrawyWlaczony) {
			return;
		}
		Zadania.instancja.Invoke5 (true);
	}
	public void Invoke9(){
		if (!panelPrawyWlaczony) {
			return;
		}
		Wojna.instancja.OtworzWojne ();
	}
	public void Invoke10(){
		if (!panelPrawyWlaczony) {
			return;
		}
		Bonusy.instancja.Invoke7 ();
	}
	public void Invoke11(){
		if (!panelLewyWlaczony) {
			return;
		}
		MapPanel.Instance.Show();
	}
	public void Invoke12(){
		if (!panelLewyWlaczony) {
			return;
		}
		Samochody.instancja.ChangeEn_ColorsCars ();
	}
	public void Invoke13(){
		if (!panelLewyWlaczony) {
			return;
		}
		// Both the member list and the takeover check are opened together for the company window.
		SpolkaListaCzlonkow.instancja.Invoke5 ();
		PrzejmowanieSpolki.instancja.Invoke4 ();
	}
	public void Invoke14(){
		if (!panelLewyWlaczony) {
			return;
		}
		MapPanel.Instance.PoliceCrashedCar ();
	}
#endif
	public void LeftPanelMapClick(){
		if (!panelLewyWlaczony) {
			return;
		}
		MapPanel.Instance.Show();
	}
	/// <summary>
	/// Toggles between the left- and right-pointing sprites for both the normal and pressed states,
	/// so the arrow always points the way the panel will move next.
	/// </summary>
	private void ZmienSprite() {
		if (przyciskLewyImage.sprite == sprite1Lewo) {
			przyciskLewyImage.sprite = sprite1Prawo;
		} else {
			przyciskLewyImage.sprite = sprite1Lewo;
		}
		SpriteState spriteState = przyciskLewyButton.spriteState;
		if (przyciskLewyButton.spriteState.pressedSprite == sprite2Lewo) {
			spriteState.pressedSprite = sprite2Prawo;
		} else {
			spriteState.pressedSprite = sprite2Lewo;
		}
		przyciskLewyButton.spriteState = spriteState;
	}
	public void Invoke15(){
		if (!panelPrawyWlaczony) {
			return;
		}
		Zadania.instancja.WlaczZadania (true);
	}
	public void Invoke16(){
		if (!panelPrawyWlaczony) {
			return;
		}
		Zadania.instancja.WlaczZadania (false);
	}
#if OBFUSCATOR_COPIES
	public void Invoke17(){
		if (!panelLewyWlaczony) {
			return;
		}
		Samochody.instancja.ChangeUrlEn_Colors();
	}
#endif
	public void LeftPanelCarsClick(){
		if (!panelLewyWlaczony) {
			return;
		}
		Samochody.instancja.WlaczSamochody();
	}

	public void Invoke18(){
		if (!panelPrawyWlaczony) {
			return;
		}
		Ranking.instancja.Pieniadze ();
	}
#if OBFUSCATOR_COPIES
	public void Invoke19(){
		if (!panelLewyWlaczony) {
			return;
		}  
		Poczta.instancja.Invoke7 ();
	}
#endif
	public void RightPanelStoreClick (){
		if (!panelPrawyWlaczony) {
			return;
		}
		Bonusy.instancja.OtworzOkno();
	}
	public void LeftPanelMailClick(){
		if (!panelLewyWlaczony) {
			return;
		}
		Poczta.instancja.WlaczPoczte();
	}
#if OBFUSCATOR_COPIES
	public void Invoke20(){
		if (!panelPrawyWlaczony) {
			return;
		}
		Bonusy.instancja.Invoke8 ();
	}
#endif
	public void RightPanelAchievementsClick (){
		if (!panelPrawyWlaczony) {
			return;
		}
		Osiagniecia.instancja.WyswietlOsiagniecia();
	}
	public void RightPanelCalendarClick (){
		if (!panelPrawyWlaczony) {
			return;
		}
		CodzienneLogowanie.instancja.OtworzOkno ();
	}
#if OBFUSCATOR_COPIES
	public void Invoke21(){
		if (!panelLewyWlaczony) {
			return;
		}
		MapPanel.Instance.PoliceStopCar();
	}
#endif
	public void RightPanelRankingClick (){
		if (!panelPrawyWlaczony) {
			return;
		}
		Ranking.instancja.Pieniadze ();
	}
	public void LeftPanelCompanyClick(){
		if (!panelLewyWlaczony) {
			return;
		}				
		// Opens the company window and then checks the takeover condition, in this order.
		SpolkaListaCzlonkow.instancja.Spolka();
		PrzejmowanieSpolki.instancja.PrezesNieLogowalSiePrzezTydzien ();
	}
	public void LeftPanelStaffClick(){
		if (!panelLewyWlaczony) {
			return;
		}
		DzialPersonalny.instancja.WlaczDzialPersonalny (true);
	}
	public void RightPanelTasksClick (){
		if (!panelPrawyWlaczony) {
			return;
		}
		Zadania.instancja.WlaczZadania (false);
	}
	public void LeftPanelStorehouseClick(){
		if (!panelLewyWlaczony) {
			return;
		}
		storehousePanel.GetComponent<StorehousePanel> ().Show ();
	}
	public void RightPanelWarClick (){
		if (!panelPrawyWlaczony) {
			return;
		}
		Wojna.instancja.OtworzPojedynekFanow ();
	}
#if OBFUSCATOR_COPIES
	public void Invoke22(){
		if (!panelPrawyWlaczony) {
			return;
		}
		Zadania.instancja.Invoke5 (true);
	}
#endif
}
