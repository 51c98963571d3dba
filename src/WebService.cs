using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using LitJson;

/// <summary>
/// A request to the game's web back end at GAME_SERVER_URL (default http://127.0.0.1:5080). Start posts the JSON body
/// on another thread; Update, called each frame, answers true once done, after calling success or failure on the
/// caller's thread. response holds the answer's JSON (or the error).
/// </summary>
public class WebService
{
	private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

	public string response;
	public AsyncContainerManager containersManager;
	public GameObject onlyLoader;

	private Action success;
	private Action failure;
	private string route;
	private object args;
	private Task<bool> task;
	private bool answered;

	public WebService(Action success, Action failure, string route, object args)
	{
		this.success = success;
		this.failure = failure;
		this.route = route;
		this.args = args;
	}

	/// <summary>
	/// The arguments with the local player's profile, which the back end tells apart by deviceId and secretKey.
	/// </summary>
	protected virtual string Body()
	{
		OnlineProfile profile = PlayerModel.Instance.player.onlineProfile;
		if (string.IsNullOrEmpty(profile.deviceId) || profile.deviceId.Equals("Demo") || profile.secretKey == null) {
			profile.prepareOnlineProfileToPost();
		}
		JsonData body = JsonMapper.ToObject(JsonMapper.ToJson(args));
		body["player"] = JsonMapper.ToObject(JsonMapper.ToJson(profile));
		return body.ToJson();
	}

	public void Start()
	{
		if (containersManager != null) {
			containersManager.Show(true, false);
		}
		if (onlyLoader != null) {
			onlyLoader.SetActive(true);
		}
		string url = (Environment.GetEnvironmentVariable("GAME_SERVER_URL") ?? "http://127.0.0.1:5080").TrimEnd('/') + route;
		answered = false;
		task = Send(url, Body());
	}

	private async Task<bool> Send(string url, string json)
	{
		try {
			HttpResponseMessage message = await client.PostAsync(url, new StringContent(json, Encoding.UTF8, "application/json"));
			response = await message.Content.ReadAsStringAsync();
			if (!message.IsSuccessStatusCode) {
				Debug.LogWarning(GetType().Name + " : " + (int)message.StatusCode + " " + response);
			}
			return message.IsSuccessStatusCode;
		} catch (Exception e) {
			response = e.Message;
			Debug.LogWarning(GetType().Name + " : " + url + " : " + e.Message);
			return false;
		}
	}

	public bool Update()
	{
		if (task == null || !task.IsCompleted) {
			return false;
		}
		if (!answered) {
			answered = true;
			if (containersManager != null) {
				containersManager.Show(false, task.Result);
			}
			if (onlyLoader != null) {
				onlyLoader.SetActive(false);
			}
			Action action = task.Result ? success : failure;
			if (action != null) {
				action();
			}
		}
		return true;
	}
}
