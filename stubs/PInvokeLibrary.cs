// Stand-in for the device's system library (coredll) as the suite's PInvokeLibrary and
// PInvokeCS.TopLevelUtil wrappers call it. No other program of the suite runs here, so this
// process's open forms are the only windows; what the device would do besides is said on stderr.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace PInvokeLibrary
{
    public static class Windows
    {
        public delegate uint EnumWindowsProc(IntPtr hwnd, uint lParam);

        private static readonly Dictionary<string, uint> registeredMessages = new Dictionary<string, uint>();
        private static int lastEvent;

        /// <summary>
        /// The windows looked for belong to the suite's other programs, and none runs here.
        /// </summary>
        public static IntPtr FindWindow(string className, string windowName)
        {
            return IntPtr.Zero;
        }

        public static IntPtr FindChildWindowByTitle(IntPtr parent, string title)
        {
            return IntPtr.Zero;
        }

        /// <summary>
        /// Sent to no window, so nobody answers: the result is zero.
        /// </summary>
        public static IntPtr SendMessage(IntPtr hwnd, uint msg, uint wParam, uint lParam)
        {
            Console.Error.WriteLine("SendMessage(0x{0:X}, 0x{1:X}, {2}, {3})", hwnd.ToInt64(), msg, wParam, lParam);
            return IntPtr.Zero;
        }

        /// <summary>
        /// One stable id a name, from the range the device gives registered messages.
        /// </summary>
        public static uint RegisterWindowMessage(string name)
        {
            lock (registeredMessages)
            {
                uint id;
                if (!registeredMessages.TryGetValue(name, out id))
                    registeredMessages[name] = id = 0xC000 + (uint)registeredMessages.Count;
                return id;
            }
        }

        public static bool EnumWindows(EnumWindowsProc proc, uint lParam)
        {
            Form[] forms = new Form[Application.OpenForms.Count];
            ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
            foreach (Form form in forms)
            {
                if (proc(form.Handle, lParam) == 0)
                    break;
            }
            return true;
        }

        public static uint GetWindowThreadProcessId(IntPtr hwnd, ref uint processId)
        {
            processId = (uint)Process.GetCurrentProcess().Id;
            return (uint)Thread.CurrentThread.ManagedThreadId;
        }

        /// <summary>
        /// Mono's Process.MainWindowHandle is always zero, so zero stands for this process's main
        /// window, its first open form.
        /// </summary>
        public static string GetWindowText(IntPtr hwnd)
        {
            Control window = hwnd == IntPtr.Zero
                ? (Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null)
                : Control.FromHandle(hwnd);
            return window == null ? "" : window.Text;
        }

        /// <summary>
        /// The program file of a process: for this one, its entry assembly rather than mono.
        /// </summary>
        public static string GetModuleFileName(IntPtr processId)
        {
            Process process = Process.GetProcessById(processId.ToInt32());
            Assembly entry = Assembly.GetEntryAssembly();
            if (process.Id == Process.GetCurrentProcess().Id && entry != null)
                return entry.Location;
            return process.MainModule.FileName;
        }

        /// <summary>
        /// The named events mark the suite's other programs as started; none runs here, so each
        /// event is new and the last error is not ERROR_ALREADY_EXISTS.
        /// </summary>
        public static IntPtr CreateEvent(IntPtr attributes, bool manualReset, bool initialState, string name)
        {
            return new IntPtr(Interlocked.Increment(ref lastEvent));
        }
    }

    public static class Folders
    {
        /// <summary>
        /// The device's startup folder: the folder that STARTUP_FOLDER names, or Startup in this
        /// user's local application data.
        /// </summary>
        public static string StartUpFolder()
        {
            string folder = Environment.GetEnvironmentVariable("STARTUP_FOLDER");
            if (string.IsNullOrEmpty(folder))
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Startup");
            Directory.CreateDirectory(folder);
            return folder;
        }
    }

    public static class SystemReset
    {
        public static void SoftReset()
        {
            Console.Error.WriteLine("SoftReset: the device would restart now.");
        }
    }

    public class WaveOut
    {
        public void Play(string fileName, uint a, uint b, uint c)
        {
            Console.Error.WriteLine("WaveOut: the device would play {0} ({1} bytes).", fileName, new FileInfo(fileName).Length);
        }
    }
}

namespace PInvokeCS.TopLevelUtil
{
    public static class CoreShellUnManagmentExtension
    {
        /// <summary>
        /// Writes the device's text shortcut: the target's length, '#', then the target.
        /// </summary>
        public static bool SHCreateShortcut(string link, string target)
        {
            File.WriteAllText(link, target.Length + "#" + target);
            return true;
        }

        public static bool CloseHandle(uint handle)
        {
            return true;
        }
    }
}
