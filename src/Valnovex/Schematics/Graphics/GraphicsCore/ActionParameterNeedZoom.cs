/*
 * Carries a zoom flag that Resolve always sets to true before calling Done, so a resolved
 * parameter always asks for a zoom.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    //Parameter containing boolean zoom information.
    //If true then zoom, if false then don't zoom.
    public class ActionParameterNeedZoom : BaseActionParameter
    {
        /// <summary>
        /// Stays false until Resolve runs, unless a caller sets it.
        /// </summary>
        public bool IsZoomRequired
        {
            get;
            set;
        }

        public ActionParameterNeedZoom()
        {
            ParameterID = IGraphicsCore.ParameterNames.ActionParameterNeedZoom;
        }

        public override void Initialize()
        {
        }

        public override void Resolve()
        {
            IsZoomRequired = true;
            Done();
        }
    }
}
