using UnityEngine;

/// <summary>
/// Shows the loader while a request runs, then the content on success or the retry container on failure.
/// </summary>
public class AsyncContainerManager
{
	private GameObject container;
	private GameObject loader;
	private GameObject retryContainer;

	public AsyncContainerManager(GameObject container, GameObject loader, GameObject retryContainer)
	{
		this.container = container;
		this.loader = loader;
		this.retryContainer = retryContainer;
	}

	public void Show(bool loading, bool success)
	{
		container.SetActive(!loading && success);
		loader.SetActive(loading);
		retryContainer.SetActive(!loading && !success);
	}
}
