/*
 * One-way binding that copies a source property into a target property through reflection whenever
 * the source raises PropertyChanged for that property. The constructor resolves both property
 * lambdas and compiles the source lambda into a getter. Bind subscribes and copies the current
 * value at once, and UnBind detaches the handler again.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace ZenbeNia.Public.AppLogic.Binding
{
    public class Binding<TSource, TTarget, TProperty> : BindingBase<TSource, TTarget>
    {
        private readonly PropertyInfo _targetPropertyInfo;
        private readonly string _sourcePropertyName;
        private readonly Func<TSource, TProperty> _sourceGet;

        private System.ComponentModel.INotifyPropertyChanged _inpc;

        public Binding(TTarget target,
                       TSource source,
                       Expression<Func<TTarget, TProperty>> targetProperty,
                       Expression<Func<TSource, TProperty>> sourceProperty)
            : base(target, source)
        {
            // Any failure, such as a lambda that names a field or a method, is swallowed and
            // leaves _sourceGet null, so UpdateTarget later copies nothing.
            try
            {
                _targetPropertyInfo = BindingHelpers.GetPropertyInfo(Target, targetProperty);
                var sourcePropInfo = BindingHelpers.GetPropertyInfo(Source, sourceProperty);
                _sourcePropertyName = sourcePropInfo.Name;
                _sourceGet = sourceProperty.Compile();
            }
            catch (Exception)
            {
                // ignored
            }
        }

        public Binding<TSource, TTarget, TProperty> Bind()
        {
            if (Source is System.ComponentModel.INotifyPropertyChanged inpc)
            {
                _inpc = inpc;
                _inpc.PropertyChanged += Inpc_PropertyChanged;
                UpdateTarget();
            }
            else
            {
                // A source without change notification is rejected here, not in the constructor.
                throw new NotSupportedException(typeof(TSource)?.ToString() + " must implement INotifyPropertyChanged");
            }

            return this;
        }

        private void Inpc_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A null or empty name means all properties changed, so it also triggers a copy.
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == _sourcePropertyName)
            {
                UpdateTarget();
            }
        }

        private void UpdateTarget()
        {
            if (_sourceGet == null)
            {
                return;
            }

            var newValue = _sourceGet(Source);
            _targetPropertyInfo.SetValue(Target, newValue);
        }

        public override void UnBind()
        {
            if (_inpc == null)
            {
                return;
            }

            _inpc.PropertyChanged -= Inpc_PropertyChanged;
        }
    }
}
