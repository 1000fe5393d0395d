/*
 * Button handler whose back() starts loading the "main" level asynchronously.
 */
using UnityEngine;

public class application1 : MonoBehaviour
{
	public void back()
	{
		Application.LoadLevelAsync("main");
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
