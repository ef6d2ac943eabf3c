// Stand-in for Unity's legacy Animation component: it holds clips that the scene builder adds
// (name, length, events), plays one at a time and sends each event with SendMessage as game time
// passes. Nothing moves on screen.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class AnimationState
	{
		internal AnimationState(string name, float length, (float time, string method)[] events)
		{
			this.name = name; this.length = length; this.events = events.OrderBy(e => e.time).ToArray();
		}
		public string name { get; }
		public float length { get; }
		public float time;
		public float speed = 1f;
		internal readonly (float time, string method)[] events;
		internal bool playing;
		internal int next, generation;
	}

	public sealed class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		/// <summary>Adds a clip; used by the scene builder in place of Unity's animation assets.</summary>
		public void AddClip(string clipName, float length, params (float time, string method)[] events)
		{
			states[clipName] = new AnimationState(clipName, length, events);
		}

		public AnimationState this[string clipName] { get { states.TryGetValue(clipName, out AnimationState s); return s; } }

		public bool Play(string clipName)
		{
			if (!states.TryGetValue(clipName, out AnimationState state))
			{
				Debug.LogWarning("The animation state " + clipName + " could not be played because it couldn't be found!");
				return false;
			}
			Stop();
			state.playing = true;
			state.time = 0;
			state.next = 0;
			state.generation++;
			return true;
		}

		public void Stop() { foreach (AnimationState s in states.Values) s.playing = false; }

		public void Sample() { }

		internal void Advance(float dt)
		{
			foreach (AnimationState s in states.Values.ToArray())
			{
				if (!s.playing) continue;
				int generation = s.generation;
				s.time += dt * s.speed;
				while (s.next < s.events.Length && s.events[s.next].time <= s.time)
				{
					gameObject.SendMessage(s.events[s.next++].method);
					if (!s.playing || s.generation != generation || destroyed) break;
				}
				if (s.playing && s.generation == generation && s.time >= s.length && s.next >= s.events.Length) s.playing = false;
			}
		}

		internal override void CopyFrom(Component source, Func<object, object> map)
		{
			enabled = ((Animation)source).enabled;
			foreach (AnimationState s in ((Animation)source).states.Values)
				states[s.name] = new AnimationState(s.name, s.length, s.events) { speed = s.speed };
		}
	}
}
