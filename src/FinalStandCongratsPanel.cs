using UnityEngine;

/// <summary>
/// Panel reacting to a finished production line or a free reward. Every public method below is a UI
/// entry point, and each one is ignored once GameDataStore reports the line as built.
/// </summary>
public class FinalStandCongratsPanel : MonoBehaviour {

#if OBFUSCATOR_COPIES
    /// <summary>
    /// Shows the panel with a bounce-in animation on child 1 and plays the OK button sound. It also
    /// counts a free-pads press.
    /// </summary>
    public void make_Dummy()
    {
        // This guard comes before any sound, state change or animation. Once the line is built, a
        // repeated click does nothing at all.
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayBtnOK();
        // Some handlers call free_pads_button_pressed and others call ProductionLineBuilt. Keep
        // this pairing when editing, because the guard above only checks the built flag.
        GameDataStore.Instance.free_pads_button_pressed();
        gameObject.SetActive(true);
        // The coroutine runs on this component, so the panel needs at least two children. With
        // fewer, GetChild(1) throws and the rest of the method, including the analytics call, is
        // skipped.
        StartCoroutine(AnimacjaOkien.instancja.bounce_in(gameObject.transform.GetChild(1).GetComponent<RectTransform>(), true));
        // This handler checks JezykSystemu, while others check Jezyk. Keep the same source when
        // copying a branch, or the event fires for a different language setting.
        if(Opcje.instnacja.Jezyk() == (SystemLanguage)95)
        {
            // CustomEvent here sends only an event name, with no parameters.
            UnityEngine.Analytics.Analytics.CustomEvent("RozpocznijGre");
        }
    }
    /// <summary>
    /// Hides the panel with bounce_out on child 1. Sound and state handling are the same as in
    /// make_Dummy.
    /// </summary>
    public void rep_engine()
    {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayBtnOK();
        GameDataStore.Instance.free_pads_button_pressed();

        // The object is activated before the animation coroutine starts. Any reordering changes
        // what the player sees during the animation.
        gameObject.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.bounce_out(gameObject.transform.GetChild(1).GetComponent<RectTransform>(),true));
        if(Opcje.instnacja.Jezyk() == (SystemLanguage)93)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("Dummy ");
        }
    }
    /// <summary>
    /// Completion handler: plays the production-line sound and calls ProductionLineBuilt instead of
    /// the free-pads call.
    /// </summary>
    public void paint_station()
    {
        if (GameDataStore.Instance.productionLineBuilt) return;
        // Sound and state calls run before the animation in every handler, so they still happen if
        // the child lookup throws.
        SoundManager.Instance.PlayProductionLineCompleted();
        GameDataStore.Instance.ProductionLineBuilt();

        gameObject.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.slide_in(gameObject.transform.GetChild(1).GetComponent<RectTransform>(),false));
        if (Opcje.instnacja.Jezyk() == SystemLanguage.Vietnamese)
        {
            // The event name is a literal string and is never localised. Analytics groups events
            // by this exact text, including any trailing spaces.
            UnityEngine.Analytics.Analytics.CustomEvent("Zdobądź x osiągnięć");
        }
    }

    /// <summary>
    /// Same completion flow as paint_station, using slide_out.
    /// </summary>
    public void UpgradeProposal1() {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayProductionLineCompleted();
        GameDataStore.Instance.ProductionLineBuilt();

        gameObject.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.slide_out(gameObject.transform.GetChild(1).GetComponent<RectTransform>(),true));
        // The cast compares the numeric value of the enum. A literal like this only matches a
        // language whose value equals it exactly.
        if ((int)Opcje.instnacja.Jezyk() == -123)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("zmniejszCzasOczekiwania");
        }
    }

    /// <summary>
    /// Completion flow with the generic Okno animation on child 1.
    /// </summary>
    public void shine_station()
    {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayProductionLineCompleted();
        GameDataStore.Instance.ProductionLineBuilt();

        gameObject.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.Okno(gameObject.transform.GetChild(1).GetComponent<RectTransform>(),true));
        if ((int)Opcje.instnacja.Jezyk() == -63)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("setAdSize");
        }
    }

    /// <summary>
    /// Free-pads flow that animates child 0 instead of child 1.
    /// </summary>
    public void cancel()
    {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayBtnOK();
        GameDataStore.Instance.free_pads_button_pressed();

        gameObject.SetActive(false);
        StartCoroutine(AnimacjaOkien.instancja.fade_in(gameObject.transform.GetChild(0).GetComponent<RectTransform>(),false));
        if ((int)Opcje.instnacja.Jezyk() == -104)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("                            <b>");
        }
    }

    /// <summary>
    /// Mixes the completion sound with the free-pads state call and keeps the panel active.
    /// </summary>
    public void SmallItemsUpgrade() {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayProductionLineCompleted();
        GameDataStore.Instance.free_pads_button_pressed();

        gameObject.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.fade_out(gameObject.transform.GetChild(1).GetComponent<RectTransform>(),true));
        if ((int)Opcje.instnacja.Jezyk() == -91)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("You have selected link <#ffff00> ID 02");
        }
    }

    /// <summary>
    /// Completion flow with zoom_in on child 0.
    /// </summary>
    public void upgrade_offers()
    {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayProductionLineCompleted();
        GameDataStore.Instance.ProductionLineBuilt();

        gameObject.SetActive(false);
        StartCoroutine(AnimacjaOkien.instancja.zoom_in(gameObject.transform.GetChild(0).GetComponent<RectTransform>(),true));
        if (Opcje.instnacja.Jezyk() == (SystemLanguage)70)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("Przejrzyj ofertę");
        }
    }
