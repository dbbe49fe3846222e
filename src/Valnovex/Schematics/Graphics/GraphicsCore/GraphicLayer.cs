/*
 * A plain record for a layer's name, visibility, lock state and active flag. The constructor never
 * sets IsActive, so it starts false.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class GraphicLayer
    {
        public GraphicLayer(string name, bool isVisible, bool isLocked)
        {
            Name = name;
            Visible = isVisible;
            IsLocked = isLocked;
        }

        public string Name { get; set; }

        public bool Visible { get; set; }

        public bool IsActive { get; set; }

        public bool IsLocked { get; set; }
    }
}
