/*
 * Defines the highlighter contract and a RAD2D implementation of it. RadHighlighter keeps one
 * system highlight list, created from the RAD application on the first Add. Add clears that list
 * before adding, so at most one graphic is highlighted at a time. Every failure is logged and
 * rethrown with its original stack trace.
 */
using Valnovex.RAD2D;
using System;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal abstract class AbsHighlighter : IGraphicsCore.IHighlighter
    {
        public abstract void Add(IGraphicsCore.IGraphic2D graphicToAdd);

        public abstract void Remove(IGraphicsCore.IGraphic2D graphicToRemove);

        public abstract void Clear();

        public abstract void Dispose();
    }

    internal sealed class RadHighlighter : AbsHighlighter
    {
        #region IHighlighter Implementation

        public override void Add(IGraphicsCore.IGraphic2D graphicToAdd)
        {
            try
            {
                if (graphicToAdd == null) throw new ArgumentNullException("graphicToAdd");

                if (_highlightList == null)
                {
                    RAD2D.Application radApp = RadServices.GetRadApplication().VisualGraphic;
                    _highlightList = radApp.AddHighlightList(HighlightTypeConstants.igHighlightStandard);
                }
                // Clearing first replaces any earlier highlight. A graphic that is not a Graphic2D
                // therefore clears the highlight without adding anything.
                _highlightList.Clear();

                var radGraphic = graphicToAdd as Graphic2D;
                if (radGraphic != null)
                {
                    _highlightList.Add(radGraphic.VisualGraphic);
                }
            }
            catch (Exception eException)
            {
                Logger.Log(eException, 1);
                throw;
            }

        }

        public override void Remove(IGraphicsCore.IGraphic2D graphicToRemove)
        {
            try
            {
                if (graphicToRemove == null) throw new ArgumentNullException("graphicToRemove");

                // If Add has never run there is no list yet, so Remove logs an error and returns
                // without throwing.
                if (_highlightList == null)
                {
                    Logger.Log(MessageType.ERROR, "_highlightList  is null", 1);
                    return;
                }
                var radGraphic = graphicToRemove as Graphic2D;
                if (radGraphic != null)
                {
                    _highlightList.Remove(radGraphic.VisualGraphic);
                }
            }
            catch (Exception eException)
            {
                Logger.Log(eException, 1);
                throw;
            }
        }

        public override void Clear()
        {
            try
            {
                if (_highlightList != null)
                {
                    _highlightList.Clear();
                }
            }
            catch (Exception eException)
            {
                Logger.Log(eException, 1);
                throw;
            }
        }

        /// <summary>
        /// Dispose calls the private overload, which runs its cleanup only once.
        /// </summary>
        public override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Private Members

        private HighlightList _highlightList;
        private bool _disposed;

        #endregion

        #region Dispose Methods

        /// <summary>
        /// The _disposed flag makes repeated calls harmless. A later Add would still create a new
        /// list, because the field is null.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (_highlightList != null)
                {
                    _highlightList.Clear();
                    _highlightList.Dispose();
                }
                _highlightList = null;

                _disposed = true;
            }
        }
        #endregion
    }
}
