// Small working replacement of the HOTween tween library, written from the members that the game's
// scripts call: it tweens Vector3 properties over game time.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween
{
	public enum EaseType { Linear, EaseInQuad, EaseOutQuad, EaseInOutQuad }

	public enum CallbackType { OnComplete }

	public class TweenParms
	{
		internal readonly List<KeyValuePair<string, Vector3>> props = new List<KeyValuePair<string, Vector3>>();
		internal EaseType ease = EaseType.EaseOutQuad;

		public TweenParms Prop(string propName, Vector3 endValue)
		{
			props.Add(new KeyValuePair<string, Vector3>(propName, endValue));
			return this;
		}

		public TweenParms Ease(EaseType easeType)
		{
			ease = easeType;
			return this;
		}
	}

	public static class HOTween
	{
		static TweenRunner runner;

		public static Tweener To(object target, float duration, TweenParms parms)
		{
			if (runner == null)
			{
				GameObject go = new GameObject("HOTween");
				UnityEngine.Object.DontDestroyOnLoad(go);
				runner = go.AddComponent<TweenRunner>();
			}
			Tweener tween = new Tweener(target, duration, parms);
			runner.tweens.Add(tween);
			return tween;
		}
	}

	// Advances every tween each frame; game time stands still while Time.timeScale is 0.
	class TweenRunner : MonoBehaviour
	{
		internal readonly List<Tweener> tweens = new List<Tweener>();

		void Update()
		{
			foreach (Tweener tween in tweens.ToArray())
			{
				if (tween.Step(Time.deltaTime))
				{
					tweens.Remove(tween);
					if (tween.onComplete != null)
					{
						tween.onComplete();
					}
				}
			}
		}
	}

	public class Tweener
	{
		readonly object target;
		readonly double duration;
		readonly EaseType ease;
		readonly List<PropertyInfo> props = new List<PropertyInfo>();
		readonly List<Vector3> from = new List<Vector3>();
		readonly List<Vector3> to = new List<Vector3>();
		double elapsed;
		internal Action onComplete;

		internal Tweener(object target, float duration, TweenParms parms)
		{
			this.target = target;
			this.duration = duration;
			ease = parms.ease;
			foreach (KeyValuePair<string, Vector3> p in parms.props)
			{
				PropertyInfo prop = target.GetType().GetProperty(p.Key);
				props.Add(prop);
				// Only Vector3 properties work here, since any other property type fails this
				// cast; HOTween itself also tweens floats, colors and other types.
				from.Add((Vector3)prop.GetValue(target));
				to.Add(p.Value);
			}
		}

		/// <summary>
		/// The callback type is ignored here and the callback is stored as the completion callback;
		/// HOTween supports other callback types too.
		/// </summary>
		public Tweener ApplyCallback(CallbackType callbackType, Action callback)
		{
			onComplete = callback;
			return this;
		}

		// True when the tween is over: at its end, with the end value set exactly, or dropped
		// because its target was destroyed.
		internal bool Step(float deltaTime)
		{
			UnityEngine.Object alive = target as UnityEngine.Object;
			if ((object)alive != null && alive == null)
			{
				onComplete = null;
				return true;
			}
			elapsed += deltaTime;
			bool end = elapsed + 1e-6 >= duration;
			float t = end ? 1f : (float)(elapsed / duration);
			switch (ease)
			{
				case EaseType.EaseInQuad: t = t * t; break;
				case EaseType.EaseOutQuad: t = t * (2f - t); break;
				case EaseType.EaseInOutQuad: t = t < 0.5f ? 2f * t * t : -1f + (4f - 2f * t) * t; break;
			}
			for (int i = 0; i < props.Count; i++)
			{
				props[i].SetValue(target, end ? to[i] : from[i] + (to[i] - from[i]) * t);
			}
			return end;
		}
	}
}
