/*
 * Stand-in for the igrClientData3 type library: the unique-attribute and attribute-setup
 * interfaces that the data layer's classes name, with the members the given code uses.
 */
namespace InteropigrClientData3V412
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using VBA;

    [ComImport, Guid("8941F151-E94E-59A4-8A53-D0CE90E12D26"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IUniqueatts
    {
        System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport, Guid("E21B076E-CB06-5CF4-ADFC-1D4D9D0F54D7"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface UniqueAtt
    {
    }

    [ComImport, Guid("F2AB9F97-D246-52D7-8F5F-F7889B5DD3F6"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _SPAttribute
    {
    }

    [ComImport, Guid("C0F73A30-E873-529E-A4F9-C4389457300B"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _SPAttributeSetup
    {
    }

    /// <summary>An attribute of the data dictionary: its number and name.</summary>
    public interface RDBAttribute
    {
        int ID { get; }
        string AttName { get; }
    }
}
