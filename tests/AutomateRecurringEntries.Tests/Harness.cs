/*
 * Gives tests three things: a single UI thread to run on, reflection access to forms' private
 * members, and a local mail server. Ui.Run queues each test body on one background STA thread,
 * waits for it to finish, and rethrows its exception on the caller. Ui.Boxes answers modal windows
 * that open while the code under test runs. Private finds fields, properties and methods by name
 * and unwraps the exceptions those methods throw. SmtpListener accepts mail on a loopback port
 * until it is disposed, and collects each DATA body in Messages.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace AutomateRecurringEntries.Tests
{
    /// <summary>Runs every test body on one long-lived UI thread, as the program runs its forms.</summary>
    public static class Ui
    {
        /// <summary>
        /// Work queue for the single UI thread; Run adds one action per test and the thread runs
        /// them strictly in order.
        /// </summary>
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Ui()
        {
            // The thread drains Work for the life of the process. IsBackground lets the test host
            // exit while it is still waiting for the next action.
            var thread = new Thread(() => { foreach (var action in Work.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            // Windows Forms needs a single-threaded apartment, and this must be set before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Blocks the calling thread until body has run on the UI thread. A failure is rethrown
        /// here, so the test framework sees it as the test's own failure.
        /// </summary>
        public static void Run(Action body)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    // The catch stores the exception instead of letting it escape. An escaped
                    // exception would end the consuming loop and stall every later Run call.
                    try { body(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                // done is set in finally, so the wait ends whether body returns or throws.
                done.Wait();
            }
            // ExceptionDispatchInfo keeps the original stack trace, so the failing line inside
            // body is what gets reported.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Runs act and answers every message box it opens, returning their texts; any other modal
        /// dialog is handed to onDialog.
        /// </summary>
        public static List<string> Boxes(Action act, DialogResult answer = DialogResult.OK, Action<Form> onDialog = null)
        {
            // Timer ticks come through the UI thread's message loop. They only fire while act is
            // pumping messages, such as inside a modal ShowDialog it opens.
            var texts = new List<string>();
            // Each form is handled once. Without this set, a dialog still open on the next tick
            // would be answered again or passed to onDialog twice.
            var handled = new HashSet<Form>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // The open forms are copied into a list first, so closing one here or opening
                    // one in onDialog does not change the collection during the loop.
                    foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                    {
                        if (!form.Modal || !form.Visible || handled.Contains(form)) continue;
                        handled.Add(form);
                        // A message box is recognised by its runtime type name, and its text is
                        // read from a private field of that type.
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                            // Setting DialogResult on a modal form closes it, which returns
                            // control to the code in act that showed the box.
                            form.DialogResult = answer;
                        }
                        else if (onDialog != null) onDialog(form);
                    }
                };
                // The timer is disposed after act returns, so no tick can fire into a later test.
                timer.Start();
                act();
            }
            return texts;
        }

        /// <summary>
        /// FormCollection is non-generic; this yields it as IEnumerable&lt;Form&gt; for the copy
        /// above.
        /// </summary>
        private static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms) yield return form;
        }
    }

    /// <summary>Reaches the private members of the program's forms, as their own handlers do.</summary>
    public static class Private
    {
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// A Type target reads a static member; any other object reads a member of its runtime
        /// type. A field is tried first, then a property of the same name.
        /// </summary>
        public static T Get<T>(object target, string name)
        {
            var type = target as Type ?? target.GetType();
            var field = type.GetField(name, All);
            return (T)(field != null ? field.GetValue(target) : type.GetProperty(name, All).GetValue(target));
        }

        public static void Set(object target, string name, object value)
        {
            // Only fields of the object's own runtime type are found; a Type target is not treated
            // as static here.
            target.GetType().GetField(name, All).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            var type = target as Type ?? target.GetType();
            // The first method with a matching name and parameter count is invoked. Overloads with
            // the same count are not told apart by argument types.
            foreach (var method in type.GetMethods(All))
            {
                if (method.Name != name || method.GetParameters().Length != args.Length) continue;
                // A Type target means a static method, so the instance passed is null.
                try { return method.Invoke(target is Type ? null : target, args); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            }
            // Reached only when no method matches both the name and the argument count.
            throw new MissingMethodException(type.Name, name);
        }

        /// <summary>Calls a form's event handler the way a click does.</summary>
        public static void Click(object form, string handler)
        {
            // Event handlers take (sender, EventArgs), so two arguments select them; the sender is
            // null.
            Call(form, handler, null, EventArgs.Empty);
        }
    }

    /// <summary>A small SMTP listener on 127.0.0.1 that keeps every message it receives.</summary>
    public sealed class SmtpListener : IDisposable
    {
        /// <summary>
        /// Port 0 lets the operating system pick a free loopback port, which Port reports after
        /// Start.
        /// </summary>
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Filled by the server thread under a lock on the list itself.
        /// </summary>
        public readonly List<string> Messages = new List<string>();

        public SmtpListener()
        {
            _listener.Start();
            // The server runs on a background thread so it never keeps the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    // Clients are served one at a time, and the listener only accepts the next
                    // connection after the current one ends.
                    using (var client = _listener.AcceptTcpClient())
                    using (var stream = client.GetStream())
                    using (var reader = new StreamReader(stream))
                    using (var writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" })
                    {
                        writer.WriteLine("220 localhost test SMTP");
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            // Commands are matched in upper case by prefix. STARTTLS is refused
                            // with 454, so a client that insists on TLS fails. Every other
                            // command, including MAIL and RCPT, gets 250.
                            string command = line.ToUpperInvariant();
                            if (command.StartsWith("EHLO")) writer.WriteLine("250 localhost");
                            else if (command.StartsWith("DATA"))
                            {
                                writer.WriteLine("354 end with .");
                                var data = new System.Text.StringBuilder();
                                while ((line = reader.ReadLine()) != null && line != ".") data.AppendLine(line);
                                lock (Messages) Messages.Add(data.ToString());
                                // The body is stored before 250 is sent, so a client that has seen
                                // success can already find its message in Messages.
                                writer.WriteLine("250 queued");
                            }
                            else if (command.StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
                            else if (command.StartsWith("STARTTLS")) writer.WriteLine("454 TLS not available");
                            else writer.WriteLine("250 OK");
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Stopped.
            }
        }

        /// <summary>
        /// Stopping the listener makes AcceptTcpClient throw, which ends Serve through its catch.
        /// </summary>
        public void Dispose() { _listener.Stop(); }

        /// <summary>A port on this machine that nothing listens on.</summary>
        public static int ClosedPort()
        {
            // Binds to a port the operating system hands out and releases it at once. A connection
            // to it is then expected to be refused.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
