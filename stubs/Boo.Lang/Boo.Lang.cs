// Stand-in for Boo.Lang, UnityScript's runtime: the generator classes that its compiled coroutines
// build on, and RuntimeServices.op_Addition, its string joining.
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang
{
	public abstract class GenericGenerator<T> : IEnumerable<T>
	{
		public abstract IEnumerator<T> GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>
	/// A generator's state machine: MoveNext, written by each generator, switches on _state and
	/// returns Yield (a value and the state to go on from) or YieldDefault.
	/// </summary>
	public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
	{
		protected T _current;
		protected int _state;

		public T Current { get { return _current; } }
		object IEnumerator.Current { get { return _current; } }

		public abstract bool MoveNext();

		protected bool Yield(int state, T value)
		{
			_state = state;
			_current = value;
			return true;
		}

		protected bool YieldDefault(int state)
		{
			_state = state;
			_current = default(T);
			return true;
		}

		public void Reset() { _state = 0; }
		public void Dispose() { }
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string left, string right) { return left + right; }
	}
}

namespace Boo.Lang.Runtime.DynamicDispatching
{
	public delegate object Dispatcher(object target, object[] args);
}
