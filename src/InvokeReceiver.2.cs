    /// <summary>
    /// Declares a single parameterless Tick method that implementing classes must provide.
    /// </summary>
    public interface InvokeReceiver
    {
        void Tick();
    }
