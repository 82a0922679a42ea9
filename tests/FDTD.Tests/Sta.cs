using System;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace FDTD.Tests
{
    /// <summary>Runs a Windows Forms test body on an STA thread and rethrows what it throws.</summary>
    public static class Sta
    {
        // Mono's Windows Forms is not safe on two UI threads at once: form tests run one at a time.
        static readonly object Gate = new object();

        public static void Run(Action body)
        {
            lock (Gate) Run1(body);
        }

        static void Run1(Action body)
        {
            Exception error = null;
            var t = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }
    }
}
