using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// One step of a controls intro. The steps are the HowToPlayStep children of one parent, in child
/// order; all but the first start inactive. The first activates itself, and each completed step
/// hands on to the next. After the last one the intro for the active control type is marked seen
/// and MainMenu.levelToLoad loads.
/// </summary>
public class HowToPlayStep : MonoBehaviour
{
	/// <summary>
	/// Only read by the last step, to find the intro to mark seen.
	/// </summary>
	[SerializeField]
	private GameSettings _settings;

	[SerializeField]
	private List<IntroData> _introes;

	protected PlayerController playerController;

	// Subclasses declare their own Start, so the first step is set off from Awake.
	private void Awake()
	{
		playerController = FindObjectOfType<PlayerController>();

		if (GetSteps()[0] == this)
		{
			StartCoroutine(ActivateFirstStep());
		}
	}

	/// <summary>
	/// Waits one frame so every Awake and Start has run (the player is made in
	/// PlayerController.Awake) before the first step starts.
	/// </summary>
	private IEnumerator ActivateFirstStep()
	{
		yield return null;
		ActivateStep();
	}

	public virtual void ActivateStep()
	{
		gameObject.SetActive(true);
	}

	public virtual void DeactivateStep()
	{
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Deactivates this step and activates the next one; after the last step the intro ends.
	/// </summary>
	protected void StepCompleted()
	{
		HowToPlayStep[] steps = GetSteps();
		int index = Array.IndexOf(steps, this);

		DeactivateStep();

		if (index + 1 < steps.Length)
		{
			steps[index + 1].ActivateStep();
			return;
		}

		IntroData intro = GetIntro();
		if (intro != null)
		{
			intro.HasSeen = true;
		}
		SceneManager.LoadScene(MainMenu.levelToLoad);
	}

	private HowToPlayStep[] GetSteps()
	{
		return transform.parent.GetComponentsInChildren<HowToPlayStep>(true);
	}

	/// <summary>
	/// The intro for the active control type, as ButtonStartGame picks it; null when none matches.
	/// </summary>
	private IntroData GetIntro()
	{
		ControlType ct = _settings.mainControls.GetActiveControlType();

		foreach (var intro in _introes)
		{
			if (intro.UseFor(ct))
				return intro;
		}

		return null;
	}
}
