using System;

/// Custom version of MonoPInvokeCallbackAttribute class which initially is present only in MonoTouch dlls, added for native->c# callback support
/// To be able to compile exported cs files in Xcode project in dll mode where would be no MonoTouch.iOS.dll referenced.
/// In order to be able to compile exported cs scripts in dll mode in XCode (where would be no MonoPInvokeCallbackAttribute), we define local version
/// of MonoPInvokeCallbackAttribute and just skip it if it is included in the cs script and not defined locally.
/// Monotouch Compiler and linker are already aware about this attribute though and don't require actual MonoTouch.iOS.dll namespace.
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    /// <summary>
    /// The type argument is accepted and thrown away; the attribute is there only so the callback
    /// marks compile.
    /// </summary>
    public MonoPInvokeCallbackAttribute(Type type) { }
}
