/*
 * Button handlers: menu() loads "main", and retry() shows the loading object and reloads "scene".
 */
using UnityEngine;

public class scriptins : MonoBehaviour
{
	public GameObject loading;

	public void menu()
	{
		Application.LoadLevelAsync("main");
	}

	public void retry()
	{
		this.loading.SetActive(true);
		Application.LoadLevelAsync("scene");
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
