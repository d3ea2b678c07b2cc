/*
 * Base for game event arguments: subclasses supply an ID, a message and Clear.
 */
using System;

public abstract class GameEventArgs : EventArgs {
    public abstract int Id { get; }

    public abstract string Msg { get; set; }

    public abstract void Clear();
}
