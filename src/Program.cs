/*
 * Starts the Windows Forms application. With the first argument "admin" it runs only the admin
 * form; otherwise it shows a splash screen while the Gebaerden load through Config, then runs the
 * start form.
 */
namespace Gebaerdenschule {
    using System;
    using System.Windows.Forms;

    using Gebaerdenschule;

    internal static class Program {

        ///<summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        ///</summary>
        [STAThread]
        private static void Main(string[] args) {
            Config.Instance.setUser(null);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // "admin" starts the admin functions instead of the start form.
            if (args.Length > 0 && args[0] == "admin") {
                Application.Run(new Admin());
                return;
            }
            
            SplashScreen splashScreen = new SplashScreen();
            splashScreen.Show();
            // Processes pending messages so the splash screen paints before the blocking load.
            Application.DoEvents();
            Config.Instance.getGebaerden();
            System.Threading.Thread.Sleep(3000);            
            splashScreen.Hide();

            
            StartForm startForm = new StartForm();
            // Stored in Config before the message loop starts.
            Config.Instance.setStartForm(startForm);
            Application.Run(startForm);
        }
    }
}
