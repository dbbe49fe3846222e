namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    /// <summary>
    /// A graphic that can be converted into another kind of graphic (ActionConvertGraphic).
    /// </summary>
    public interface IConvertible
    {
        bool IsConvertible();
        IGraphic2D Convert();
    }
}
