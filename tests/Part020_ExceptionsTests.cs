/*
 * Exercises the exception library: a subclass's message built from a resources file, conversion of
 * any exception to the IException interface, XML output and the error dialog. The dialog test
 * needs a timer because ShowException returns only once the dialog is closed.
 */
using System;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Pelrenor.Exceptions;
using SPELExceptionsNET;
using Valnovex.Spel.Exceptions;
using Xunit;

namespace Spel.Tests
{
    public class Part020_ExceptionsTests
    {
        /// <summary>
        /// Supplies the three parts the base class builds its message from: resource id 12, the
        /// component named in the constructor and one argument, P-101.
        /// </summary>
        [Serializable]
        private class PumpException : SPELBaseException
        {
            private readonly string m_Component;
            public PumpException(string component) { m_Component = component; }
            protected override int ResourceNumber { get { return 12; } }
            protected override string ResourceName { get { return m_Component; } }
            protected override string[] ResourceParams { get { return new[] { "P-101" }; } }
        }

        [Fact]
        public void MessageComesFromTheResourceComponent()
        {
            // Writes a resources file named after the component, beside the test binaries, holding
            // id 12 as a format string whose {0} takes P-101.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Part020Pumps.resources");
            using (var writer = new ResourceWriter(file))
                writer.AddResource("12", "Pump {0} has no motor");

            Assert.Equal("Pump P-101 has no motor", new PumpException("Part020Pumps").Message);
            // A component that ships no resources gives the id with its arguments.
            Assert.Equal("12 P-101", new PumpException("Part020NoSuchComponent").Message);
        }

        [Fact]
        public void ToIExceptionCarriesMessageCodeStackAndInnerChain()
        {
            Exception caught = null;
            // Thrown rather than just constructed so the stack trace is filled and names this test
            // method.
            try { throw new COMException("Disk full", unchecked((int)0x80070070)); }
            catch (Exception ex) { caught = ex; }
            IException com = SPELBaseException.ToIException(caught);
            Assert.Equal("Disk full", com.Message);
            Assert.Equal(unchecked((int)0x80070070), com.ErrorCode);
            Assert.Contains(nameof(ToIExceptionCarriesMessageCodeStackAndInnerChain), com.StackTrace);
            Assert.Equal(typeof(COMException).FullName, com.FullTypeName);

            IException outer = new SPELGeneralException("Save failed", caught).ToIException();
            // The wrapper reports code 0 of its own; FullMessage joins the chain with -> and the
            // chain ends after the one inner exception.
            Assert.Equal(0, outer.ErrorCode);
            Assert.Equal("Save failed->Disk full", outer.FullMessage);
            Assert.Equal("Disk full", outer.InnerException.Message);
            Assert.Null(outer.InnerException.InnerException);
        }

        [Fact]
        public void ToXmlSerializesTheEnvironmentAndHandledFlag()
        {
            var ex = new SPELGeneralException("Save failed") { Handled = true };
            string xml = ex.ToXml().OuterXml;
            Assert.Contains("<Handled>true</Handled>", xml);
            Assert.Contains(Environment.MachineName, xml);
            Assert.Contains("Save failed", xml);
        }

        [Fact]
        public void ErrorDialogShowsTheMessageAndTheDetails()
        {
            string title = null, message = null, details = null;
            // Ticks inside the dialog's message loop every 300 ms until the dialog is open, then
            // reads it, opens its details and closes it, which lets ShowException return.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.OfType<frmShowException>().FirstOrDefault();
                if (form == null) return;
                timer.Stop();
                title = form.Text;
                message = form.Controls.OfType<Label>().Single().Text;
                // The >> button shows the details text box, the only visible one, which is read
                // next.
                form.Controls.OfType<Button>().Single(b => b.Text == ">>").PerformClick();
                details = form.Controls.OfType<TextBox>().Single(t => t.Visible).Text;
                form.Close();
            };
            timer.Start();

            new SPELGeneralException("Save failed", new InvalidOperationException("Disk full")).ShowException("Saving");

            Assert.Equal("Saving", title);
            Assert.Equal("Save failed", message);
            Assert.Contains("InnerException =", details);
            Assert.Contains("Message = Disk full", details);
        }
    }
}
