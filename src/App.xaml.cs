/*
 * Sets up the WPF application so that errors are reported and an update check runs at startup. The
 * constructor hooks Startup, whose handler registers handlers for unhandled UI dispatcher, task
 * and app-domain exceptions; each handler logs through GlobalParas.Log and shows a message box.
 * OnStartup raises Startup first, so those handlers are in place before CheckUpdate runs.
 * CheckUpdate reads two app settings, trims the assembly version, picks a language resource from a
 * per-user XML config and ends the process if the update dialog returns true. DoEvents lets queued
 * dispatcher work run without leaving the calling method.
 */
using Microsoft.Win32;
using System;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Calrebex.Debugging.Common;
using Calrebex.Debugging.Common.Help;
using Calrebex.Debugging.Common.Model;
using Calrebex.Debugging.SftUpdate;

namespace SyteMex;

/// <summary>
/// Interaction logic for App.xaml
/// </summary>
public partial class App : Application
{
    /// <summary>
    /// Cached once so that each DoEvents call reuses the same delegate.
    /// </summary>
    static readonly DispatcherOperationCallback exitFrameCallback = ExitFrame;
    /// <summary>
    /// 模拟form.DoEvents()，不阻塞线程
    /// </summary>
    public static void DoEvents()
    {
        DispatcherFrame frame = new DispatcherFrame();

        // Background priority is below input and render, so ExitFrame runs only after
        // higher-priority queued work has been processed, and then it ends the frame.
        DispatcherOperation dispatcherOperation = Dispatcher.CurrentDispatcher.BeginInvoke(
            DispatcherPriority.Background,
            exitFrameCallback,
            frame);
        // Runs a nested message loop that returns only when frame.Continue becomes false.
        Dispatcher.PushFrame(frame);

        // If the loop ended some other way, the queued callback is still pending, and aborting it
        // keeps it from firing later against a finished frame.
        if (dispatcherOperation.Status != DispatcherOperationStatus.Completed)
        {
            dispatcherOperation.Abort();
        }
    }

    static Object ExitFrame(Object state)
    {
        // State is the frame passed to BeginInvoke; any other object yields null and the callback
        // does nothing.
        DispatcherFrame frame = state as DispatcherFrame;
        if (frame != null)
            frame.Continue = false;
        return null;
    }

    public App()
    {
        this.Startup += this.AppStartup;
        this.Exit += this.AppExit;

    }


    private void AppStartup(object sender, StartupEventArgs e)
    {
        try
        {
            //UI线程未捕获异常处理事件（UI主线程）
            this.DispatcherUnhandledException += new DispatcherUnhandledExceptionEventHandler(this.App_DispatcherUnhandledException);
            //Task线程内未捕获异常处理事件
            TaskScheduler.UnobservedTaskException += new EventHandler<UnobservedTaskExceptionEventArgs>(this.TaskScheduler_UnobservedTaskException);
            //非UI线程未捕获异常处理事件(例如自己创建的一个子线程)
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(this.CurrentDomain_UnhandledException);
        }
        catch (Exception ex)
        {
            GlobalParas.Log.Error("应用程序发生错误：" + ex);
            MessageBox.Show("应用程序发生错误：" + ex.Message);
        }
    }
    private void AppExit(object sender, ExitEventArgs e)
    { }

    /// <summary>
    /// UI主线程异常处理 
    /// </summary>
    private void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
    {
        try
        {
            // Marking the exception handled stops WPF from shutting the application down after it.
            e.Handled = true;
            GlobalParas.Log.Error("UI线程发生错误：" + e.Exception);
            MessageBox.Show("UI线程发生错误：" + e.Exception.Message);
        }
        catch (Exception ex)
        {
            GlobalParas.Log.Error("UI线程发生致命错误：" + ex);
            MessageBox.Show("UI线程发生致命错误：" + ex.Message);
        }
    }
    /// <summary>
    /// 非UI线程异常处理
    /// </summary>
    private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        StringBuilder sbString = new StringBuilder();
        // When IsTerminating is true, the process ends after this handler whatever it does, so the
        // message says so.
        if (e.IsTerminating)
            sbString.Append("程序发生致命错误，将终止，请联系运营商！" + "\n");
        sbString.Append("捕获未处理异常：");

        // ExceptionObject is typed as object, so a non-Exception value is appended through its
        // ToString.
        if (e.ExceptionObject is Exception)
            sbString.Append(((Exception)e.ExceptionObject).Message);
        else
            sbString.Append(e.ExceptionObject);

        //日志记录
        GlobalParas.Log.Error("UI线程发生致命错误：" + sbString);

        MessageBox.Show("UI线程发生致命错误：" + sbString);
    }
    /// <summary>
    /// 兜底方案
    /// </summary>
    private void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
    {
        GlobalParas.Log.Error("非UI线程发生致命错误：" + e.Exception?.ToString());

        MessageBox.Show("非UI线程发生致命错误：" + e.Exception.Message);
        // Marks the exception as observed so that the runtime does not escalate it as unhandled.
        e.SetObserved();

    }



    protected override void OnStartup(StartupEventArgs e)
    {
        base.OnStartup(e);
        GlobalParas.Log.Info("开始打开调试工具");
        // While the update dialog is open there is no main window yet, so explicit shutdown keeps
        // its closing from ending the application.
        this.ShutdownMode = ShutdownMode.OnExplicitShutdown;
        CheckUpdate();
        this.ShutdownMode = ShutdownMode.OnMainWindowClose;
    }


    #region 升级相关

    /// <summary>
    /// 检查更新
    /// </summary>
    private void CheckUpdate()
    {
        try
        {
            // If a key is missing, ToString on null throws, and the catch below logs the error and
            // shows it.
            string appId = System.Configuration.ConfigurationManager.AppSettings["sftIdentity"].ToString();
            string configUrl = System.Configuration.ConfigurationManager.AppSettings["loginUrl"].ToString();
            string version = System.Windows.Application.ResourceAssembly.GetName().Version.ToString();
            version = version.Substring(0, version.LastIndexOf("."));
            SftUpdateWin win = new SftUpdateWin(version, appId, configUrl, 0, GetNeedLoadResName());
            // Environment.Exit ends the process at once with code 0, skipping the normal Exit
            // event path.
            if (win.ShowDialog() == true)
                Environment.Exit(0);
        }
        catch (Exception ex)
        {
            GlobalParas.Log.Error("检查更新发生错误：" + ex);
            MessageBox.Show("检查更新发生错误：" + ex.Message);
        }
    }

    private string GetNeedLoadResName()
    {
        string confFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Tuya\DRALATRA\DebugHelper.xml";
        // Returns null when the per-user config file is absent or cannot be read.
        if (!System.IO.File.Exists(confFile)) return null;
        var config = Function.ReadConfig<ConfigDataModel>(confFile);
        if (config == null) return null;
        // En_us maps to "en-us.xaml", and every other language maps to "zh-cn.xaml".
        return config.Language == Calrebex.Debugging.Common.Enum.LanguageType.En_us ? "en-us.xaml" : "zh-cn.xaml";
    }

    #endregion
}
