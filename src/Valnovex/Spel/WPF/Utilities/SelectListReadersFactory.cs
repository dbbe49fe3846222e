/*
 * Creates a SelectListReader for an item type by asking the business object layer for a new item
 * of that type; that item's attributes then supply the pick lists.
 */
using System;
using Valnovex.Spel.BO.Common;

namespace Valnovex.Spel.WPF.Utilities
{
    public class SelectListReadersFactory : ISelectListReadersFactory
    {
        public IBOCommon BO { get; private set; }
        public SelectListReadersFactory(IBOCommon bo)
        {
            if (bo == null)
                throw new ArgumentNullException("bo", "bo is null.");

            this.BO = bo;
        }

        public ISelectListReader GetReader(string itemTypeName)
        {
            if (string.IsNullOrEmpty(itemTypeName))
                throw new ArgumentException("itemTypeName is null or empty.", "itemTypeName");

            // A fresh item is created on every call, and the reader only reads attribute
            // enumerations from it.
            var item = this.BO.NewItem(false, itemTypeName);
            return new SelectListReader(item);
        }
    }
}
