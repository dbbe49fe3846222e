/*
 * Drives the fence-locate filter dialog end to end. Reflection sets MFenceLocate's static fields.
 * The test then ticks entries in the dialog's object-type list and presses OK. After that it
 * checks three results: the dictionary of chosen types, how many entries the engine's locate
 * filter holds, and the 0/1 flags saved under the SmartSelect registry subkey. The second fact
 * only builds and disposes the fence command control.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.FenceLocate;
using Xunit;

namespace Spel.Tests
{
    // The fence command opens FFilter (a plain form, shown under Xvfb) with its shared state in
    // MFenceLocate: the application, the resource loader, the chosen types and the engine's
    // locate filter.
    public class Part096_FenceLocateTests
    {
        /// <summary>
        /// A per-user key, created before the dialog opens. Its SmartSelect subkey is read back
        /// after OK.
        /// </summary>
        private const string EnvironmentKey = @"SOFTWARE\Pelrenor\Applications\RAD2D.Application\Environments\Sketch";

        /// <summary>
        /// Reaches static non-public fields by name. A misspelt name returns null, and the SetValue
        /// call then throws NullReferenceException.
        /// </summary>
        private static FieldInfo Shared(string name)
        {
            return typeof(FFilter).Assembly.GetType("Valnovex.RAD2D.Components.FenceLocate.MFenceLocate")
                .GetField(name, BindingFlags.Static | BindingFlags.NonPublic);
        }

        private static T Control<T>(FFilter form, string name)
        {
            // Reads a private instance field of the form, so the control names must match the
            // form's field names exactly.
            return (T)typeof(FFilter).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void TheFilterDialogStoresTheTypesPickedAndFillsTheLocateFilter()
        {
            Valnovex.RAD2D.Application app = Rad2dEngineApi.Started.RADApplication;
            Registry.CurrentUser.CreateSubKey(EnvironmentKey).Close();
            var validTypes = new Dictionary<string, long>();
            Valnovex.RAD2D.LocateFilter filter = app.CreateLocateFilter();
            Shared("g_objRADApp").SetValue(null, app);
            Shared("g_objResource").SetValue(null, new Valnovex.RAD2D.Components.SPResource.SPRes());
            Shared("g_colValidObjectTypes").SetValue(null, validTypes);
            Shared("g_objLocateFilter").SetValue(null, filter);

            using (var form = new FFilter())
            {
                form.Show();
                CheckedListBox types = Control<CheckedListBox>(form, "lstObjectType");
                // The list holds 22 types and starts with the first one ticked. After the steps
                // below, only indices 1 and 14 remain ticked.
                Assert.Equal(22, types.Items.Count);
                Assert.True(types.GetItemChecked(0));
                types.SetItemChecked(0, false);
                types.SetItemChecked(1, true);
                types.SetItemChecked(14, true);
                // A box ticked and unticked again leaves its type out.
                types.SetItemChecked(3, true);
                types.SetItemChecked(3, false);
                // Clicking OK is what copies the ticked types into the shared dictionary, the
                // filter and the registry.
                Control<Button>(form, "cmdOK").PerformClick();
            }

            // Only the two ticked types are stored, in list order: PLANT from index 1, then
            // Annotation_TAG from index 14.
            Assert.Equal(new[] { (long)ObjectType.PLANT, (long)ObjectType.Annotation_TAG }, validTypes.Values);
            // Unwrapping to the COM filter gives access to Count, which shows one entry per chosen
            // type.
            var interopFilter = (Valnovex.RAD2D.Interop.RAD2D.LocateFilter)InteropUtils.NetWrapperToCOM(filter);
            Assert.Equal(2, interopFilter.Count);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(EnvironmentKey + @"\SmartSelect"))
            {
                // Each type is saved as a value named by its numeric id, "1" when chosen and "0"
                // when not.
                Assert.Equal("1", key.GetValue(((int)ObjectType.PLANT).ToString()));
                Assert.Equal("1", key.GetValue(((int)ObjectType.Annotation_TAG).ToString()));
                Assert.Equal("0", key.GetValue(((int)ObjectType.REF_DATA).ToString()));
                Assert.Equal(21, key.ValueCount);
            }
        }

        // The fence command's control reads its ActiveX controls' saved states from its resources (left out: AxHost takes none).
        [Fact]
        public void TheFenceCommandIsBuiltFromItsResources()
        {
            // Building and disposing the control is the whole check; the test passes when neither
            // step throws.
            new Valnovex.RAD2D.Components.FenceLocate.FenceLocate().Dispose();
        }
    }
}
