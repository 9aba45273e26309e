/*
 * Links a handler to change notices of a single property without keeping the handler's target
 * alive. Subscribe reads the property name from a lambda such as () => data.UserCoin and builds a
 * Subscription that hooks the source's PropertyChanged event. On each event the Subscription
 * filters by name, rebuilds the handler from the stored method and the weak target, and unhooks
 * itself once the target has gone. The returned IDisposable ends the subscription early.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;

namespace Melsatra
{
    /// <summary>
    /// Calls a handler when a source raises PropertyChanged for one property. The handler's target
    /// is held weakly: once it has been collected, the subscription ends itself.
    /// </summary>
    public static class PropertyWeakSubscription
    {
        public static IDisposable Subscribe<TSource, TProperty>(TSource source, Expression<Func<TProperty>> property, Action handler) where TSource : INotifyPropertyChanged
        {
            // The lambda body must be a plain member access. Anything else, such as a method call
            // or a boxing conversion, makes this cast throw InvalidCastException. Only the name is
            // kept, so the lambda's object does not have to be source.
            return new Subscription(source, ((MemberExpression)property.Body).Member.Name, handler);
        }

        private class Subscription : IDisposable
        {
            private readonly INotifyPropertyChanged _source;
            private readonly string _propertyName;
            private readonly WeakReference _target;
            private readonly MethodInfo _method;

            public Subscription(INotifyPropertyChanged source, string propertyName, Action handler)
            {
                _source = source;
                _propertyName = propertyName;
                // Only the target and the method are stored, not the delegate, so the subscription
                // does not keep the target reachable. The source still holds this Subscription
                // through its event.
                _target = new WeakReference(handler.Target);
                _method = handler.Method;
                source.PropertyChanged += OnPropertyChanged;
            }

            public void Dispose()
            {
                _source.PropertyChanged -= OnPropertyChanged;
            }

            private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (e.PropertyName != _propertyName)
                {
                    return;
                }
                object target = _target.Target;
                // A static method has no target, so a null target means a collected object only
                // for instance methods. In that case the subscription ends on the first matching
                // event after collection.
                if (target == null && !_method.IsStatic)
                {
                    Dispose();
                    return;
                }
                ((Action)Delegate.CreateDelegate(typeof(Action), target, _method))();
            }
        }
    }
}
