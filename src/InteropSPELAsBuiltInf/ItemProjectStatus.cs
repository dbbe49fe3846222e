/*
 * Status codes passed to BatchStatusChange. Numbering starts at 2, so Cancel is 2, Claim is 3 and
 * Complete is 4.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;

namespace InteropSPELAsBuiltInf
{
    [Guid("E8DD0E88-D7F6-4245-804B-AC937D07C6E7")]
    public enum ItemProjectStatus
    {
        prjStatusCancel = 2,
        prjStatusClaim,
        prjStatusComplete
    }
}
