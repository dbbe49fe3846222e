/*
 * Stand-in for the data layer's client type library InteropISPClientData3V2. The callers (002, 058,
 * 045, 126) name it in a using directive only; the item, attribute and data pile types they use
 * stand in Valnovex.BELTEVIK (stubs/Valnovex.BELTEVIK).
 */
namespace InteropISPClientData3V2
{
}
