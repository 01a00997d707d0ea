// Stand-in for the Behave runtime (namespace Behave.Runtime), its maker's product, which is not to be had here.
// A small working replacement written from what this project's trees and agent blueprints call, and nothing more.
using System;
using System.Diagnostics;
using System.Reflection;

namespace Behave.Runtime
{
	public enum BehaveResult { Running, Success, Failure }

	public delegate BehaveResult TickForward(Tree sender);

	public delegate void ResetForward(Tree sender);

	public interface IAgent
	{
		BehaveResult Tick(Tree sender);
		void Reset(Tree sender);
		int SelectTopPriority(Tree sender, params int[] ids);
	}

	public static class Core
	{
		internal static Stopwatch clock;

		//! Every tree constructor calls this; only the first call starts the clock.
		public static void Init()
		{
			if (clock == null)
			{
				clock = Stopwatch.StartNew();
			}
		}
	}

	public static class Resources
	{
		//! Seconds since Core.Init.
		public static float Time
		{
			get { return Core.clock == null ? 0f : (float)Core.clock.Elapsed.TotalSeconds; }
		}

		public static void LogError(string message, params object[] args)
		{
			Console.Error.WriteLine(message);
		}

		//! Unhooks a forward that is bound to the target.
		public static void ClearDelegate<T>(ref T forward, object target) where T : Delegate
		{
			if (forward != null && ReferenceEquals(forward.Target, target))
			{
				forward = null;
			}
		}
	}

	public abstract class Tree
	{
		IAgent agent;

		public abstract Type LibraryActions { get; }
		public abstract bool TickActive { get; }
		public abstract int ActiveContext { get; set; }
		public abstract float Frequency { get; }
		public abstract int ActiveID { get; }
		public abstract string ActiveStringParameter { get; }
		public abstract float ActiveFloatParameter { get; }
		public abstract IAgent ActiveAgent { get; }
		public abstract object ActiveData { get; }
		public abstract int LastTicked { get; }
		public abstract int LastTickedAction { get; set; }
		public abstract int LastTickedDecorator { get; set; }
		public abstract float LastTickTime { get; }
		public abstract string Name { get; }
		public abstract int ActiveComponent { get; }
		public abstract bool TickInit { get; }
		public abstract Tree ActiveReferenceTree { get; }
		public abstract int DataSize { get; }
		public abstract bool DebugAvailable { get; }
		public abstract byte[] AssetData { get; }
		public abstract bool Plugged { get; set; }

		public abstract BehaveResult Tick(IAgent agent, Tree sender, object data);
		public abstract void Reset(IAgent agent, Tree sender, object data);
		public abstract BehaveResult TickAgent(int id, bool init, Tree sender, string stringParameter, float floatParameter);
		public abstract void ResetAgent(int id, Tree sender, string stringParameter, float floatParameter);
		public abstract bool SetInitForward(int id, TickForward init);
		public abstract bool SetTickForward(int id, TickForward tick);
		public abstract bool SetResetForward(int id, ResetForward reset);
		public abstract void ReflectForwards(object target);
		public abstract void ResetForwards(object target);

		protected void Init(IAgent agent)
		{
			this.agent = agent;
		}

		//! What a game calls each frame.
		public BehaveResult Tick()
		{
			return Tick(agent, this, null);
		}

		public void Reset()
		{
			Reset(agent, this, null);
		}

		//! Hooks the target's public Init<name>, Tick<name> and Reset<name> methods, where it has them, to the action id.
		protected void ReflectForwards(object target, int id, string name)
		{
			TickForward init = Bind<TickForward>(target, "Init" + name);
			TickForward tick = Bind<TickForward>(target, "Tick" + name);
			ResetForward reset = Bind<ResetForward>(target, "Reset" + name);
			if (init != null)
			{
				SetInitForward(id, init);
			}
			if (tick != null)
			{
				SetTickForward(id, tick);
			}
			if (reset != null)
			{
				SetResetForward(id, reset);
			}
		}

		static T Bind<T>(object target, string method) where T : Delegate
		{
			MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, null, new[] { typeof(Tree) }, null);
			return info == null ? null : (T)Delegate.CreateDelegate(typeof(T), target, info, false);
		}
	}
}
