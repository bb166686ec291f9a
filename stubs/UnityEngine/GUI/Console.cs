// Stand-in for the Unity player's screen and mouse (not the engine): a console that runs frames and feeds them clicks,
// keys and typed text from command lines: frames N · screen · click TEXT · clickat X Y · rclickat X Y · key NAME · type TEXT · quit.
// screen also lists the active uGUI controls and texts; a click that no immediate-GUI control takes presses the uGUI one.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine.StandIn
{
    public static class Console
    {
        static bool s_Quit;

        /// <summary>What OnGUI drew in the last frame, in drawing order.</summary>
        public static IReadOnlyList<Drawn> LastFrame => FrameInput.LastFrame;

        /// <summary>Runs commands, one a line, until quit, Application.Quit or the end of input.</summary>
        public static void Run(TextReader input, TextWriter output)
        {
            s_Quit = false;
            string line;
            while (!s_Quit && !Player.QuitRequested && (line = input.ReadLine()) != null) Execute(line, output);
        }

        /// <summary>One command. Input commands (click, clickat, key, type) run the one frame that gets the input.</summary>
        public static void Execute(string line, TextWriter output)
        {
            line = (line ?? "").Trim();
            if (line.Length == 0 || line.StartsWith("#")) return;
            int sp = line.IndexOf(' ');
            string cmd = (sp < 0 ? line : line.Substring(0, sp)).ToLowerInvariant(), arg = sp < 0 ? "" : line.Substring(sp + 1).Trim();
            switch (cmd)
            {
                case "frames":
                    if (!int.TryParse(arg.Length == 0 ? "1" : arg, out int n) || n < 0) { output.WriteLine("usage: frames N"); return; }
                    for (int i = 0; i < n && !Player.QuitRequested; i++) Frame(output);
                    return;
                case "screen":
                    foreach (var d in LastFrame) if (d.Text.Length > 0 || d.Clickable) output.WriteLine(d.ToString());
                    foreach (var e in UGuiInput.Active()) output.WriteLine(UGuiInput.Line(e));
                    return;
                case "click":
                    Drawn hit = Find(arg, StringComparison.Ordinal) ?? Find(arg, StringComparison.OrdinalIgnoreCase);
                    Component knopf = hit == null && arg.Length > 0 ? UGuiInput.Find(arg) : null;
                    if (knopf != null) { Frame(output, () => UGuiInput.Press(knopf, Vector2.zero)); return; }
                    if (arg.Length == 0 || hit == null) { output.WriteLine("not found: " + arg); return; }
                    Rect v = hit.Visible;
                    FrameInput.QueueClick(new Vector2(v.x + v.width / 2f, v.y + v.height / 2f), 0);
                    Frame(output);
                    return;
                case "clickat":
                case "rclickat":
                    var xy = arg.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (xy.Length != 2 || !float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
                        || !float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y)) { output.WriteLine("usage: " + cmd + " X Y"); return; }
                    FrameInput.QueueClick(new Vector2(x, y), cmd == "rclickat" ? 1 : 0);
                    bool genommen = false;
                    foreach (var d in LastFrame) genommen |= d.Clickable && d.Visible.Contains(new Vector2(x, y));
                    Component unter = genommen || cmd == "rclickat" ? null : UGuiInput.At(new Vector2(x, y));
                    Frame(output, unter == null ? null : () => UGuiInput.Press(unter, new Vector2(x, y)));
                    return;
                case "key":
                    var names = arg.Split(new[] { '+' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var name in names)
                    {
                        if (!FrameInput.TryParseKey(name, out var key)) { output.WriteLine("unknown key: " + name); return; }
                        FrameInput.QueueKey(key);
                    }
                    if (names.Length == 0) { output.WriteLine("usage: key NAME"); return; }
                    Frame(output);
                    return;
                case "type":
                    FrameInput.QueueText(sp < 0 ? "" : line.Substring(sp + 1));
                    Frame(output);
                    return;
                case "quit":
                    s_Quit = true;
                    return;
                default:
                    output.WriteLine("unknown command: " + cmd + " (frames N, screen, click TEXT, clickat X Y, rclickat X Y, key NAME, type TEXT, quit)");
                    return;
            }
        }

        static Drawn Find(string text, StringComparison how)
        {
            foreach (var d in LastFrame) if (d.Text.IndexOf(text, how) >= 0 && d.Visible.width > 0f && d.Visible.height > 0f) return d;
            return null;
        }

        /// <summary>Runs a frame; a uGUI control pressed first, as the event system does before the frame's updates.</summary>
        static void Frame(TextWriter output, Action druecken = null)
        {
            try { druecken?.Invoke(); }
            catch (Exception e) { output.WriteLine("press failed: " + e); }
            try { Player.RunFrame(); }
            catch (Exception e) { output.WriteLine("frame failed: " + e); }
        }
    }
}
