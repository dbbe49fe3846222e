/*
 * Declares ComplexString2dStub, an internal class in the Stubs namespace with no members.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using SerializableAttribute = System.SerializableAttribute;

namespace Valnovex.RAD2D.Stubs
{
    class ComplexString2dStub
    {
    }
}
