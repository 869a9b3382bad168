using System;
using System.Threading;

internal static partial class TestSupport
{
    // WinForms work on its own STA thread (needs a display: run under xvfb-run).
    public static void OnUiThread(Action body)
    {
        Exception error = null;
        var t = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        t.Join();
        if (error != null) throw new Exception("UI thread failed", error);
    }
}
