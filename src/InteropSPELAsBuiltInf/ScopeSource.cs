/*
 * Chooses the source for GetScope and GetRelatedItems: scpPlant is 1 and scpProject is 2.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;

namespace InteropSPELAsBuiltInf
{
    [Guid("052B286C-C6A8-47B4-ACFF-294DDE9C4B49")]
    public enum ScopeSource
    {
        scpPlant = 1,
        scpProject
    }
}
