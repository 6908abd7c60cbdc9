// A plain stand-in for the by-name call that the scripts make into the UnityScript runtime, which
// ships with the Unity engine and is not served on its own.
using System;
using System.Linq;

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        // Calls the method of that name on the target (a static one when the target is a Type)
        // that takes arguments of these types.
        public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
        {
            var type = target as Type ?? target.GetType();
            var method = type.GetMethod(name, args.Select(a => a.GetType()).ToArray())
                ?? throw new MissingMethodException(type.Name, name);
            return method.Invoke(target is Type ? null : target, args);
        }
    }
}
