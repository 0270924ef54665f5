/*
 * Starts the built program under Xvfb, finds its top-level window by title through Xlib, and sends
 * it the window manager's delete request as an X client message. The test then expects the process
 * to end within 30 seconds with the status of a killed process. The shared Fenetre serves only for
 * its UI thread, on which every Xlib call here runs.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Xunit;

namespace DownloadReplay.Tests
{
    /// <summary>
    /// Closing the window must end the program's process, so the program runs here in a process and
    /// on a display of its own, and its window gets the close request a window manager sends. Xlib
    /// is called on the UI thread alone, where Mono calls it.
    /// </summary>
    [Collection("Fenetre")]
    public class FermetureTests
    {
        private readonly Fenetre fenetre;

        public FermetureTests(Fenetre fenetre)
        {
            this.fenetre = fenetre;
        }

        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(string nom);
        [DllImport("libX11.so.6")] static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")] static extern int XQueryTree(IntPtr display, IntPtr fenetre, out IntPtr racine, out IntPtr parent, out IntPtr enfants, out int nombre);
        [DllImport("libX11.so.6")] static extern int XFetchName(IntPtr display, IntPtr fenetre, out IntPtr nom);
        [DllImport("libX11.so.6")] static extern IntPtr XInternAtom(IntPtr display, string nom, bool existant);
        [DllImport("libX11.so.6")] static extern int XSendEvent(IntPtr display, IntPtr fenetre, bool propager, IntPtr masque, ref XClientMessageEvent evenement);
        [DllImport("libX11.so.6")] static extern int XFlush(IntPtr display);

        /// <summary>
        /// Mirrors Xlib's XClientMessageEvent field by field: C longs and pointers become IntPtr,
        /// which fits where long is pointer-sized, and data is the five-long form used with format
        /// 32.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct XClientMessageEvent
        {
            public int type;
            public IntPtr serial;
            public int send_event;
            public IntPtr display;
            public IntPtr window;
            public IntPtr message_type;
            public int format;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public IntPtr[] data;
        }

        private static IntPtr TrouverFenetre(IntPtr display, string titre)
        {
            // Only the root window's direct children are searched, in the order XQueryTree gives.
            XQueryTree(display, XDefaultRootWindow(display), out _, out _, out IntPtr enfants, out int nombre);
            for (int i = 0; i < nombre; i++)
            {
                IntPtr fenetre = Marshal.ReadIntPtr(enfants, i * IntPtr.Size);
                if (XFetchName(display, fenetre, out IntPtr nom) != 0 && nom != IntPtr.Zero)
                {
                    // Copies as many bytes of the name as the title takes in UTF-8 and compares
                    // those, so a name that begins with the title also matches.
                    byte[] octets = new byte[Encoding.UTF8.GetByteCount(titre)];
                    Marshal.Copy(nom, octets, 0, octets.Length);
                    if (Encoding.UTF8.GetString(octets) == titre)
                        return fenetre;
                }
            }
            return IntPtr.Zero;
        }

        [Fact]
        public void FermerLaFenetreTermineLeProcessus()
        {
            // xvfb-run -a picks a free display and -s passes -ac, so the server takes clients
            // without authorization. The shell prints DISPLAY first so the test can connect, then
            // exec replaces the shell with the program.
            Process programme = Process.Start(new ProcessStartInfo("xvfb-run", "-a -s -ac sh -c 'echo $DISPLAY; exec mono DownloadReplay.exe'")
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The first output line is the display name the shell printed, such as :99.
            string nom = programme.StandardOutput.ReadLine();
            IntPtr display = fenetre.Sur(() => XOpenDisplay(nom));
            Assert.NotEqual(IntPtr.Zero, display);
            IntPtr cible = IntPtr.Zero;
            // Retries for up to 600 × 100 ms, about a minute, until the window appears.
            for (int essai = 0; cible == IntPtr.Zero; essai++)
            {
                Assert.True(essai < 600, "la fenêtre ne s'est pas ouverte");
                Thread.Sleep(100);
                cible = fenetre.Sur(() => TrouverFenetre(display, "Téléchargement des replays"));
            }
            fenetre.Sur(() =>
            {
                // A WM_PROTOCOLS message whose first data item is the WM_DELETE_WINDOW atom is the
                // ICCCM close request; the other items stay zero.
                XClientMessageEvent fermer = new XClientMessageEvent
                {
                    type = 33, // ClientMessage
                    display = display,
                    window = cible,
                    message_type = XInternAtom(display, "WM_PROTOCOLS", false),
                    format = 32,
                    data = new[] { XInternAtom(display, "WM_DELETE_WINDOW", false), IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero }
                };
                // With an empty event mask and no propagation, the event goes to the client that
                // created the window, here the program.
                XSendEvent(display, cible, false, IntPtr.Zero, ref fermer);
                // Sends the buffered request now rather than leaving it queued.
                XFlush(display);
            });
            // xvfb-run ends with the status of the command it ran.
            Assert.True(programme.WaitForExit(30000), "le processus continue");
            Assert.Equal(128 + 9, programme.ExitCode); // tué (SIGKILL), pas une fin ordinaire
        }
    }
}
