/*
 * Supplies the marker images shown in previews. Each icon is loaded from resources on first
 * request, converted to a bitmap and cached for later calls. Disposal releases every cached bitmap
 * once, and any request after that throws ObjectDisposedException. The finalizer runs the same
 * cleanup for owners that never call Dispose.
 */
#region

using System;
using System.Drawing;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;

#endregion

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class IndicatorManager : IDisposable
    {
        /// <summary>
        /// Each image field stays null until its marker is first requested through GetIndicator.
        /// </summary>
        private Image _noAccessIndicator;
        private Image _allowIndicator;
        private Image _warningIndicator;
        private Image _connectPointIndicator;

        private bool _disposed;

        private static Image CreateIndicator(IndicatorType indicator)
        {
            // The icon is disposed as soon as the bitmap copy is made; the bitmap is then owned by
            // this manager's cache.
            using (Icon icon = GetIcon(indicator))
            {
                Bitmap bitmap = icon.ToBitmap();
                return bitmap;
            }
        }

        private static Icon GetIcon(IndicatorType indicator)
        {
            Icon icon = null;

            switch (indicator)
            {
                case IndicatorType.NoAccess:
                    icon = GraphicsCoreResourceManager.GetIconByName("noaccess");
                    break;

                case IndicatorType.Associate:
                    icon = GraphicsCoreResourceManager.GetIconByName("associate");
                    break;

                case IndicatorType.IsAssociated:
                    icon = GraphicsCoreResourceManager.GetIconByName("isassociated");
                    break;
                case IndicatorType.DisplayConnectPoint:
                    icon = GraphicsCoreResourceManager.GetIconByName("ConnectPoint_Dot");
                    break;

                // Any other indicator type falls back to the no-access icon.
                default:
                    icon = GraphicsCoreResourceManager.GetIconByName("noaccess");
                    break;
            }

            return icon;
        }

        internal Image GetIndicator(IndicatorType indicator)
        {
            if (_disposed)
            {
                throw new ObjectDisposedException("IndicatorManager was already disposed");
            }

            // Associate is cached in the allow field and IsAssociated in the warning field. Types
            // without a case here return null and create nothing.
            switch (indicator)
            {
                case IndicatorType.NoAccess:
                    if (_noAccessIndicator == null)
                    {
                        _noAccessIndicator = CreateIndicator(IndicatorType.NoAccess);
                    }

                    return _noAccessIndicator;

                case IndicatorType.Associate:
                    if (_allowIndicator == null)
                    {
                        _allowIndicator = CreateIndicator(IndicatorType.Associate);
                    }

                    return _allowIndicator;

                case IndicatorType.IsAssociated:
                    if (_warningIndicator == null)
                    {
                        _warningIndicator = CreateIndicator(IndicatorType.IsAssociated);
                    }

                    return _warningIndicator;
                case IndicatorType.DisplayConnectPoint:
                    if (_connectPointIndicator == null)
                    {
                        _connectPointIndicator = CreateIndicator(IndicatorType.DisplayConnectPoint);
                    }

                    return _connectPointIndicator;
            }

            return null;
        }

        ~IndicatorManager()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Suppressing finalization after an explicit dispose prevents a second cleanup from
            // the finalizer.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls return at once because of this flag.
            if (_disposed)
            {
                return;
            }

            RadServices.Dispose(_noAccessIndicator);
            RadServices.Dispose(_allowIndicator);
            RadServices.Dispose(_warningIndicator);
            RadServices.Dispose(_connectPointIndicator);

            // The fields are cleared and the flag is set, so a second Dispose or the finalizer
            // does not release the bitmaps again.
            _noAccessIndicator = null;
            _allowIndicator = null;
            _warningIndicator = null;
            _connectPointIndicator = null;
            _disposed = true;
        }
    }
}
