// Stand-in for UnityEngine.EventSystems: event data, the pointer handler interfaces and EventTrigger.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
public abstract class AbstractEventData {}
public class BaseEventData : AbstractEventData {}
public class PointerEventData : BaseEventData {}

public interface IEventSystemHandler {}
public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }

public enum EventTriggerType { PointerDown }

public class UIBehaviour : MonoBehaviour {}

public class EventTrigger : MonoBehaviour
{
	public List<Entry> triggers = new List<Entry>();
	public class TriggerEvent : UnityEvent<BaseEventData> {}
	public class Entry
	{
		public EventTriggerType eventID;
		public TriggerEvent callback = new TriggerEvent();
	}
	public virtual void OnPointerDown(PointerEventData eventData)
	{
		// A null eventData reaches the callbacks as a new PointerEventData, where Unity passes the
		// null on.
		foreach (var e in triggers.ToArray())
			if (e.eventID == EventTriggerType.PointerDown) e.callback.Invoke(eventData ?? new PointerEventData());
	}
}
}
