// Stand-in for NGUI: widgets, labels, sprites and atlases, sliders, buttons with their EventDelegates, and tweens.
using System;
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
	MonoBehaviour target;
	string methodName;
	Action callback;

	public EventDelegate(MonoBehaviour target, string methodName)
	{
		this.target = target;
		this.methodName = methodName;
	}
	public EventDelegate(Action callback) { this.callback = callback; }

	public void Execute()
	{
		if (callback != null) { callback(); return; }
		if (target == null) return;
		// Only a method with no parameters is found here; NGUI's EventDelegate can also bind
		// parameters.
		System.Reflection.MethodInfo m = Engine.FindMethod(target.GetType(), methodName, false);
		if (m == null) Debug.LogError("Could not find method '" + methodName + "' on " + target.GetType().Name);
		else m.Invoke(target, System.Reflection.BindingFlags.DoNotWrapExceptions, null, null, null);
	}
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (EventDelegate d in list.ToArray()) d.Execute();
	}
}

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width = 100;
	public int height = 100;
	public float alpha { get { return color.a; } set { color.a = value; } }
	public Vector2 localSize { get { return new Vector2(width, height); } }
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISpriteData
{
	public string name;
	public int width, height;
}

public class UIAtlas : MonoBehaviour
{
	List<UISpriteData> sprites = new List<UISpriteData>();
	public void AddSprite(string name, int width, int height)
	{
		UISpriteData d = new UISpriteData();
		d.name = name;
		d.width = width;
		d.height = height;
		sprites.Add(d);
	}
	public UISpriteData GetSprite(string name) { return sprites.Find(delegate(UISpriteData d) { return d.name == name; }); }
	internal override void OnCloned(Component from) { sprites = ((UIAtlas)from).sprites; }
}

public class UISprite : UIWidget
{
	public string spriteName = "";
	public float fillAmount = 1;
	public UIAtlas atlas;
}

// value is kept in 0..1; a change runs onChange.
public class UISlider : MonoBehaviour
{
	public List<EventDelegate> onChange = new List<EventDelegate>();
	float v = 1;
	public float value
	{
		get { return v; }
		set
		{
			float n = Mathf.Clamp01(value);
			if (n == v) return;
			v = n;
			EventDelegate.Execute(onChange);
		}
	}
	public float sliderValue { get { return value; } set { this.value = value; } }
}

public class UIButton : MonoBehaviour
{
	public static UIButton current;
	public List<EventDelegate> onClick = new List<EventDelegate>();

	/// <summary>
	/// Runs onClick with no isEnabled check, unlike NGUI's UIButton.
	/// </summary>
	void OnClick()
	{
		UIButton prev = current;
		current = this;
		try { EventDelegate.Execute(onClick); }
		finally { current = prev; }
	}
}

// Runs its factor from 0 to 1 (or back) over duration while enabled (in real time, as NGUI ignores timeScale), then disables itself.
public abstract class UITweener : MonoBehaviour
{
	public float duration = 1;
	float factor, dir = 1;

	public void ResetToBeginning()
	{
		factor = dir < 0 ? 1 : 0;
		OnUpdate(factor);
	}
	public void Play(bool forward)
	{
		dir = forward ? 1 : -1;
		enabled = true;
	}
	public void Play() { Play(true); }
	public void PlayForward() { Play(true); }
	void Update()
	{
		factor = Mathf.Clamp01(factor + dir * (duration > 0 ? Time.frameLength / duration : 1));
		OnUpdate(factor);
		// Only a single pass: NGUI's loop and ping-pong styles, start delay and onFinished
		// delegates are absent here.
		if (factor == (dir > 0 ? 1 : 0)) enabled = false;
	}
	protected abstract void OnUpdate(float f);
}

// value is the widget's alpha when the object has a widget.
public class TweenAlpha : UITweener
{
	public float from = 1, to = 1;
	float own = 1;
	public float value
	{
		get { UIWidget w = GetComponent<UIWidget>(); return w != null ? w.alpha : own; }
		set { UIWidget w = GetComponent<UIWidget>(); if (w != null) w.alpha = value; else own = value; }
	}
	protected override void OnUpdate(float f) { value = Mathf.Lerp(from, to, f); }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;
	public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }
	protected override void OnUpdate(float f) { value = Vector3.Lerp(from, to, f); }
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	public Vector3 value { get { return transform.localPosition; } set { transform.localPosition = value; } }
	protected override void OnUpdate(float f) { value = Vector3.Lerp(from, to, f); }
}
