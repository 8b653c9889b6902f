/*
 * Drives the main window: on construction it builds the tool-to-page factory table, prepares the
 * data folders and XML config file, loads the language resource dictionary, sets the title and
 * loads the page for the saved tool type. Configuration lives in the shared
 * GlobalParas.CurrentConf and is written back to confFile after each language or tool change. Menu
 * commands switch language, swap the tool page, export logs, open web links or forward requests
 * through the MvvmLight Messenger. Page loading runs in the background, builds the Frame on the UI
 * dispatcher and waits for it before saving the new tool type.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Calrebex.Debugging.Common;
using Calrebex.Debugging.Common.Enum;
using Calrebex.Debugging.Common.Help;
using Calrebex.Debugging.Common.Model;
using Calrebex.Styles.Operation;
using SyteMex.Model;

namespace SyteMex.ViewModel
{
    public class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// Current language dictionary, also published as SingletonInfo.globalresdic, which every
        /// localized message and the title are read from.
        /// </summary>
        ResourceDictionary resdic;
        /// <summary>
        /// Full path of DebugHelper.xml; it stays null until Create runs, so SetResource and
        /// SaveConfigInfo must come after it.
        /// </summary>
        string confFile;
        /// <summary>
        /// 工具类型和页面映射
        /// </summary>
        Dictionary<ToolType, Func<ToolType, Page>> pageDict;
        /// <summary>
        /// Full assembly version string, kept so the title can be rebuilt after a language switch.
        /// </summary>
        string ver;
        /// <summary>
        /// The order matters: Create sets confFile before SetResource reads the config, SetResource
        /// fills the global dictionary that InitVersion reads the title from, and LoadFuncPage
        /// needs CurrentConf. Any exception is logged and shown as a message, and the steps after
        /// it do not run.
        /// </summary>
        public MainViewModel()
        {
            try
            {
                InitPageDict();

                InitMaxShowNum();
                _mainModel = new MainWindowModel();
                _mainModel.IotUrl = FileHelp.GetAppSetting("iotUrl");
                Create();
                SetResource();
                InitVersion();
                // At startup MyControlFrame is still null, so the same-tool shortcut in
                // LoadFuncPage does not skip this first load.
                LoadFuncPage(GlobalParas.CurrentConf.ToolType);
            }
            catch (Exception ex)
            {
                GlobalParas.Log.Error("初始化加载页面出错：" + ex?.ToString());
                Messenger.Default.Send(ex.Message, GlobalMessageCmd.SendCommonMessageShow);
            }
        }

        /// <summary>
        /// 初始化版本号
        /// </summary>
        private void InitVersion()
        {
            ver = Application.ResourceAssembly.GetName().Version.ToString();
            MainModel.TitleVersion = SingletonInfo.GetInstance().globalresdic["Title_SoftName"].ToString() + " V" + ver.Substring(0, ver.LastIndexOf("."));
        }
        /// <summary>
        /// 初始化最大显示记录条数
        /// </summary>
        private void InitMaxShowNum()
        {
            try
            {
                var maxShowNumStr = FileHelp.GetAppSetting("maxShowNum");
                if (string.IsNullOrEmpty(maxShowNumStr))
                {
                    GlobalParas.Log.Warn("信息展示最大条数：maxShowNum未设置");
                    return;
                }
                // A value of 0 or less leaves GlobalParas.MaxShowNum unchanged; a non-numeric
                // value such as abc makes int.Parse throw, and the catch only logs it.
                if (int.Parse(maxShowNumStr) > 0)
                {
                    GlobalParas.MaxShowNum = int.Parse(maxShowNumStr);
                }
            }
            catch (Exception ex)
            {
                GlobalParas.Log.Error("信息展示最大条数，maxShowNum数据错误：" + ex?.ToString());
            }
        }

        /// <summary>
        /// 初始化页面工厂
        /// </summary>
        private void InitPageDict()
        {
            pageDict = new Dictionary<ToolType, Func<ToolType, Page>>();
            // Each entry holds CreatePage of its own MainPage instance, created once here; the
            // factory receives the tool type, so one page class serves several keys, such as the
            // three ZigBee types.
            pageDict.Add(ToolType.Zigbee_CALREBEX_WIFI, new Calrebex.Debugging.ZigBee.View.MainPage().CreatePage);
            pageDict.Add(ToolType.Zigbee_WIFI_COEXIST, new Calrebex.Debugging.ZigBee.View.MainPage().CreatePage);
            pageDict.Add(ToolType.Sigmesh_ZIGBEE_WIFI, new Calrebex.Debugging.ZigBee.View.MainPage().CreatePage);
            pageDict.Add(ToolType.Gateway, new Calrebex.Debugging.Gateway.View.MainPage().CreatePage);
            pageDict.Add(ToolType.Ble_BLE, new Calrebex.Debugging.BLE.View.MainPage().CreatePage);
            pageDict.Add(ToolType.Ble_ZIGBEE, new Calrebex.Debugging.BLE.View.MainPage().CreatePage);
            pageDict.Add(ToolType.Ble_ZIGBEE_WIFI, new Calrebex.Debugging.BLE.View.MainPage().CreatePage);
            pageDict.Add(ToolType.Wifi_WIFI, new Calrebex.Debugging.WiFi.View.MainPage().CreatePage);
            pageDict.Add(ToolType.Wifi_WIFI_BT, new Calrebex.Debugging.WiFi.View.MainPage().CreatePage);
            pageDict.Add(ToolType.Wifi_WIFI_ZIGBEE, new Calrebex.Debugging.WiFi.View.MainPage().CreatePage);
            pageDict.Add(ToolType.NB, new Calrebex.Debugging.NB.View.MainPage().CreatePage);
            pageDict.Add(ToolType.SMesh, new Calrebex.Debugging.DorriLix.View.MainPage().CreatePage);
            pageDict.Add(ToolType.Wifi_WIFI_BT_TestTool, new Calrebex.Debugging.WiFi.View.MainPage().CreatePage);
            pageDict.Add(ToolType.CAT1, new Calrebex.Debugging.CAT.View.MainPage().CreatePage);
        }
        private Frame _myControlFrame;
        /// <summary>
        /// Bound by the main window; a new Frame is assigned on each tool load, and while it is
        /// null LoadFuncPage knows no page has been shown yet.
        /// </summary>
        public Frame MyControlFrame
        {
            get { return _myControlFrame; }
            set { _myControlFrame = value;RaisePropertyChanged(() => MyControlFrame); }
        }

        /// <summary>
        /// 设置资源文件
        /// </summary>
        private void SetResource()
        {
            // A null result falls back to a default ConfigDataModel, which is written straight
            // back to confFile.
            GlobalParas.CurrentConf = confFile.ReadConfig<ConfigDataModel>();
            if (GlobalParas.CurrentConf == null)
            {
                GlobalParas.Log.Info("程序启动时，DebugHelper.xml文件内容为空，采用默认配置");
                GlobalParas.CurrentConf = new ConfigDataModel();
                SaveConfigInfo();
            }
            resdic = new ResourceDictionary();
            var lan = string.Empty;
            // Only En_us selects the English dictionary; every other language value uses Chinese,
            // and HandyControlOperation is switched to match.
            if (GlobalParas.CurrentConf.Language == LanguageType.En_us)
            {
                lan = @"Language/en-us.xaml";

                ChangeHandyControlLanguage(LanguageType.En_us);
            }
            else
            {
                lan = @"Language/zh-cn.xaml";
                ChangeHandyControlLanguage(LanguageType.Zh_cn);
            }
            resdic.Source = new Uri("pack://application:,,,/Calrebex.Styles;component/" + lan, UriKind.Absolute);

            // The language dictionary is appended last. LanguageCn and LanguageEn remove
            // MergedDictionaries.Last(), which relies on it still being the final entry.
            Application.Current.Resources.MergedDictionaries.Add(resdic);
            SingletonInfo.GetInstance().globalresdic = resdic;
        }
        /// <summary>
        /// 切换中文主题
        /// </summary>
        private void LanguageCn()
        {
            // Returns at once when Chinese is already active, so repeated clicks do not remove a
            // dictionary.
            if (GlobalParas.CurrentConf.Language == LanguageType.Zh_cn)
            {
                return;
            }

            // Drops the current language dictionary and adds the Chinese one, so later lookups
            // resolve to the new strings.
            Application.Current.Resources.MergedDictionaries.Remove(Application.Current.Resources.MergedDictionaries.Last());
            resdic = new ResourceDictionary();
            resdic.Source = new Uri("pack://application:,,,/Calrebex.Styles;component/Language/zh-cn.xaml", UriKind.Absolute);
            Application.Current.Resources.MergedDictionaries.Add(resdic);
            SingletonInfo.GetInstance().globalresdic = resdic;
            // The language is stored and CurrentConf written to confFile before other parts are
            // notified, so the choice persists across restarts.
            GlobalParas.CurrentConf.Language = LanguageType.Zh_cn;
            SaveConfigInfo();
            GlobalParas.CurrentConf.Language = LanguageType.Zh_cn;
            FileHelp.SaveFile(GlobalParas.CurrentConf.XmlSerialize(), confFile);
            // Listeners of LanguageChangeCmd receive Zh_cn; the title is rebuilt last because it
            // reads from the dictionary swapped in above.
            Messenger.Default.Send(LanguageType.Zh_cn, GlobalMessageCmd.LanguageChangeCmd);
            DebugHelp.GetDebugHelperName(GlobalParas.CurrentConf.ToolType);
            ChangeHandyControlLanguage(LanguageType.Zh_cn);
            MainModel.TitleVersion = SingletonInfo.GetInstance().globalresdic["Title_SoftName"].ToString() + " V" + ver.Substring(0, ver.LastIndexOf("."));
        }
        /// <summary>
        /// 切换英文主题
        /// </summary>
        private void LanguageEn()
        {
            // Same steps as LanguageCn for English: returns when English is active, otherwise
            // swaps the last merged dictionary for en-us.xaml, saves the config, broadcasts En_us
            // and rebuilds the title.
            if (GlobalParas.CurrentConf.Language == LanguageType.En_us)
            {
                return;
            }
            Application.Current.Resources.MergedDictionaries.Remove(Application.Current.Resources.MergedDictionaries.Last());
            resdic = new ResourceDictionary();
            resdic.Source = new Uri("pack://application:,,,/Calrebex.Styles;component/Language/en-us.xaml", UriKind.Absolute);
            Application.Current.Resources.MergedDictionaries.Add(resdic);
            SingletonInfo.GetInstance().globalresdic = resdic;
            GlobalParas.CurrentConf.Language = LanguageType.En_us;
            SaveConfigInfo();
            GlobalParas.CurrentConf.Language = LanguageType.En_us;
            FileHelp.SaveFile(GlobalParas.CurrentConf.XmlSerialize(), confFile);
            Messenger.Default.Send(LanguageType.En_us, GlobalMessageCmd.LanguageChangeCmd);
            DebugHelp.GetDebugHelperName(GlobalParas.CurrentConf.ToolType);
            ChangeHandyControlLanguage(LanguageType.En_us);
            MainModel.TitleVersion = SingletonInfo.GetInstance().globalresdic["Title_SoftName"].ToString() + " V" + ver.Substring(0, ver.LastIndexOf("."));
        }

        /// <summary>
        /// Maps the language to the culture name HandyControlOperation takes: en for English, zh-cn
        /// for anything else.
        /// </summary>
        private void ChangeHandyControlLanguage(LanguageType type)
        {
            if (type == LanguageType.En_us)
            {
                HandyControlOperation.ChangeLanguage("en");
            }
            else
                HandyControlOperation.ChangeLanguage("zh-cn");


        }

        /// <summary>
        /// 修改默认的配置
        /// </summary>
        /// <param name="value"></param>
        private void SaveConfig(string value)
        {
            System.Configuration.Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            configuration.AppSettings.Settings["defalueLanguage"].Value = value;
            configuration.Save();
        }
        /// <summary>
        /// 打开发送数据窗口
        /// </summary>
        private void SendDataSet()
        {
            // Only sends the current tool type with OpenSetWindowCmd; whoever handles that message
            // opens the window.
            Messenger.Default.Send(GlobalParas.CurrentConf.ToolType, GlobalMessageCmd.OpenSetWindowCmd);
        }
        /// <summary>
        /// 加载当前工具页面
        /// </summary>
        /// <param name="type"></param>
        private void LoadFuncPage(ToolType type)
        {
            // Everything below runs on a thread-pool task, so the caller returns at once and the
            // UI thread stays free while this code waits.
            Task.Run(() =>
            {

                try
                {
                    // Skips reloading the tool already shown; CurrentConf.ToolType still holds the
                    // previous tool here because it is updated only after a load completes.
                    if (type == GlobalParas.CurrentConf.ToolType && MyControlFrame != null)
                    {
                        return;
                    }
                    // An empty table or an unknown type shows the localized Msg_ToolTypeErr
                    // message and leaves the current page and saved tool unchanged.
                    if (pageDict == null || pageDict.Count <= 0)
                    {
                        Messenger.Default.Send(SingletonInfo.GetInstance().globalresdic["Msg_ToolTypeErr"].ToString(), GlobalMessageCmd.SendCommonMessageShow);

                        return;
                    }
                    if (!pageDict.ContainsKey(type))
                    {
                        Messenger.Default.Send(SingletonInfo.GetInstance().globalresdic["Msg_ToolTypeErr"].ToString(), GlobalMessageCmd.SendCommonMessageShow);

                        return;
                    }
                    // Tells DebuggingAssistantChangeCmd listeners that a page switch is starting,
                    // then shows the waiting indicator before the page is built.
                    Messenger.Default.Send("", GlobalMessageCmd.DebuggingAssistantChangeCmd);
                    MainModel.IsShowWaiting = true;
                    // 主页面加载以后，更新菜单命令执行会卡界面，提示界面延迟500毫秒显示，保证主页面加载以后，界面没有卡顿出现
                    Thread.Sleep(500);

                    // Set in the finally block of the posted delegate, so the polling loop below
                    // ends even when page creation throws.
                    bool isLoadOk = false;
                    ThreadPool.QueueUserWorkItem((e) =>
                    {
                        //切换线程上下文
                        SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(Application.Current.Dispatcher));
                        // Posting through a DispatcherSynchronizationContext queues the delegate
                        // on the application dispatcher, so the Frame and page are created on the
                        // UI thread, as WPF elements require.
                        SynchronizationContext.Current.Post(p =>
                        {
                            try
                            {
                                // A new borderless Frame wraps the page from the factory;
                                // assigning MyControlFrame raises the change so the window shows
                                // it.
                                MyControlFrame = new Frame()
                                {
                                    Content = pageDict[type].Invoke(type),
                                    BorderThickness = new System.Windows.Thickness(0)
                                };
                                MainModel.LeftMsgBackColor = "#19191A";
                            }
                            catch (Exception ex)
                            {
                                GlobalParas.Log.Error("创建主界面异常：" + ex?.ToString());
                            }
                            finally
                            {
                                isLoadOk = true;
                            }

                        }, null);
                    });
                    // Blocks only this background task, polling every 100 ms until the posted
                    // delegate has run on the UI thread.
                    while (!isLoadOk)
                    {
                        Thread.Sleep(100);
                        if (isLoadOk)
                        {
                            break;
                        }
                    }
                    // The new tool type is stored and written to confFile only after the page
                    // step, so a restart reopens the same tool.
                    GlobalParas.CurrentConf.ToolType = type;
                    SaveConfigInfo();
                    DebugHelp.GetDebugHelperName(type);

                    GC.Collect(); // 垃圾回收机制
                }
                catch (Exception ex)
                {
                    GlobalParas.Log.Error("加载主界面异常：" + ex?.ToString());
                    Messenger.Default.Send(ex.Message, GlobalMessageCmd.SendCommonMessageShow);
                }
                finally
                {
                    // Runs on success, early return or error, so the waiting indicator is hidden
                    // whatever path the load took.
                    if (MainModel.IsShowWaiting)
                    {
                        MainModel.IsShowWaiting = false;
                    }
                }


            });


        }
        /// <summary>
        /// 加载页面
        /// </summary>
        private void LoadPage(ToolType type)
        {
            // Target of LoadPageCommand; the command parameter is passed through as the tool type.
            LoadFuncPage(type);
        }
        /// <summary>
        /// 打开关于页面
        /// </summary>
        private void OpenAbout()
        {
            Messenger.Default.Send("", GlobalMessageCmd.OpenAboutWinCmd);
        }
        /// <summary>
        /// 跳转到帮助文档
        /// </summary>
        private void ToHelpDoc()
        {
            try
            {
                // The address comes from the helpDocUrl app setting and Process.Start hands it to
                // the shell; a missing value shows Msg_HelpDocNull instead.
                var helpDocUrl = FileHelp.GetAppSetting("helpDocUrl");
                if (string.IsNullOrEmpty(helpDocUrl))
                {
                    Messenger.Default.Send(SingletonInfo.GetInstance().globalresdic["Msg_HelpDocNull"].ToString(), GlobalMessageCmd.SendCommonMessageShow);
                    return;
                }
                System.Diagnostics.Process.Start(helpDocUrl);
            }
            catch (Exception ex)
            {
                Messenger.Default.Send(ex.Message, GlobalMessageCmd.SendCommonMessageShow);
                GlobalParas.Log.Error("打开帮助网址失败：" + ex?.ToString());
            }
        }
        /// <summary>
        /// 软件升级
        /// </summary>
        private void UpgradeSoftware()
        {
            Messenger.Default.Send("", GlobalMessageCmd.UpgradeSoftwareCmd);
        }
        /// <summary>
        /// 导出日志
        /// </summary>
        private void ExportLog()
        {
            // An empty result from SelectFolder ends the export without a message.
            var selectPath = FileHelp.SelectFolder();
            if (string.IsNullOrEmpty(selectPath))
            {
                return;
            }
            // Logs are read from a fixed folder under the user's application-data directory; a
            // missing folder or one with no files shows Msg_LogNull.
            string logPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Tuya\DRALATRA\logs";
            if (!Directory.Exists(logPath))
            {
                Messenger.Default.Send(SingletonInfo.GetInstance().globalresdic["Msg_LogNull"].ToString(), GlobalMessageCmd.SendCommonMessageShow);

                return;
            }
            DirectoryInfo di = new DirectoryInfo(logPath);
            var files = di.GetFiles();//输出文件 

            if (files.Length == 0)
            {
                Messenger.Default.Send(SingletonInfo.GetInstance().globalresdic["Msg_LogNull"].ToString(), GlobalMessageCmd.SendCommonMessageShow);

                return;
            }
            try
            {
                foreach (var item in files)
                {
                    // Overwrites same-named files, so exporting twice to one folder replaces the
                    // earlier copies; a failed copy stops the loop and shows the error.
                    File.Copy(item.FullName, Path.Combine(selectPath, item.Name), true);
                }
                Messenger.Default.Send(SingletonInfo.GetInstance().globalresdic["Msg_LogSuccess"].ToString(), GlobalMessageCmd.SendCommonMessageShow);

                // Opens, with its default program, the copy of the last file in the GetFiles
                // array.
                System.Diagnostics.Process.Start(Path.Combine(selectPath, files[files.Length - 1].Name));
            }
            catch (Exception ex)
            {
                Messenger.Default.Send(ex.Message, GlobalMessageCmd.SendCommonMessageShow);
                GlobalParas.Log.Error("导出日志失败：" + ex?.ToString());
            }
        }
        /// <summary>
        /// 跳转到联动工单
        /// </summary>
        private void ToLinkageSheet()
        {
            try
            {
                // Same pattern as ToHelpDoc, reading the linkageSheet setting and showing
                // Msg_LinkageSheetNull when it is missing.
                var url = FileHelp.GetAppSetting("linkageSheet");
                if (string.IsNullOrEmpty(url))
                {
                    Messenger.Default.Send(SingletonInfo.GetInstance().globalresdic["Msg_LinkageSheetNull"].ToString(), GlobalMessageCmd.SendCommonMessageShow);
                    return;
                }
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception ex)
            {
                Messenger.Default.Send(ex.Message, GlobalMessageCmd.SendCommonMessageShow);
                GlobalParas.Log.Error("打开联动工单网址失败：" + ex?.ToString());
            }
        }
        /// <summary>
        /// 保存配置信息
        /// </summary>
        private void SaveConfigInfo()
        {
            // Serializes the whole shared config to XML and writes it to confFile, so it depends
            // on Create having set that path.
            FileHelp.SaveFile(GlobalParas.CurrentConf.XmlSerialize(), confFile);
        }
        /// <summary>
        /// 创建配置和存储文件
        /// </summary>
        private void Create()
        {
            // Builds the data folder tree under application data: a root folder, the debug folder
            // inside it and a HexData folder inside that, creating each one that is missing.
            GlobalParas.RootPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Tuya";

            GlobalParas.CalrebexDebugPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Tuya\DRALATRA";
            GlobalParas.CalrebexHexSendPath = GlobalParas.CalrebexDebugPath + @"\HexData";
            if (!Directory.Exists(GlobalParas.RootPath))
            {
                Directory.CreateDirectory(GlobalParas.RootPath);
            }
            if (!Directory.Exists(GlobalParas.CalrebexDebugPath))
            {
                Directory.CreateDirectory(GlobalParas.CalrebexDebugPath);
            }
            if (!Directory.Exists(GlobalParas.CalrebexHexSendPath))
            {
                Directory.CreateDirectory(GlobalParas.CalrebexHexSendPath);
            }
            // Default settings and config files are written only when absent, so existing files
            // survive restarts.
            confFile = Path.Combine(GlobalParas.CalrebexDebugPath, "DebugHelper.xml");
            if (!File.Exists(FileHelp.SettingPath()))
            {
                FileHelp.SaveSettingFile(new SendDataSetModel().XmlSerialize());
            }
            if (!File.Exists(confFile))
            {
                ConfigDataModel defaultConf = new ConfigDataModel();
                FileHelp.SaveFile(defaultConf.XmlSerialize(), confFile);
            }
        }
        private MainWindowModel _mainModel;
        public MainWindowModel MainModel
        {
            get { return _mainModel; }
            set { 
                _mainModel = value;
                RaisePropertyChanged(() => MainModel); }
        }

        private RelayCommand languageCnCommand;
        public RelayCommand LanguageCnCommand
        {
            get
            {
                // Returns the stored command when one was assigned; otherwise a new RelayCommand
                // bound to LanguageCn is built on each read. The command properties below follow
                // the same pattern.
                return languageCnCommand ?? new RelayCommand(LanguageCn);
            }
            set
            {
                languageCnCommand = value;
            }
        }

        private RelayCommand languageUsCommand;
        public RelayCommand LanguageUsCommand
        {
            get
            {
                return languageUsCommand ?? new RelayCommand(LanguageEn);
            }
            set
            {
                languageUsCommand = value;
            }
        }
        private RelayCommand sendDataSetCommand;
        public RelayCommand SendDataSetCommand
        {
            get
            {
                return sendDataSetCommand ?? new RelayCommand(SendDataSet);
            }
            set
            {
                sendDataSetCommand = value;
            }
        }
        private RelayCommand<ToolType> loadPageCommand;
        public RelayCommand<ToolType> LoadPageCommand
        {
            get
            {
                // The generic command passes its bound ToolType parameter on to LoadPage.
                return loadPageCommand ?? new RelayCommand<ToolType>(LoadPage);
            }
            set
            {
                loadPageCommand = value;
            }
        }

        private RelayCommand aboutCommand;
        public RelayCommand AboutCommand
        {
            get
            {
                return aboutCommand ?? new RelayCommand(OpenAbout);
            }
            set
            {
                aboutCommand = value;
            }
        }
        private RelayCommand helpDocCommand;
        public RelayCommand HelpDocCommand
        {
            get
            {
                return helpDocCommand ?? new RelayCommand(ToHelpDoc);
            }
            set
            {
                helpDocCommand = value;
            }
        }
        private RelayCommand upgradeCommand;
        public RelayCommand UpgradeCommand
        {
            get
            {
                return upgradeCommand ?? new RelayCommand(UpgradeSoftware);
            }
            set
            {
                upgradeCommand = value;
            }
        }

        private RelayCommand exportLogCommand;
        public RelayCommand ExportLogCommand
        {
            get
            {
                return exportLogCommand ?? new RelayCommand(ExportLog);
            }
            set
            {
                exportLogCommand = value;
            }
        }

        private RelayCommand linkageSheetCommand;
        public RelayCommand LinkageSheetCommand
        {
            get
            {
                return linkageSheetCommand ?? new RelayCommand(ToLinkageSheet);
            }
            set
            {
                linkageSheetCommand = value;
            }
        }
    }
}
