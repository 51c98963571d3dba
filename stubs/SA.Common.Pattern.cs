// Stand-in for Stan's Assets' SA.Common.Pattern.Singleton: the one component of its type, created on a new
// GameObject on first use.
using UnityEngine;

namespace SA.Common.Pattern
{
public abstract class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	static T instance;

	public static T Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameObject(typeof(T).Name).AddComponent<T>();
				DontDestroyOnLoad(instance.gameObject);
			}
			return instance;
		}
	}
}
}
