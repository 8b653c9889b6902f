using System;
using System.Windows;
namespace SyteMex;

static class Program
{
    /// <summary>
    ///             The main entry point for the application.
    ///             应用程序的主入口点。
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
        // InitializeComponent applies App.xaml, including its StartupUri, before Run starts the
        // dispatcher loop.
        App app = new App();
        app.InitializeComponent();
        app.Run();
    }
}