#endif

    /// <summary>
    /// Shows the panel after completion. Here the object is activated before Okno runs on child 1.
    /// </summary>
    public void Show()
    {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayProductionLineCompleted();
        GameDataStore.Instance.ProductionLineBuilt();

        gameObject.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.Okno(gameObject.transform.GetChild(1).GetComponent<RectTransform>(),false));
        // Logged only when the game language is English, not the system language.
        if (Opcje.instnacja.Jezyk() == SystemLanguage.English)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("Język angielski");
        }
    }

#if OBFUSCATOR_COPIES
    /// <summary>
    /// Completion flow that keeps the panel active and zooms child 1 out.
    /// </summary>
    public void upgrades()
    {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayProductionLineCompleted();
        GameDataStore.Instance.ProductionLineBuilt();

        gameObject.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.zoom_out(gameObject.transform.GetChild(1).GetComponent<RectTransform>(),false));
        if (Opcje.instnacja.Jezyk() == SystemLanguage.Korean)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("class");
        }
    }

    /// <summary>
    /// Free-pads flow with the OK sound and Okno on child 0.
    /// </summary>
    public void pause_click()
    {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayBtnOK();
        GameDataStore.Instance.free_pads_button_pressed();

        gameObject.SetActive(false);
        StartCoroutine(AnimacjaOkien.instancja.Okno(gameObject.transform.GetChild(0).GetComponent<RectTransform>(),true));
        if (Opcje.instnacja.Jezyk() == (SystemLanguage)68)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("pause");
        }
    }

    /// <summary>
    /// Completion flow that keeps the panel active. The event is gated on Jezyk.
    /// </summary>
    public void share_click()
    {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayProductionLineCompleted();
        GameDataStore.Instance.ProductionLineBuilt();

        gameObject.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.zoom_out(gameObject.transform.GetChild(0).GetComponent<RectTransform>(),true));
        if ((int)Opcje.instnacja.Jezyk() == -83)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("ShareEvent");
        }
    }

    /// <summary>
    /// Uses the OK sound but the completion state call.
    /// </summary>
    public void ad_time_upgrade()
    {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayBtnOK();
        GameDataStore.Instance.ProductionLineBuilt();

        gameObject.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.zoom_in(gameObject.transform.GetChild(0).GetComponent<RectTransform>(),false));
        if (Opcje.instnacja.Jezyk() == (SystemLanguage)104)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("Magazyn SkrocCzasReklamy Upgrade");
        }
    }

    /// <summary>
    /// OK sound with the completion state call, and pop_in on child 1.
    /// </summary>
    public void sales_bonus()
    {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayBtnOK();
        GameDataStore.Instance.ProductionLineBuilt();

        gameObject.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.pop_in(gameObject.transform.GetChild(1).GetComponent<RectTransform>(),false));
        if (Opcje.instnacja.Jezyk() == (SystemLanguage)80)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("Bonus do sprzedaży aut:");
        }
    }

    /// <summary>
    /// Completion sound with the free-pads state call. It logs "tak", the same name used by
    /// confirm_show and confirm_hide, so analytics cannot tell the three apart by name.
    /// </summary>
    public void confirm_yes()
    {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayProductionLineCompleted();
        GameDataStore.Instance.free_pads_button_pressed();

        gameObject.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.pop_out(gameObject.transform.GetChild(1).GetComponent<RectTransform>(),false));
        if ((int)Opcje.instnacja.Jezyk() == -4)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("tak");
        }
    }

    /// <summary>
    /// Free-pads state with scale_in on child 0.
    /// </summary>
    public void permanent_upgrade()
    {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayProductionLineCompleted();
        GameDataStore.Instance.free_pads_button_pressed();

        gameObject.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.scale_in(gameObject.transform.GetChild(0).GetComponent<RectTransform>(),true));
        if ((int)Opcje.instnacja.Jezyk() == -115)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("Ulepszenie stanowisk permanentne");
        }
    }

    /// <summary>
    /// Free-pads state with zoom_in on child 0.
    /// </summary>
    public void task_click()
    {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayProductionLineCompleted();
        GameDataStore.Instance.free_pads_button_pressed();

        gameObject.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.zoom_in(gameObject.transform.GetChild(0).GetComponent<RectTransform>(),false));
        if ((int)Opcje.instnacja.Jezyk() == -109)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("Zadanie ");
        }
    }

    /// <summary>
    /// Free-pads state with slide_in on child 1.
    /// </summary>
    public void level_click()
    {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayProductionLineCompleted();
        GameDataStore.Instance.free_pads_button_pressed();

        gameObject.SetActive(false);
        StartCoroutine(AnimacjaOkien.instancja.slide_in(gameObject.transform.GetChild(1).GetComponent<RectTransform>(),true));
        if ((int)Opcje.instnacja.Jezyk() == -57)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("21");
        }
    }

    /// <summary>
    /// Completion flow with scale_out on child 1. The event is gated on the system language.
    /// </summary>
    public void bankruptcy_info()
    {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayProductionLineCompleted();
        GameDataStore.Instance.ProductionLineBuilt();

        gameObject.SetActive(false);
        StartCoroutine(AnimacjaOkien.instancja.scale_out(gameObject.transform.GetChild(1).GetComponent<RectTransform>(),false));
        if ((int)Opcje.instnacja.Jezyk() == -101)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("ZaleglaInformacjaOBankructwie");
        }
    }

    /// <summary>
    /// Free-pads state with drop_in on child 1.
    /// </summary>
    public void storehouse_levels()
    {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayProductionLineCompleted();
        GameDataStore.Instance.free_pads_button_pressed();

        gameObject.SetActive(false);
        StartCoroutine(AnimacjaOkien.instancja.drop_in(gameObject.transform.GetChild(1).GetComponent<RectTransform>(),true));
        if (Opcje.instnacja.Jezyk() == (SystemLanguage)58)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("Storehouse/Levels/");
        }
    }

    /// <summary>
    /// Free-pads state with fade_in on child 0.
    /// </summary>
    public void background_play()
    {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayProductionLineCompleted();
        GameDataStore.Instance.free_pads_button_pressed();

        gameObject.SetActive(false);
        StartCoroutine(AnimacjaOkien.instancja.fade_in(gameObject.transform.GetChild(0).GetComponent<RectTransform>(),true));
        if ((int)Opcje.instnacja.Jezyk() == -79)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("Play In Background: False");
        }
    }

    /// <summary>
    /// OK sound with the completion state call. It keeps the panel active and runs drop_out on
    /// child 0.
    /// </summary>
    public void confirm_show()
    {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayBtnOK();
        GameDataStore.Instance.ProductionLineBuilt();

        gameObject.SetActive(true);
        StartCoroutine(AnimacjaOkien.instancja.drop_out(gameObject.transform.GetChild(0).GetComponent<RectTransform>(),true));
        if ((int)Opcje.instnacja.Jezyk() == -80)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("tak");
        }
    }

    /// <summary>
    /// OK sound with the completion state call, and scale_out on child 1.
    /// </summary>
    public void engine_station()
    {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayBtnOK();
        GameDataStore.Instance.ProductionLineBuilt();

        gameObject.SetActive(false);
        StartCoroutine(AnimacjaOkien.instancja.scale_out(gameObject.transform.GetChild(1).GetComponent<RectTransform>(),false));
        if (Opcje.instnacja.Jezyk() == (SystemLanguage)54)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("Stanowisko - silnik");
        }
    }

    /// <summary>
    /// Free-pads state with swing_in on child 1.
    /// </summary>
    public void confirm_hide()
    {
        if (GameDataStore.Instance.productionLineBuilt) return;
        SoundManager.Instance.PlayBtnOK();
        GameDataStore.Instance.free_pads_button_pressed();

        gameObject.SetActive(false);
        StartCoroutine(AnimacjaOkien.instancja.swing_in(gameObject.transform.GetChild(1).GetComponent<RectTransform>(),true));
        if ((int)Opcje.instnacja.Jezyk() == -115)
        {
            UnityEngine.Analytics.Analytics.CustomEvent("tak");
        }
    }
#endif

}
