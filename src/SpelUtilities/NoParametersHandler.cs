namespace SpelUtilities
{
    /// <summary>
    /// Handler for events that carry no information.
    /// </summary>
    public delegate void NoParametersHandler();
}
