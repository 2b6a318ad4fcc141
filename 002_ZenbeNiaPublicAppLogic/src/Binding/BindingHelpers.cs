/*
 * Turns a lambda such as x => x.Name into the PropertyInfo it names. A direct member access on a
 * property is the only form accepted. A body that is not a MemberExpression raises the method
 * error, and a member that is a field raises the field error.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace ZenbeNia.Public.AppLogic.Binding
{
    internal static class BindingHelpers
    {
        internal static PropertyInfo GetPropertyInfo<TSource, TProperty>(TSource source,
                                                                  Expression<Func<TSource, TProperty>>
                                                                      propertyLambda)
        {
            if (!(propertyLambda.Body is MemberExpression member))
                throw new ArgumentException(string.Format("Expression '{0}' refers to a method, not a property.",
                                                          propertyLambda));

            if (!(member.Member is PropertyInfo propInfo))
                throw new ArgumentException(string.Format("Expression '{0}' refers to a field, not a property.",
                                                          propertyLambda));

            return propInfo;
        }
    }
}
