// Stand-in of the Zalbevan plugin service, the host program: it loads the plug-in assembly named on
// the command line, creates its classes and calls Load as the service does, then drives the folders
// and adjustments by commands typed one a line (see README.md). Nothing is rendered.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("LanleTec.Tests")]

namespace Zalbevan
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    public static class Program
    {
        public static Int32 Main(String[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono PluginService.exe <path of the plug-in dll>");
                return 2;
            }

            var types = Assembly.LoadFrom(Path.GetFullPath(args[0])).GetTypes().Where(type => type.IsClass && !type.IsAbstract).ToList();
            var plugin = Create<Plugin>(types).Single();
            var application = Create<ClientApplication>(types).SingleOrDefault();
            plugin.Load();

            Console.WriteLine($"plug-in {plugin.GetType().Name}: \"{plugin.Info.DisplayName}\", homepage {plugin.Info.Homepage}");
            Console.WriteLine("icons read: " + String.Join(", ", new[]
            {
                plugin.Info.Icon16x16 != null ? "16x16" : null,
                plugin.Info.Icon32x32 != null ? "32x32" : null,
                plugin.Info.Icon48x48 != null ? "48x48" : null,
                plugin.Info.Icon256x256 != null ? "256x256" : null,
            }.Where(icon => icon != null)));
            Console.WriteLine("application status: " + (application?.GetApplicationStatus().ToString() ?? "no application"));

            var folders = Create<PluginDynamicFolder>(types).ToDictionary(folder => folder.GetType().Name);
            var adjustments = Create<PluginDynamicAdjustment>(types).ToDictionary(adjustment => adjustment.GetType().Name);
            foreach (var folder in folders)
            {
                Console.WriteLine($"folder {folder.Key}: \"{folder.Value.DisplayName}\" in group \"{folder.Value.GroupName}\"");
            }
            foreach (var adjustment in adjustments)
            {
                Console.WriteLine($"adjustment {adjustment.Key}: \"{adjustment.Value.DisplayName}\" in group \"{adjustment.Value.GroupName}\"");
            }

            String line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                var words = line.Split(' ');
                var name = words.Length > 1 ? words[1] : "";
                try
                {
                    if (folders.TryGetValue(name, out var folder))
                    {
                        RunFolderCommand(folder, line, words[0]);
                    }
                    else if (adjustments.TryGetValue(name, out var adjustment))
                    {
                        RunAdjustmentCommand(adjustment, line, words[0]);
                    }
                    else if (words.Length > 1)
                    {
                        Console.WriteLine($"unknown folder \"{name}\"");
                    }
                    else if (line.Trim().Length > 0)
                    {
                        Console.WriteLine($"unknown command \"{line.Trim()}\"");
                    }
                }
                catch (Exception exception)
                {
                    Console.WriteLine($"the plug-in threw {exception.GetType().Name}: {exception.Message}");
                }
            }

            plugin.Unload();
            return 0;
        }

        private static IEnumerable<T> Create<T>(List<Type> types) =>
            types.Where(type => typeof(T).IsAssignableFrom(type)).Select(type => (T)Activator.CreateInstance(type, nonPublic: true)).ToList();

        /// <summary>
        /// The words after the command and the folder name, the last one being the rest of the
        /// line with its spaces.
        /// </summary>
        private static String[] Arguments(String line, Int32 count) => line.Split(new[] { ' ' }, count + 2).Skip(2).Concat(Enumerable.Repeat("", count)).Take(count).ToArray();

        /// <summary>
        /// Reads "rotate FOLDER DIFF PARAM", or says that DIFF is not a whole number.
        /// </summary>
        private static Boolean TryRotation(String line, out String parameter, out Int32 diff)
        {
            var words = Arguments(line, 2);
            parameter = words[1];
            if (Int32.TryParse(words[0], out diff))
            {
                return true;
            }
            Console.WriteLine("rotate needs a whole number");
            return false;
        }

        private static String Show(String text) => text == null ? "(null)" : "\"" + text.Replace("\r", "").Replace("\n", "\\n") + "\"";

        private static void RunFolderCommand(PluginDynamicFolder folder, String line, String command)
        {
            folder.CloseRequested = false;
            switch (command)
            {
                case "open":
                    foreach (var action in folder.GetButtonPressActionNames(DeviceType.Any).ToList())
                    {
                        var image = folder.GetCommandImage(action, PluginImageSize.Standard);
                        Console.WriteLine($"button {Show(action)}: {Show(folder.GetCommandDisplayName(action, PluginImageSize.Standard))}, " + (image == null ? "no image" : "image: " + image));
                    }
                    foreach (var action in folder.GetEncoderRotateActionNames(DeviceType.Any).ToList())
                    {
                        Console.WriteLine($"dial {Show(action)}: {Show(folder.GetAdjustmentValue(action))}");
                    }
                    break;
                case "press":
                    var parameter = Arguments(line, 1)[0];
                    if (!folder.ProcessTouchEvent(parameter, new DeviceTouchEvent(DeviceTouchEventType.Press)))
                    {
                        folder.RunCommand(parameter);
                    }
                    Console.WriteLine("pressed " + Show(parameter));
                    break;
                case "drag":
                    var drag = Arguments(line, 2);
                    if (drag[0] != "begin" && drag[0] != "end")
                    {
                        Console.WriteLine("drag needs begin or end");
                        return;
                    }
                    folder.ProcessTouchEvent(drag[1], new DeviceTouchEvent(drag[0] == "begin" ? DeviceTouchEventType.DragBegin : DeviceTouchEventType.DragEnd));
                    Console.WriteLine($"drag {drag[0]} {Show(drag[1])}");
                    break;
                case "rotate":
                    if (!TryRotation(line, out var dial, out var diff))
                    {
                        return;
                    }
                    folder.ApplyAdjustment(dial, diff);
                    Console.WriteLine($"dial {Show(dial)}: {Show(folder.GetAdjustmentValue(dial))}");
                    break;
                default:
                    Console.WriteLine($"unknown command \"{command}\"");
                    return;
            }
            if (folder.CloseRequested)
            {
                Console.WriteLine($"folder {folder.GetType().Name} closed itself");
            }
        }

        private static void RunAdjustmentCommand(PluginDynamicAdjustment adjustment, String line, String command)
        {
            switch (command)
            {
                case "open":
                    Console.WriteLine("value " + Show(adjustment.GetAdjustmentValue(Arguments(line, 1)[0])));
                    break;
                case "press":
                    var parameter = Arguments(line, 1)[0];
                    if (!adjustment.HasReset)
                    {
                        Console.WriteLine("this adjustment has no reset");
                        return;
                    }
                    adjustment.RunCommand(parameter);
                    Console.WriteLine("reset, value " + Show(adjustment.GetAdjustmentValue(parameter)));
                    break;
                case "rotate":
                    if (TryRotation(line, out var dial, out var diff))
                    {
                        adjustment.ApplyAdjustment(dial, diff);
                        Console.WriteLine("value " + Show(adjustment.GetAdjustmentValue(dial)));
                    }
                    break;
                default:
                    Console.WriteLine($"unknown command \"{command}\" for an adjustment");
                    break;
            }
        }
    }
}
