/*
 * Shows the time since the level loaded on two text fields while this rigidbody destroys "Points"
 * objects it touches; once none remain, it saves the time as "current" and loads "stats".
 */
using UnityEngine;
using UnityEngine.UI;

public class collision : MonoBehaviour
{
	public float times = 0f;

	public GameObject field;

	public GameObject field1;

	public GameObject loading;

	private bool one = true;

	private void OnCollisionEnter(Collision coll)
	{
		if (coll.gameObject.tag == "Points")
		{
			UnityEngine.Object.Destroy(coll.gameObject);
		}
	}

	private void Start()
	{
		this.times = Time.timeSinceLevelLoad;
	}

	private void Update()
	{
		this.field.GetComponent<Text>().text = Time.timeSinceLevelLoad.ToString();
		this.field1.GetComponent<Text>().text = Time.timeSinceLevelLoad.ToString();
		if (GameObject.FindGameObjectsWithTag("Points").Length == 0 && this.one)
		{
			this.field.SetActive(false);
			this.field1.SetActive(false);
			PlayerPrefs.SetFloat("current", Time.timeSinceLevelLoad);
			PlayerPrefs.Save();
			base.GetComponent<Rigidbody>().isKinematic = true;
			if (this.loading)
			{
				this.loading.SetActive(true);
			}
			Application.LoadLevelAsync("stats");
			// Cleared on the first pass so the save and the level load run only once while Update
			// keeps running.
			this.one = false;
		}
	}
}
