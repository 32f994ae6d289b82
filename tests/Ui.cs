using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using USB_Servo_Control;
using Xunit;

// One window and one serial port at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the real window as a user would: each test gets a new servo(), shown on the one window
/// thread (STA), and answers the message boxes and file dialogs its clicks open.
/// </summary>
static class Ui
{
    /// <summary>
    /// One STA thread shows every test's window in turn: under Mono, a new window thread for each
    /// test brings the test host down now and then.
    /// </summary>
    static readonly BlockingCollection<Action> windows = StartWindowThread();

    static BlockingCollection<Action> StartWindowThread()
    {
        var queue = new BlockingCollection<Action>();
        var thread = new Thread(() =>
        {
            foreach (Action show in queue.GetConsumingEnumerable())
            {
                show();
            }
        });
        thread.IsBackground = true;
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        return queue;
    }

    public static void Run(Action<servo> test)
    {
        Exception error = null;
        var done = new ManualResetEventSlim();
        windows.Add(() =>
        {
            servo form = null;
            try
            {
                form = new servo();
                form.Show();
                form.Activate();
                Application.DoEvents();
                test(form);
            }
            catch (Exception e)
            {
                error = e;
            }
            finally
            {
                if (form != null)
                {
                    form.Dispose();
                }
                done.Set();
            }
        });
        if (!done.Wait(TimeSpan.FromMinutes(3)))
        {
            throw new TimeoutException("the window did not finish");
        }
        if (error != null)
        {
            ExceptionDispatchInfo.Capture(error).Throw();
        }
    }

    public static T Field<T>(servo form, string name)
    {
        return (T)typeof(servo).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>
    /// Runs a step and answers every modal window it opens: a message box is closed and its text
    /// returned; a file dialog gets the file name and is accepted, or is cancelled when file is
    /// null. Waits for at least count message boxes (from any thread) before it returns; the text
    /// of one shown off the window's thread comes back marked so.
    /// </summary>
    public static List<string> Answer(Action step, string file = null, int count = 0)
    {
        var messages = new List<string>();
        var answered = new HashSet<Form>();
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            foreach (Form window in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (window is servo || !window.Visible || !answered.Add(window))
                {
                    continue;
                }
                FieldInfo text = window.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    messages.Add((string)text.GetValue(window) + (window.InvokeRequired ? " (off the window's thread)" : ""));
                    window.BeginInvoke((MethodInvoker)window.Close);
                }
                else if (file == null)
                {
                    ((Button)window.CancelButton).PerformClick();
                }
                else
                {
                    foreach (Control box in window.Controls)
                    {
                        if (box.GetType() == typeof(ComboBox) && ((ComboBox)box).DropDownStyle == ComboBoxStyle.DropDown)
                        {
                            box.Text = file;
                        }
                    }
                    ((Button)window.AcceptButton).PerformClick();
                }
            }
        };
        timer.Start();
        try
        {
            step();
            WaitFor(() => messages.Count >= count);
        }
        finally
        {
            timer.Stop();
        }
        return messages;
    }

    /// <summary>Pumps the window's messages until the condition holds (at most 20 s).</summary>
    public static void WaitFor(Func<bool> condition)
    {
        DateTime end = DateTime.Now.AddSeconds(20);
        while (!condition())
        {
            if (DateTime.Now > end)
            {
                throw new TimeoutException("the window did not get there");
            }
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>Raises a control's event as the mouse would, through its On method.</summary>
    public static void Raise(Control control, string on, EventArgs args)
    {
        control.GetType().GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
    }

    /// <summary>
    /// Lists the ports (刷新), picks the board stand-in's port and connects (连接), starting with
    /// an empty board log.
    /// </summary>
    public static void Connect(servo form)
    {
        File.WriteAllText(BoardLog, "");
        Field<Button>(form, "button16").PerformClick();
        Field<ComboBox>(form, "comboBox1").SelectedItem = Environment.GetEnvironmentVariable("SERVO_PORT");
        Field<Button>(form, "button10").PerformClick();
        Assert.True(Field<System.IO.Ports.SerialPort>(form, "s").IsOpen);
    }

    public static string BoardLog
    {
        get { return Environment.GetEnvironmentVariable("SERVO_LOG"); }
    }

    /// <summary>Waits until the board has logged the text, and returns the whole log.</summary>
    public static string Logged(string text)
    {
        string log = "";
        WaitFor(() => (log = File.ReadAllText(BoardLog)).Contains(text));
        return log;
    }

    /// <summary>A saved sequence of one step (channel 0 at 1000), for the open dialogs.</summary>
    public static string OneStepFile()
    {
        string file = Path.Combine(Path.GetTempPath(), "one-step-test.xml");
        File.WriteAllText(file, "<NewDataSet><Table1><ID>1</ID><Move> #0 P1000</Move><Time> T100</Time><position> POS0X=3Y=3</position></Table1><Table1 /></NewDataSet>");
        return file;
    }

    /// <summary>A file in the program's folder, where it keeps EEPROM.xml and its layouts.</summary>
    public static string ProgramFile(string name)
    {
        return Path.Combine(Application.StartupPath, name);
    }
}
