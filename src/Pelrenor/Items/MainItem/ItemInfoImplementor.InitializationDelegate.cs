namespace Pelrenor.Items.MainItem
{
 /// <summary>
 /// Defines delegate for safety initialization of Item object
 /// </summary>
    /// <returns></returns>
 public delegate System.EventHandler InitializationCompleteEventHandler();

}
