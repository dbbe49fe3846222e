/*
 * Three settable strings (Spid, ItemName and AttributeName) shared by the label property
 * interfaces.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IProperty
    {
        string Spid { get; set; }
        string ItemName { get; set; }
        string AttributeName { get; set; }
    }
}
