/*
 * Caches one handler per type for converting text, so each type is looked up only once and the
 * result is reused. Convert checks the handlers cache first. On a miss it looks for a yexmxt
 * attribute and takes a handler from handlersByType or from yexnbj.qwjktv. It records the outcome
 * through Register, null included, and then calls vlmwmt.
 */
using System;
using System.Collections.Generic;

namespace IronXL.Extensions
{
    internal sealed class TypeHandlerRegistry
    {
        /// <summary>
        /// Keyed by the requested type. A null value records that the lookup already ran and found
        /// no handler, which IsRegistered tells apart from a key that is absent.
        /// </summary>
        private static Dictionary<Type, object?>?
        handlers;

        /// <summary>
        /// Keyed by each handler's own runtime type; Register fills it only when the handler is not
        /// null.
        /// </summary>
        private static Dictionary<Type, yexmxs>?
        handlersByType;

        private static yexmxs? GetHandler(Type type)
        {
            if (handlers != null)
            {
                if (handlers.TryGetValue(type, out object? handler))
                {
                    return (yexmxs?)handler;
                }
            }
            return null;
        }

        private static bool IsRegistered(Type type)
        {
            if (handlers != null)
            {
                return handlers.ContainsKey(type);
            }
            return false;
        }

        private static yexmxs? GetHandlerInstance(Type type)
        {
            if (handlersByType != null)
            {
                if (handlersByType.TryGetValue(type, out yexmxs? handler))
                {
                    return handler;
                }
            }
            return null;

        }

        private static void Register(Type type, yexmxs? handler)
        {
            if (handlers == null)
            {
                handlers = new Dictionary<Type, object?>();
            }
            handlers[type] = handler;

            if (handler == null)
            {
                return;
            }
            if (handlersByType == null)
            {
                handlersByType = new Dictionary<Type, yexmxs>();
            }
            handlersByType[handler.GetType()] = handler;
        }

        public static yexmzr? Convert(string text, yexmxb context, Type type, object? state)
        {
            yexmxs? handler = GetHandler(type);
            // Both conditions are needed: a cached null makes GetHandler return null, yet
            // IsRegistered still reports the type, so discovery runs only once per type.
            if (handler == null && !IsRegistered(type))
            {
                yexmxt attribute = (yexmxt)yexnbj.qwjktv(type, typeof(yexmxt), yexryu.qobowp(1) != 0);
                if (attribute != null)
                {
                    _ = attribute.kuiudt;
                    handler = GetHandlerInstance(type);
                    if (handler == null)
                    {
                        handler = (yexmxs)yexnbj.qwjktv(type);
                    }
                }
                Register(type, handler);
            }
            if (handler != null)
            {
                return handler.vlmwmt(text, type, state);
            }
            return null;
        }
    }
}
