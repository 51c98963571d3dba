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

namespace UnityEngine.EventSystems
{
public class AbstractEventData
{

}

public class BaseEventData : AbstractEventData
{

}

public class EventTrigger : MonoBehaviour
{
	public List<EventTrigger.Entry> triggers;
	public class Entry
	{
		public EventTrigger.TriggerEvent callback;
		public EventTriggerType eventID;
	}
	public class TriggerEvent : UnityEvent<BaseEventData>
	{
	
	}
}

public enum EventTriggerType { PointerDown }

public interface IDropHandler : IEventSystemHandler
{
	void OnDrop(PointerEventData eventData);
}

public interface IEventSystemHandler
{

}

public interface IPointerEnterHandler : IEventSystemHandler
{
	void OnPointerEnter(PointerEventData eventData);
}

public interface IPointerExitHandler : IEventSystemHandler
{
	void OnPointerExit(PointerEventData eventData);
}

public class PointerEventData : BaseEventData
{

}

public class UIBehaviour : MonoBehaviour
{

}
}
