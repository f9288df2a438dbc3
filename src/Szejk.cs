/*
 * Walks a character back and forth along the child transforms of a path object, interpolating
 * between consecutive points at a fixed speed and choosing walk animations and sprite flips per
 * segment. RozpocznijChodzenie builds the point list and starts a leg, Update advances it and
 * turns around at the end, and Invoke-scheduled methods pause the walk for a wave or idle
 * animation. The chodzi flag gates all movement, and wraca tells every method which animation set
 * to use.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class Szejk : MonoBehaviour
{
	/// <summary>
	/// The 0.09 sideways nudge lasts as long as the wave; WylaczAnimacjePomachaj subtracts it when
	/// it resumes walking.
	/// </summary>
	private void WlaczAnimacjePomachaj()
	{
		this.czasOstatniejAnimacji = Time.timeSinceLevelLoad;
		this.animator.SetBool("hey", true);
		base.Invoke("WylaczAnimacjePomachaj", 2.075f);
		this.szejk.transform.position += new Vector3(0.09f, 0f, 0f);
	}

	/// <summary>
	/// Walking starts only when the object was inactive, so repeated calls do not restart the path.
	/// </summary>
	public void WyswietlSzejka()
	{
		if (!this.szejk.activeInHierarchy)
		{
			this.szejk.SetActive(true);
			this.RozpocznijChodzenie(false);
		}
	}

	private void WlaczAnimacjeIdle()
	{
		this.czasOstatniejAnimacji = Time.timeSinceLevelLoad;
		this.chodzi = false;
		if (this.wraca)
		{
			this.animator.SetBool("backIdle", true);
		}
		else
		{
			this.animator.SetBool("idle", true);
		}
		base.Invoke("WylaczAnimacjeIdle", 4f);
	}

	/// <summary>
	/// Clears every pause flag and resumes the walk animation for the current direction.
	/// </summary>
	private void WylaczAnimacjeIdle()
	{
		this.chodzi = true;
		if (this.wraca)
		{
			this.animator.SetBool("backWalk", true);
			this.spriteRenderer.flipX = false;
		}
		else
		{
			this.animator.SetBool("walk", true);
		}
		this.animator.SetBool("hey", false);
		this.animator.SetBool("idle", false);
		this.animator.SetBool("backIdle", false);
	}

	private void Start()
	{
		// Exposes the last started component through the static field.
		Szejk.instancja = this;
	}

	private void Update()
	{
		if (this.chodzi)
		{
			this.szejk.transform.position = Vector3.Lerp(this.start, this.cel, this.postep);
			// Speed is 0.5 units per second, so a 2-unit segment gains 0.25 progress per second
			// and takes 4 seconds.
			this.postep += Time.deltaTime / Vector3.Distance(this.cel, this.start) * 0.5f;
			// Pauses only on the first outbound segment, mid-segment, at least 7.5 seconds after
			// the last pause, with a 1% chance per frame.
			if (this.postep > 0.5f && this.postep < 0.8f && this.czasOstatniejAnimacji + 7.5f < Time.timeSinceLevelLoad && UnityEngine.Random.Range(0f, 1f) < 0.01f && !this.wraca && this.indeks == 0)
			{
				this.animator.SetBool("walk", false);
				this.chodzi = false;
				// Seven of ten pauses wave after half a second; the rest idle for four seconds.
				if (UnityEngine.Random.Range(0, 10) < 7)
				{
					base.Invoke("WlaczAnimacjePomachaj", 0.5f);
				}
				else
				{
					this.WlaczAnimacjeIdle();
				}
			}
			if (!this.wraca && this.indeks == 1 && this.postep > 0.1f)
			{
				this.spriteRenderer.sortingOrder = 108;
			}
			if (this.wraca && this.indeks == 0 && this.postep > 0.9f)
			{
				this.spriteRenderer.sortingOrder = 107;
			}
			if (this.postep >= 1f)
			{
				this.postep = 0f;
				this.indeks++;
				// With three points, finishing the second segment makes indeks 2, and 3 >= 3
				// reverses direction.
				if (this.indeks + 1 >= this.punkty.Count)
				{
					this.chodzi = false;
					if (this.wraca)
					{
						this.animator.SetBool("backWalk", false);
					}
					else
					{
						this.animator.SetBool("walk", false);
					}
					this.wraca = !this.wraca;
					this.RozpocznijChodzenie(this.wraca);
				}
				else
				{
					this.start = this.punkty[this.indeks];
					this.cel = this.punkty[this.indeks + 1];
					// Upward segments use the back-facing animation, and the flip depends on both
					// vertical and horizontal direction.
					if (this.cel.y > this.start.y)
					{
						this.animator.SetBool("walkTyl", true);
						this.animator.SetBool("walkPrzod", false);
						if (this.cel.x > this.start.x)
						{
							this.spriteRenderer.flipX = true;
						}
						else
						{
							this.spriteRenderer.flipX = false;
						}
					}
					else
					{
						this.animator.SetBool("walkTyl", false);
						this.animator.SetBool("walkPrzod", true);
						if (this.cel.x < this.start.x)
						{
							this.spriteRenderer.flipX = true;
						}
						else
						{
							this.spriteRenderer.flipX = false;
						}
					}
				}
			}
		}
	}

	public void RozpocznijChodzenie(bool wstecz)
	{
		// Needs at least two path children, since both start and cel are read from the list.
		this.punkty = new List<Vector3>();
		this.postep = 0f;
		this.indeks = 0;
		foreach (object obj in this.sciezka.transform)
		{
			Transform transform = (Transform)obj;
			this.punkty.Add(transform.position);
		}
		if (wstecz)
		{
			this.punkty.Reverse();
			this.animator.SetBool("backWalk", true);
		}
		else
		{
			this.animator.SetBool("walk", true);
		}
		this.start = this.punkty[this.indeks];
		this.cel = this.punkty[this.indeks + 1];
		this.chodzi = true;
	}

	public Szejk()
	{
	}

	private void WylaczAnimacjePomachaj()
	{
		this.chodzi = true;
		this.animator.SetBool("hey", false);
		this.szejk.transform.position -= new Vector3(0.09f, 0f, 0f);
		if (this.wraca)
		{
			this.animator.SetBool("backWalk", true);
		}
		else
		{
			this.animator.SetBool("walk", true);
		}
	}

	public GameObject szejk;

	public static Szejk instancja;

	public Animator animator;

	public GameObject sciezka;

	public SpriteRenderer spriteRenderer;

	private Vector3 start;

	private Vector3 cel;

	private float postep;

	private int indeks;

	private List<Vector3> punkty;

	private bool chodzi;

	private bool wraca;

	private float czasOstatniejAnimacji;
}
