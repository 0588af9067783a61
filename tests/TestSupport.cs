/*
 * Gives the tests a private working folder, a matching environment, and reflection helpers that
 * reach the form's private fields, its handlers and Module1's static methods. The static
 * constructor runs before any helper is used. It copies registry data and input files, then points
 * the registry, device and WMI variables, PATH and the current directory at them. Tests edit those
 * copies with Set or Device, then open the form or run a handler. Most helpers call
 * Application.DoEvents afterwards, so queued window messages are handled before a control is read.
 * Parallel runs are off because every test shares these process-wide settings.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using GManager;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs GManager's code as ./run.sh start does, against a copy of the stand-ins' input and of
    /// the installer's registry data in a folder of its own.
    /// </summary>
    static class Env
    {
        public static readonly string Root = FindRoot();
        /// <summary>
        /// The process id in the name keeps concurrent test runs from sharing input files.
        /// </summary>
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "gmanager-tests-" + Process.GetCurrentProcess().Id);
        /// <summary>
        /// Looked up by name through reflection; Tray calls its non-public static methods.
        /// </summary>
        public static readonly Type Module1 = typeof(Form1).Assembly.GetType("Module1");

        static Env()
        {
            // CopyDir never overwrites, so CurrentUser data already in the home folder keeps its
            // values and only missing files are added.
            CopyDir(Path.Combine(Root, "002_GManager/data/registry/LocalMachine"), Path.Combine(Dir, "registry/LocalMachine"));
            string user = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mono/registry/CurrentUser");
            CopyDir(Path.Combine(Root, "002_GManager/data/registry/CurrentUser"), user);
            // The input files, unlike the registry data, are overwritten each run, so every run
            // starts from the shipped contents.
            File.Copy(Path.Combine(Root, "stubs/data/device.txt"), Path.Combine(Dir, "device.txt"), true);
            File.Copy(Path.Combine(Root, "stubs/data/wmi.txt"), Path.Combine(Dir, "wmi.txt"), true);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
            Environment.SetEnvironmentVariable("GMANAGER_DEVICE", Path.Combine(Dir, "device.txt"));
            Environment.SetEnvironmentVariable("GMANAGER_WMI", Path.Combine(Dir, "wmi.txt"));
            // Prepending puts the scripts in stubs/commands ahead of any system command with the
            // same name.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Root, "stubs/commands") + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.CurrentDirectory = Dir;
        }

        /// <summary>
        /// Walks up from the test binaries until a folder holds GManager.slnx. If none does,
        /// GetDirectoryName eventually returns null, Path.Combine throws, and the type initializer
        /// fails.
        /// </summary>
        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "GManager.slnx"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        static void CopyDir(string from, string to)
        {
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // For example, from "/r/a" and file "/r/a/x/y.reg" the relative part is "x/y.reg",
                // which is then joined onto to.
                string target = Path.Combine(to, file.Substring(from.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                if (!File.Exists(target)) File.Copy(file, target);
            }
        }

        /// <summary>Sets "key = value" in a stand-in's input file, as a run would edit it.</summary>
        public static void Set(string file, string key, string value)
        {
            string path = Path.Combine(Dir, file);
            string[] lines = File.ReadAllLines(path);
            // The key must be followed by optional spaces and "=", so key "cmd 0x3" does not match
            // a "cmd 0x30 = ..." line; only the first matching line is replaced.
            int i = Array.FindIndex(lines, l => Regex.IsMatch(l, "^" + Regex.Escape(key) + @"\s*="));
            string line = key + " = " + value;
            // A missing key is appended as a new last line; either way the whole file is
            // rewritten.
            File.WriteAllLines(path, i < 0 ? lines.Concat(new[] { line }).ToArray() : lines.Select((l, n) => n == i ? line : l).ToArray());
        }

        public static void Device(string key, string value) { Set("device.txt", key, value); }

        /// <summary>Opens the window as Module1.Main does, with its Load run.</summary>
        public static Form1 Open()
        {
            // Show raises Load, and DoEvents lets the messages queued by showing the window run
            // before the form is returned.
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static void Tab(Form1 form, int index)
        {
            Get<TabControl>(form, "TabMain").SelectedIndex = index;
            Application.DoEvents();
        }

        public static void Exit(Form1 form) { Tray("ExitProgram", form); }

        public static void Tray(string handler, Form1 form)
        {
            // GetMethod returns null for an unknown name, so a misspelt handler fails with a
            // NullReferenceException here.
            Module1.GetMethod(handler, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { form });
            Application.DoEvents();
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void SetField(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        public static object Call(object target, string method, params object[] args)
        {
            // The overload is chosen by name and argument count only; parameter types are not
            // compared, so the first match in reflection order wins.
            MethodInfo m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == method && x.GetParameters().Length == args.Length);
            object result = m.Invoke(target, args);
            Application.DoEvents();
            return result;
        }

        /// <summary>A user's click on a check box, which toggles it and raises Click.</summary>
        public static void Click(CheckBox box)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>Runs a handler of the form with empty event arguments.</summary>
        public static void Handler(object target, string method) { Call(target, method, target, EventArgs.Empty); }

        public static string Text(object target, string control) { return Get<Control>(target, control).Text; }

        /// <summary>Waits, pumping messages, until the condition holds (at most 10 s).</summary>
        public static bool WaitFor(Func<bool> condition)
        {
            // Checks up to 100 times at 100 ms intervals, about ten seconds, then checks once
            // more. A condition that already holds returns true without pumping.
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            return condition();
        }

        public static void SelectNode(Form1 form, string text)
        {
            TreeView tree = Get<TreeView>(form, "SystemInfoTreeMenu");
            // Expanding first makes nested nodes available to select. If Find returns null, the
            // selection is simply cleared.
            tree.ExpandAll();
            tree.SelectedNode = Find(tree.Nodes, text);
            Application.DoEvents();
        }

        /// <summary>
        /// Searches depth first in tree order, so when several nodes share a text the earliest one
        /// found wins.
        /// </summary>
        static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Text == text) return node;
                TreeNode found = Find(node.Nodes, text);
                if (found != null) return found;
            }
            return null;
        }
    }
}
