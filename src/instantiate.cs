/*
 * Runs when a level loads. It counts one more attempt for the current level and works out a stars
 * value from the level's saved status and that attempt count. When the value drops below one, it
 * sends the player to the 0Stars scene. Otherwise it sets the jump upgrade tier from saved points
 * and spawns the ball effect and sound objects. After one frame it spawns the save-us and
 * thank-you particles that match the status. The level number, status strings, attempts, stars and
 * points are all kept in PlayerPrefs. changeToThankYou relies on the particle instances and the
 * gold flag that Start sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class instantiate : MonoBehaviour
{
	private GameObject md;
	private mdManager mdScript;
	public ParticleSystem particlesSaveUs;
	public ParticleSystem particlesThankYou;
	public ParticleSystem particleBallTail;
	public ParticleSystem particleBallSpeed;
	public ParticleSystem particleBallSlow;
	public ParticleSystem particleBallJump;
	public GameObject musicPlayFinish;
	public GameObject musicPlayOpenJail;
	public GameObject buttonSound;
	public GameObject freedom;
	private ParticleSystem i_particlesSaveUs;
	private ParticleSystem i_particlesThankYou;
	private bool levelStatusOnStartIsGold;
	/// <summary>
	/// This is the stars budget for a level still marked available. Start raises it to 20 when the
	/// upgrade flag equals 1.
	/// </summary>
	private int initAttempts;

	public instantiate() => initAttempts = 8;

	public virtual IEnumerator Start()
	{
		md = GameObject.Find("mdManager");
		mdScript = (mdManager)md.GetComponent("mdManager");
		if (mdManager.UPGRADE_20attempts == 1)
			initAttempts = 20;
		PlayerPrefs.SetInt("attempts" + PlayerPrefs.GetInt("LEVEL"), PlayerPrefs.GetInt("attempts" + PlayerPrefs.GetInt("LEVEL")) + 1);
		// The starting stars depend on the status, and the attempt count just incremented is then
		// subtracted. For example, available with the default budget gives 8 + 1 = 9, so a third
		// attempt leaves 6. Gold starts at 100. Any other status keeps the STARS value already
		// stored before the subtraction.
		if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "available")
			PlayerPrefs.SetInt("STARS", initAttempts + 1);
		else if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "bronze")
			PlayerPrefs.SetInt("STARS", 6);
		else if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "silver")
			PlayerPrefs.SetInt("STARS", 3);
		else if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "gold")
			PlayerPrefs.SetInt("STARS", 100);
		PlayerPrefs.SetInt("STARS", PlayerPrefs.GetInt("STARS") - PlayerPrefs.GetInt("attempts" + PlayerPrefs.GetInt("LEVEL")));
		Debug.Log("attempts" + PlayerPrefs.GetInt("LEVEL") + ": " + PlayerPrefs.GetInt("attempts" + PlayerPrefs.GetInt("LEVEL")) + "  STARS: " + PlayerPrefs.GetInt("STARS"));
		if (PlayerPrefs.GetInt("STARS") < 1)
		{
			// With no stars left, the attempt counter is reset and the last reached level is
			// locked again before 0Stars loads. yield break skips the rest of Start.
			PlayerPrefs.SetInt("attempts" + PlayerPrefs.GetInt("LEVEL"), 0);
			lockLastLevelOnInitialCheck();
			Application.LoadLevel("0Stars");
			yield break;
		}
		// The checks run in ascending order, so the last one that holds wins. Below 20 points
		// gives tier 0, 20 to 29 gives 1, 30 to 39 gives 2, and 40 or more gives 3. For example,
		// 35 points gives tier 2.
		if (PlayerPrefs.GetInt("POINTS") < 20)
			PlayerPrefs.SetInt("UPGRADE_Jump", 0);
		if (PlayerPrefs.GetInt("POINTS") >= 20)
			PlayerPrefs.SetInt("UPGRADE_Jump", 1);
		if (PlayerPrefs.GetInt("POINTS") >= 30)
			PlayerPrefs.SetInt("UPGRADE_Jump", 2);
		if (PlayerPrefs.GetInt("POINTS") >= 40)
			PlayerPrefs.SetInt("UPGRADE_Jump", 3);
		Instantiate(particleBallTail);
		Instantiate(particleBallSpeed);
		Instantiate(particleBallSlow);
		Instantiate(particleBallJump);
		Instantiate(musicPlayFinish);
		Instantiate(musicPlayOpenJail);
		Instantiate(buttonSound);
		Instantiate(freedom);
		yield return null;
		// Level 22 gets no save-us or thank-you particles.
		if (PlayerPrefs.GetInt("LEVEL") == 22)
			yield break;
		if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "available")
		{
			i_particlesSaveUs = (ParticleSystem)Instantiate(particlesSaveUs);
			i_particlesThankYou = (ParticleSystem)Instantiate(particlesThankYou);
		}
		else if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "bronze")
		{
			i_particlesSaveUs = (ParticleSystem)Instantiate(particlesSaveUs);
			i_particlesThankYou = (ParticleSystem)Instantiate(particlesThankYou);
		}
		else if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "silver")
		{
			i_particlesSaveUs = (ParticleSystem)Instantiate(particlesSaveUs);
			i_particlesThankYou = (ParticleSystem)Instantiate(particlesThankYou);
		}
		else if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "gold")
		{
			// A gold start creates only the thank-you particles, already playing. The flag it sets
			// keeps changeToThankYou from acting later in this run.
			i_particlesThankYou = (ParticleSystem)Instantiate(particlesThankYou);
			i_particlesThankYou.Play();
			levelStatusOnStartIsGold = true;
		}
	}

	/// <summary>
	/// Acts only when the status became gold during this run. It needs i_particlesSaveUs, which
	/// Start creates for available, bronze and silver starts.
	/// </summary>
	public virtual void changeToThankYou()
	{
		if (PlayerPrefs.GetString("lvl" + PlayerPrefs.GetInt("LEVEL") + "Status") == "gold" && !levelStatusOnStartIsGold)
		{
			i_particlesSaveUs.Stop();
			i_particlesThankYou.Play();
		}
	}

	/// <summary>
	/// Takes the level just before the first unavailable one among levels 1 to 21. If none is
	/// unavailable it uses 21, and a result of 1 is raised to 2. That level is locked and the one
	/// before it is set available. For example, if level 6 is the first unavailable one, 5 is
	/// locked and 4 made available.
	/// </summary>
	public virtual void lockLastLevelOnInitialCheck()
	{
		int counterTest = 0;
		for (int i = 1; i <= 21; i++)
			if (PlayerPrefs.GetString("lvl" + i + "Status") == "unavailable" && counterTest == 0)
				counterTest = i - 1;
		if (counterTest == 0)
			counterTest = 21;
		if (counterTest == 1)
			counterTest = 2;
		Debug.Log("level to lock: " + counterTest);
		PlayerPrefs.SetString("lvl" + counterTest + "Status", "unavailable");
		PlayerPrefs.SetString("lvl" + (counterTest - 1) + "Status", "available");
	}
}
