using System;
using System.Threading;

namespace FDTD.Tests
{
    /// <summary>Runs an action on an STA thread (Windows Forms) and rethrows what it threw.</summary>
    public static class Sta
    {
        public static void Run(Action a)
        {
            Exception error = null;
            var t = new Thread(() => { try { a(); } catch (Exception e) { error = e; } });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null) throw new Exception("STA thread failed", error);
        }
    }
}
