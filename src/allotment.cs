/*
 * Shows the stored "High" time, followed by "Seconds", on this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class allotment : MonoBehaviour
{
	private void Start()
	{
		base.GetComponent<Text>().text = PlayerPrefs.GetFloat("High").ToString() + " Seconds";
	}

	private void Update()
	{
	}
}
