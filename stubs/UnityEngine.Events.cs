// SKELETON
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using InControl;
using Steamworks;
using SA.Common.Models;
using Object = UnityEngine.Object;

namespace UnityEngine.Events
{
public delegate void UnityAction();

public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

public delegate void UnityAction<T0>(T0 arg0);

public class UnityEvent : UnityEventBase
{
	public virtual void AddListener(UnityAction call) { throw new System.NotImplementedException("UnityEvent.AddListener"); }
	public virtual void Invoke() { throw new System.NotImplementedException("UnityEvent.Invoke"); }
}

public class UnityEvent<T0> : UnityEventBase
{
	public virtual void AddListener(UnityAction<T0> call) { throw new System.NotImplementedException("UnityEvent<T0>.AddListener"); }
}

public class UnityEventBase
{

}
}
