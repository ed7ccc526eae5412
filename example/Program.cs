// The host: lays out every scene, loads main_menu, runs its first frame, then reads lines from
// standard input, echoes each, and carries it out (the lines are listed in README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

Layout.Register();
Player.Load("main_menu");
Player.Run(Time.deltaTime);
for (string line; (line = Console.ReadLine()) != null;)
{
    Console.WriteLine("> " + line);
    foreach (var one in Expand(line.Trim())) Do(one);
}

// A name written with (A..B) stands for each of (A) to (B) in turn.
static IEnumerable<string> Expand(string line)
{
    var m = Regex.Match(line, @"\((\d+)\.\.(\d+)\)");
    if (!m.Success) return new[] { line };
    int from = int.Parse(m.Groups[1].Value), to = int.Parse(m.Groups[2].Value);
    return Enumerable.Range(from, to - from + 1).Select(i => line.Remove(m.Index, m.Length).Insert(m.Index, $"({i})"));
}

static void Do(string line)
{
    if (line.Length == 0 || line.StartsWith('#')) return;
    if (line.StartsWith("if "))
    {
        // if OBJECT, COMPONENT: LINE carries out LINE only while the active OBJECT has that component.
        int colon = line.IndexOf(": ");
        var condition = line[3..colon].Split(", ");
        var holder = GameObject.Find(condition[0]);
        if (holder && holder.GetComponents<Component>().Any(c => c.GetType().Name == condition[1])) Do(line[(colon + 2)..]);
        return;
    }
    int space = line.IndexOf(' ');
    string verb = space < 0 ? line : line[..space];
    string[] args = space < 0 ? Array.Empty<string>() : line[(space + 1)..].Split(", ");
    float Number(int i) => float.Parse(args[i], CultureInfo.InvariantCulture);
    switch (verb)
    {
        case "load": Player.Load(args[0]); break;
        case "wait": Player.Run(Number(0)); break;
        case "send":
            var target = GameObject.Find(args[0]);
            if (target) target.SendMessage(args[1], args.Length > 2 ? int.Parse(args[2]) : null);
            else Console.WriteLine($"  no active object {args[0]}");
            break;
        case "down": Player.MouseDown(args[0]); break;
        case "move": Player.MouseMove(Number(0), Number(1)); break;
        case "up": Player.MouseUp(); break;
        case "touch": Player.Touch(args[0], args[1]); break;
        case "leave": Player.Leave(args[0], args[1]); break;
        case "show": Show(args[0]); break;
        default: Console.WriteLine("  unknown line: " + line); break;
    }
}

static void Show(string name)
{
    var g = Layout.Named(name);
    if (!g) { Console.WriteLine($"  {name}: gone"); return; }
    Console.WriteLine($"  {name}: active {g.activeInHierarchy}, tag {g.tag}");
    foreach (var c in g.GetComponents<Component>()) Console.WriteLine("    " + c);
}
