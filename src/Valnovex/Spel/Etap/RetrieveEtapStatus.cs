/*
 * The work a retrieve form has running, as bit flags: eNoStatus when idle, one bit per stage
 * (building delete tasks, building create and update tasks, saving, loading saved tasks).
 */
using System;

namespace Valnovex.Spel.Etap
{
    [Flags]
    public enum RetrieveEtapStatus
    {
        eNoStatus = 0,
        eCreate = 1,
        eDelete = 2,
        eSave = 4,
        eLoad = 8
    }
}
