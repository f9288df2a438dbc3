/*
 * Publishes itself as a static instance and shows the worker object only when the last stand is
 * neither Available nor Hidden. Its two methods switch the animator's "praca" flag on and off.
 */
using UnityEngine;

public class QC : MonoBehaviour
{
	public GameObject pracownik;

	public Stand ostatnieStanowisko;

	public static QC instancja;

	public Animator animator;

	private void Start()
	{
		instancja = this;
		if (ostatnieStanowisko.state != States.StandState.Available && ostatnieStanowisko.state != States.StandState.Hidden)
		{
			pracownik.SetActive(true);
		}
		else
		{
			pracownik.SetActive(false);
		}
	}

	public void WlaczAnimacje()
	{
		animator.SetBool("praca", true);
	}

	public void WylaczAnimacje()
	{
		animator.SetBool("praca", false);
	}
}
