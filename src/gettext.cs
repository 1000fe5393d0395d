/*
 * Shows the last run's time and keeps the lowest time as "High", so a shorter run is better; a
 * stored 0 means no record yet.
 */
using UnityEngine;
using UnityEngine.UI;

public class gettext : MonoBehaviour
{
	public GameObject high;

	private void Start()
	{
		base.GetComponent<Text>().text = PlayerPrefs.GetFloat("current").ToString();
		if (PlayerPrefs.GetFloat("High") == 0f)
		{
			PlayerPrefs.SetFloat("High", PlayerPrefs.GetFloat("current"));
			this.high.SetActive(true);
			PlayerPrefs.Save();
		}
		else
		{
			if (PlayerPrefs.GetFloat("current") < PlayerPrefs.GetFloat("High"))
			{
				this.high.SetActive(true);
				PlayerPrefs.SetFloat("High", PlayerPrefs.GetFloat("current"));
			}
			PlayerPrefs.SetFloat("current", 0f);
			PlayerPrefs.Save();
		}
	}

	private void Update()
	{
	}
}
