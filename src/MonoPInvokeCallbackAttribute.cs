using System;
 
// Summary:
//     When applied to a method, allows calling the method from native code.
[AttributeUsage(AttributeTargets.Method)]
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    // Constructors
    public MonoPInvokeCallbackAttribute(Type type)
    {
    }
}
