/*
 * Plays the loading sound when the object starts, then hides its own GameObject after a delay
 * based on frame time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoadingScript : MonoBehaviour
{
	private void Start()
	{
		SoundManager._instance.LoadingClick();

        StartCoroutine("LoadingComplete");
	}

    IEnumerator LoadingComplete()
    {
		// The delay is 150 frame durations, for example 150 × 0.0167 s ≈ 2.5 s at 60 fps.
		yield return new WaitForSeconds(150 * Time.deltaTime);
		this.gameObject.SetActive(false);
	}

	private void Update()
	{
		
	}
}
