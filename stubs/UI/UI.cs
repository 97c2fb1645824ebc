// Stand-ins for UnityEngine.UI (Button, Image) and UnityEngine.UI.Extensions.ScrollSnap: no
// canvas or layout. The host wires a Button's onClick, as a scene does, and clicks it.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public class ButtonClickedEvent
		{
			readonly List<Action> listeners = new List<Action>();
			public void AddListener(Action call) { listeners.Add(call); }
			public void Invoke() { foreach (Action a in listeners.ToArray()) a(); }
		}

		public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

		/// <summary>A player's click: only an enabled button on an active object answers it.</summary>
		public void Click()
		{
			if (enabled && !destroyed && go.activeInHierarchy) onClick.Invoke();
		}
	}

	public class Image : Behaviour
	{
		public Sprite sprite { get; set; }
	}
}

namespace UnityEngine.UI.Extensions
{
	/// <summary>Snaps between the screens that are the children of its object.</summary>
	public class ScrollSnap : MonoBehaviour
	{
		public int CurrentPage { get; private set; }
		public void NextScreen() { if (CurrentPage < transform.children.Count - 1) CurrentPage++; }
		public void PreviousScreen() { if (CurrentPage > 0) CurrentPage--; }
	}
}
