// A plain stand-in for the two runtime calls that the scripts make into the UnityScript and Boo
// runtimes, which ship with the Unity engine and are not served on their own.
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

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;
    }
}
