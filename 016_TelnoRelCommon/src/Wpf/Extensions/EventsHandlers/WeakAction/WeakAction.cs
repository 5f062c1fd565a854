/*
 * Holds a delegate either strongly or as a weak reference to its target plus the method to call,
 * so the target can be collected while the action still exists. WeakAction passes one argument;
 * WeakFunc returns a value.
 */
using System;
using System.Reflection;

namespace TelnoRel.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// An action that does not keep its target alive, unless asked to; once the target is
    /// collected, Execute does nothing.
    /// </summary>
    public class WeakAction<T>
    {
        private readonly Action<T> _action;
        private readonly WeakReference _target;
        private readonly MethodInfo _method;

        public WeakAction(Action<T> action, bool keepTargetAlive = false)
        {
            // A static method, or a lambda that captures nothing, has a null Target, so there is
            // nothing to hold weakly and the delegate is kept as it is.
            if (keepTargetAlive || action.Target == null)
            {
                _action = action;
            }
            else
            {
                _target = new WeakReference(action.Target);
                _method = action.Method;
            }
        }

        public void Execute(T parameter)
        {
            // The constructor sets exactly one of _action and _target, so a null _action means the
            // weak path.
            if (_action != null)
            {
                _action(parameter);
                return;
            }
            object target = _target.Target;
            if (target != null)
            {
                // MethodInfo.Invoke wraps any exception thrown by the method in a
                // TargetInvocationException.
                _method.Invoke(target, new object[] { parameter });
            }
        }
    }

    /// <summary>
    /// A function held like WeakAction; once the target is collected, Execute gives the default.
    /// </summary>
    public class WeakFunc<TResult>
    {
        private readonly Func<TResult> _func;
        private readonly WeakReference _target;
        private readonly MethodInfo _method;

        public WeakFunc(Func<TResult> func, bool keepTargetAlive = false)
        {
            if (keepTargetAlive || func.Target == null)
            {
                _func = func;
            }
            else
            {
                _target = new WeakReference(func.Target);
                _method = func.Method;
            }
        }

        public TResult Execute()
        {
            if (_func != null)
            {
                return _func();
            }
            object target = _target.Target;
            return target == null ? default : (TResult)_method.Invoke(target, null);
        }
    }
}
