/*
 * Tests the shared observer subject reached through both the .NET and COM factories. It checks
 * which registered observers and delegates a notification reaches, and in what order. Every test
 * re-initializes the subject first, and Dispose initializes it again, so registrations never carry
 * over between tests.
 */
using System.Collections.Generic;
using System.IO;
using Valnovex.Spel.Observer;
using Xunit;

namespace Spel.Tests
{
    public class Part127_ObserverTests : System.IDisposable
    {
        // The observers registered here leave the shared subject with the test.
        public void Dispose() => SubjectFactory.Initialize();

        /// <summary>
        /// Implements both the .NET and COM observer interfaces and appends name-tagged entries to
        /// a shared list. The test asserts the call order from that list.
        /// </summary>
        private class Observer : IObserver, Valnovex.Spel.Observer.Com.IObserver
        {
            private readonly List<string> _calls;
            private readonly string _name;
            public Observer(List<string> calls, string name) { _calls = calls; _name = name; }
            /// <summary>
            /// Reads Step at the moment of the call, so it shows any change made by observers
            /// called earlier.
            /// </summary>
            public void OnNotify(Notification notification) { _calls.Add(_name + ":" + notification.InData["Step"]); }
            public void OnNotify(Valnovex.Spel.Observer.Com.INotification notification) { _calls.Add(_name + ":" + notification.ActionName); }
        }

        [Fact]
        public void NotifyThroughComReachesDotNetObserversDelegatesThenComObserversOfItsActionOnly()
        {
            SubjectFactory.Initialize();
            // Obtains the COM factory by running it through the host with no arguments and a null
            // writer.
            var factory = (Valnovex.Spel.Observer.Com.ISubjectFactory)SpelHost.Program.Run("Valnovex.Spel.Observer.SubjectFactory", new string[0], TextWriter.Null);
            Valnovex.Spel.Observer.Com.ISubject comSubject = factory.GetSubject();
            ISubject subject = new SubjectFactory().GetSubject();
            var calls = new List<string>();
            comSubject.Register(new Observer(calls, "com"), "AfterSaveItem");
            subject.Register("AfterSaveItem", n => { calls.Add("delegate:" + n.InData["Step"]); n.InData["Step"] = 2; });
            subject.Register(new Observer(calls, "net"), "AfterSaveItem");
            // Registered only for AfterDeleteItem, so an AfterSaveItem notification must not reach
            // it.
            subject.Register(new Observer(calls, "net"), "AfterDeleteItem");

            var notification = new Notification("AfterSaveItem");
            notification.InData["Step"] = 1;
            comSubject.Notify(notification);

            // .NET observers run first, then delegates, then COM observers, which record the
            // action name rather than Step. The delegate's change of Step to 2 is not read by
            // anyone later. Assert.Same shows that both factories hand out the same subject.
            Assert.Equal(new[] { "net:1", "delegate:1", "com:AfterSaveItem" }, calls);
            Assert.Same(subject, comSubject);
        }

        [Fact]
        public void UnRegisteredObserversAndOtherActionsAreNotCalled()
        {
            SubjectFactory.Initialize();
            ISubject subject = new SubjectFactory().GetSubject();
            var calls = new List<string>();
            var observer = new Observer(calls, "net");
            OnNotifyDelegate func = n => calls.Add("delegate");
            subject.Register(observer, "AfterNewItem");
            subject.Register("AfterNewItem", func);
            subject.UnRegister(observer, "AfterNewItem");
            subject.UnRegister("AfterNewItem", func);

            subject.Notify(new Notification("AfterNewItem"));
            // Both registrations were removed, so neither the exact action name nor the
            // differently cased one reaches anything.
            subject.Notify(new Notification("afternewitem"));

            Assert.Empty(calls);
        }

        [Fact]
        public void AnObserverThatUnRegistersItselfWhenNotifiedLeavesTheOthersCalled()
        {
            SubjectFactory.Initialize();
            ISubject subject = new SubjectFactory().GetSubject();
            var calls = new List<string>();
            OnNotifyDelegate once = null;
            // The variable is assigned after its declaration so the lambda can refer to itself
            // when it unregisters.
            once = n => { calls.Add("once"); subject.UnRegister("AfterSaveItem", once); };
            subject.Register("AfterSaveItem", once);
            subject.Register("AfterSaveItem", n => calls.Add("each"));

            subject.Notify(new Notification("AfterSaveItem"));
            subject.Notify(new Notification("AfterSaveItem"));

            // The first notification calls "once", and its unregistering does not skip "each"; the
            // second notification calls only "each".
            Assert.Equal(new[] { "once", "each", "each" }, calls);
        }
    }
}
