// Stand-in for an Xbox gamepad, which these machines lack. Loaded into the game by DOTNET_STARTUP_HOOKS, it attaches
// SDL2's virtual game controller once MonoGame has started SDL (MonoGame then sees it as PlayerIndex.One), and sets it
// from the lines of standard input: "NAME VALUE" for a button (A B X Y BACK GUIDE START LS RS LB RB UP DOWN LEFT RIGHT,
// 1 pressed, 0 released) or an axis (LX LY RX RY from -1 to 1, up positive; LT RT from 0 to 1), and "wait SECONDS".
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;

internal static unsafe class StartupHook
{
    const int RTLD_LAZY = 1, RTLD_NOLOAD = 4;
    const uint SDL_INIT_GAMECONTROLLER = 0x2000;
    const int SDL_JOYSTICK_TYPE_GAMECONTROLLER = 1;

    static readonly string[] Buttons = { "A", "B", "X", "Y", "BACK", "GUIDE", "START", "LS", "RS", "LB", "RB", "UP", "DOWN", "LEFT", "RIGHT" };
    static readonly string[] Axes = { "LX", "LY", "RX", "RY", "LT", "RT" };

    [DllImport("libc")]
    static extern IntPtr dlopen(string file, int mode);

    public static void Initialize()
    {
        new Thread(Run) { IsBackground = true, Name = "gamepad stand-in" }.Start();
    }

    static void Run()
    {
        IntPtr sdl;
        while ((sdl = dlopen("libSDL2-2.0.so.0", RTLD_NOLOAD | RTLD_LAZY)) == IntPtr.Zero)
            Thread.Sleep(50);
        var wasInit = (delegate* unmanaged<uint, uint>)NativeLibrary.GetExport(sdl, "SDL_WasInit");
        var attachVirtual = (delegate* unmanaged<int, int, int, int, int>)NativeLibrary.GetExport(sdl, "SDL_JoystickAttachVirtual");
        var open = (delegate* unmanaged<int, IntPtr>)NativeLibrary.GetExport(sdl, "SDL_JoystickOpen");
        var setButton = (delegate* unmanaged<IntPtr, int, byte, int>)NativeLibrary.GetExport(sdl, "SDL_JoystickSetVirtualButton");
        var setAxis = (delegate* unmanaged<IntPtr, int, short, int>)NativeLibrary.GetExport(sdl, "SDL_JoystickSetVirtualAxis");
        while (wasInit(SDL_INIT_GAMECONTROLLER) == 0)
            Thread.Sleep(50);
        Thread.Sleep(500);

        IntPtr pad = open(attachVirtual(SDL_JOYSTICK_TYPE_GAMECONTROLLER, Axes.Length, Buttons.Length, 0));
        if (pad == IntPtr.Zero)
        {
            Console.Error.WriteLine("gamepad stand-in: SDL could not attach a virtual game controller");
            return;
        }

        string line;
        while ((line = Console.In.ReadLine()) != null)
        {
            string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            float value;
            if (words.Length != 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                Console.Error.WriteLine("gamepad stand-in: cannot read \"" + line + "\"");
                continue;
            }
            string name = words[0].ToUpperInvariant();
            int button = Array.IndexOf(Buttons, name), axis = Array.IndexOf(Axes, name);
            if (name == "WAIT")
                Thread.Sleep(TimeSpan.FromSeconds(value));
            else if (button >= 0)
                setButton(pad, button, (byte)(value != 0 ? 1 : 0));
            else if (axis >= 4)
                setAxis(pad, axis, (short)Math.Clamp(value * 65535f - 32768f, -32768f, 32767f));
            else if (axis >= 0)
                setAxis(pad, axis, (short)Math.Clamp((axis % 2 == 1 ? -value : value) * 32767f, -32768f, 32767f));
            else
                Console.Error.WriteLine("gamepad stand-in: cannot read \"" + line + "\"");
        }
    }
}
