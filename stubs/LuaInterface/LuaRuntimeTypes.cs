// Replacement for the uLua runtime's Debugger and DelegateFactory classes, which the Lua bindings
// name: empty types.
public static class Debugger { }

public class DelegateFactory { }
