/*
 * A property attribute turns a method name on a declaring type into a callback handler, resolving
 * the method by reflection. The attribute's wuofnu getter finds a public method taking a single
 * object argument, caches it as an mafjda delegate, and wraps it in a TypedCallbackHandler.
 * Setting either DeclaringType or MethodName clears the cached delegate, so the next read resolves
 * it again.
 */
using System;
using System.Reflection;
namespace AlleNo.Extensions
{
    internal sealed class TypedCallbackHandler : mafixo
    {
        private readonly mafjda callback;
        private readonly Type targetType;

        /// <summary>
        /// Runs the internal constructor first, so the callback null check comes before the type
        /// check and targetType is then overwritten.
        /// </summary>
        public TypedCallbackHandler(Type type, mafjda callback)
            : this(callback)
        {
            if (type is null)
            {
                throw new ArgumentNullException(nameof(type));
            }
            targetType = type;
        }
        internal TypedCallbackHandler(mafjda callback)
        {
            if (callback is null)
            {
                throw new ArgumentNullException(nameof(callback));
            }
            targetType = null;
            this.callback = callback;
        }
        /// <summary>
        /// Matches when type equals targetType; a handler built with a null targetType matches
        /// every type.
        /// </summary>
        public override bool qpiliz(Type type)
        {
            if (type != targetType)
            {
                return targetType is null;
            }
            return true;
        }
        public override void qpilja(object value)
        {
            callback(value);
        }
    }
    [AttributeUsage(AttributeTargets.Property)]
    internal sealed class CallbackMethodAttribute : mafixn
    {
        private mafjda callback;
        private Type declaringType;
        private string methodName = string.Empty;
        public override mafixo wuofnu
        {
            get
            {
                if (callback is null)
                {
                    if (declaringType is null)
                    {
                        throw new ArgumentNullException(nameof(methodName));
                    }
                    if (!string.IsNullOrEmpty(methodName))
                    {
                        // Only public methods declared directly on declaringType are searched,
                        // static or instance; inherited ones are not.
                        MethodInfo method = declaringType.GetMethod(methodName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod);
                        if (!(method is null))
                        {
                            ParameterInfo[] parameters = method.GetParameters();
                            // The method must take exactly one parameter of type object, for
                            // example Handle(object value).
                            if (parameters.Length == 1 && parameters[0].ParameterType == typeof(object))
                            {
                                // Cached so that later reads skip reflection until a setter clears
                                // it.
                                callback = (mafjda)Delegate.CreateDelegate(typeof(mafjda), method);
                            }
                        }
                    }
                }
                if (callback is null)
                {
                    // Also reached when methodName is empty or no method with a matching signature
                    // exists.
                    throw new ArgumentException(mafiva.pntsux(mafiva.wengsl, methodName));
                }
                // Built without a type, so the handler accepts values of any type.
                return new TypedCallbackHandler(callback);
            }
        }
        public Type DeclaringType
        {
            get
            {
                return declaringType;
            }
            set
            {
                declaringType = value;
                // Clearing the cache makes the next wuofnu read resolve the method against the new
                // type.
                callback = null;
            }
        }
        public string MethodName
        {
            get
            {
                return methodName;
            }
            set
            {
                methodName = value;
                callback = null;
            }
        }
    }
}
