/*
 * Exposes the most recently started component through a static field and reports whether the last
 * stand has been built.
 */
using UnityEngine;

public class FunkcjeUnityAnalytics : MonoBehaviour
{
  public static FunkcjeUnityAnalytics? instancja;

  private void Start()
  {
    instancja = this;
  }

  public bool WybudowanoOstatnieStanowisko()
  {
    // Any stand state other than Available or Hidden counts as built.
    return QC.instancja!.ostatnieStanowisko!.state != States.StandState.Available && QC.instancja!.ostatnieStanowisko!.state != States.StandState.Hidden;
  }
}
