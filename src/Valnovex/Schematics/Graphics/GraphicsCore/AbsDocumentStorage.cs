/*
 * Base class for storages that keep a label with a graphic document; subclasses supply the read,
 * write, update and clear operations per stream.
 */
using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal abstract class AbsDocumentStorage : IDocumentStorage
    {
        public GraphicDocument GraphicDocument { get; set; }

        protected AbsDocumentStorage() { }
        
        protected AbsDocumentStorage(GraphicDocument graphicDocument)
        {
            GraphicDocument = graphicDocument;            
        }

        /// <summary>
        /// Returns the label from the parameterless Get. A label that is an AbsLabel is cleared
        /// before it is returned. Any exception is logged and then rethrown unchanged.
        /// </summary>
        public ILabel Read()
        {
            try
            {
                var label = Get();
                if (label != null)
                {
                    var absLabel = label as AbsLabel;
                    if (absLabel != null)
                    {
                        absLabel.Clear();
                    }
                }

                return label;
            }
            catch (Exception e)
            {
                Logger.Log(e); 
                throw;
            }
        }

        public abstract void Write(ILabel label);

        public abstract ILabel Get(string streamName);

        public abstract ILabel Get();
        
        public abstract void Clear();
        
        public abstract void Clear(string streamName);
    
        public abstract void Update(ILabel label);
    }
}
