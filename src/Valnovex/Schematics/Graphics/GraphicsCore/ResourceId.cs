/*
 * Ids of the texts of the conversion confirmation (ActionParameterConvertDissociateConfirmation),
 * under the names it uses; each is the id ResourceConstants gives the same text, and the title is
 * the message-box title that the other confirmations show.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal static class ResourceId
    {
        public const int AssociatedText = ResourceConstants.MessageBoxTitle;
        public const int AssociatedDetachConfirmation = ResourceConstants.ConvertDissociateConfirmation;
        public const int LabelDetachConfirmation = ResourceConstants.ConversionOfGraphicDeletesLabels;
    }
}
