/*
 * Declares callback delegates: sender with optional EventArgs, and a generic one-argument form.
 */
using System;

public delegate void CallBack(object sender, EventArgs e = null);
public delegate void CallBack<T>(T arg);
