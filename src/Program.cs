using System;
using System.Windows.Forms;

namespace USB_Servo_Control
{
    static class Program
    {
        /// <summary>
        /// The program's entry point: opens the servo controller window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new servo());
        }
    }
}
