/*
 * Shows a small form with an item's name and type at a screen point shifted by optional offsets,
 * and closes it on its own. Show places and fills the form, then starts a 100 ms timer whose ticks
 * close and dispose it once the cursor leaves a small box near that point or the form's tooltip
 * text is empty. ForceClose stops the timer and closes the form at any time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
  public class ToolTip : IDisposable
  {
    private bool disposed = false;
    private Point FinalLocation { get; set; }
    private string ItemName { get; set; }
    private string ItemType { get; set; }
    private System.Windows.Forms.Timer periodicTimer = new System.Windows.Forms.Timer();
    private FrmToolTip _TooltipForm;

    public ToolTip(string itemName, string itemType, Point location)
    {
        Initialize(itemName, itemType, location, 0, 0);
    }

    public ToolTip(string itemName, string itemType, Point location, int offsetX, int offsetY)
    {
        Initialize(itemName, itemType, location, offsetX, offsetY);
    }

    /// <summary>
    /// At construction _TooltipForm is still null, so a new form is always created here.
    /// </summary>
    private void Initialize(string itemName, string itemType, Point location, int offsetX, int offsetY)
    {
      IntializeToolTipValues(itemName, itemType, location, offsetX, offsetY);

      if (IsTooltipAlreadyCancelled())
      {
        _TooltipForm = new FrmToolTip();
      }
    }

    private void IntializeToolTipValues(string itemName, string itemType, Point location, int offsetX, int offsetY)
    {
      ItemName = itemName;
      ItemType = itemType;
      FinalLocation = new Point(location.X + offsetX, location.Y + offsetY);
    }

    public void Show()
    {
      InitializeTooltip();

      _TooltipForm.Show();
      _TooltipForm.Display();
    }

    public override string ToString()
    {
      return ItemName + Environment.NewLine + ItemType;
    }

    private void InitializeTooltip()
    {
      _TooltipForm.SetLocation(FinalLocation);
      _TooltipForm.SetItemInformation(ItemType, ItemName);
      SetupTooltipCancellationIfMouseMoves();
    }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Mobility", "CA1601:DoNotUseTimersThatPreventPowerStateChanges")]
    private void SetupTooltipCancellationIfMouseMoves()
    {
      periodicTimer.Tick += new EventHandler(CancelTooltip_OnMouseMove);
      periodicTimer.Interval = 100;
      periodicTimer.Start();
    }

    /// <summary>
    /// Runs every 100 ms; the first tick that finds either condition stops the timer and closes and
    /// disposes the form.
    /// </summary>
    private void CancelTooltip_OnMouseMove(object myObject, EventArgs myEventArgs)
    {
      if (IsMouseMoved() || IsTooltipActive())
      {
        periodicTimer.Stop();
        _TooltipForm.Close();
        _TooltipForm.Dispose();
      }
    }

    private bool IsTooltipAlreadyCancelled()
    {
      return _TooltipForm == null || _TooltipForm.IsDisposed;
    }

    /// <summary>
    /// The cursor counts as still only while X is in [FinalLocation.X - 15, FinalLocation.X - 5)
    /// and Y in [FinalLocation.Y - 25, FinalLocation.Y - 15); for (100, 200) that is X 85 to 94 and
    /// Y 175 to 184.
    /// </summary>
    private bool IsMouseMoved()
    {
      return (FinalLocation.X - 10 <= Cursor.Position.X - 5 ||
             FinalLocation.X - 10 > Cursor.Position.X + 5 ||
             FinalLocation.Y - 20 <= Cursor.Position.Y - 5 ||
             FinalLocation.Y - 20 > Cursor.Position.Y + 5);
    }

    private bool IsTooltipActive()
    {
      return String.IsNullOrEmpty(_TooltipForm.CGFTooltip.GetToolTip(_TooltipForm));
    }


    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The timer and form are disposed only when the timer is stopped; the disposed flag is set
    /// either way, so later calls do nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (!disposed)
      {        
        if (periodicTimer != null && !periodicTimer.Enabled)
        {
          periodicTimer.Dispose();
          _TooltipForm.Dispose();
        }

        disposed = true;
      }
    }

    internal void ForceClose()
    {
      if (periodicTimer != null)
      {
        periodicTimer.Stop();
        periodicTimer.Dispose();
      }
      if (_TooltipForm != null)
      {
        _TooltipForm.Close();
        _TooltipForm.Dispose();
      }
    }
  }
}
