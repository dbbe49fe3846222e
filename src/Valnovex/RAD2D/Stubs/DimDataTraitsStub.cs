using System;
using Valnovex.RAD2D.Internal;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D.Stubs
{
    /// <summary>
    /// RAD DimDataTraits object
    /// </summary>
    internal class DimDataTraitsStub
    {
        #region Constructor/Destructor

        /// <summary>
        /// Object constructor
        /// </summary>
        public DimDataTraitsStub()
        {

        }
        #endregion
    }
}
