/*
 * Attribute taking a Type in its constructor and keeping it privately.
 */
using System;

public class MonoPInvokeCallbackAttribute : Attribute {
    private Type type;

    public MonoPInvokeCallbackAttribute(Type t) {
        type = t;
    }
}
