// Stand-in for Boo.Lang.Runtime.RuntimeServices (Boo.Lang.dll), which the scripts decompiled from UnityScript call:
// only op_Addition, a string plus a value, as the UnityScript compiler used it.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;
    }
}
