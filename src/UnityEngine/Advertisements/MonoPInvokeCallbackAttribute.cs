/*
 * Marker attribute; its constructor takes a Type but keeps nothing from it.
 */
using System;

namespace UnityEngine.Advertisements
{
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}
