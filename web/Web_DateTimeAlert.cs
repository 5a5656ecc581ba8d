/*
 * Runs a background loop that notifies registered observers with the current time at a fixed
 * interval, for as long as an XML settings file allows it. Observers register through IObservable
 * and are held as handlers on the _alert event. Start launches a thread running Run, which rereads
 * the settings file on every pass, so edits to the file take effect without a restart. A failed
 * read sets isRun to false and ends the loop.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Threading;
using Raltatix.Tool;
namespace Raltatix.Web
{
    #region 观察者模式 begin
    public interface IObservable
    {

        void Register(IObserver anObserver);
        void UnRegister(IObserver anObserver);
    }
    public interface IObserver
    {
        void Alert(DateTime dt);
    }
    #endregion 观察者模式 end

    /// <summary>
    /// DateTimeAlert 的摘要说明
    /// </summary>
    public class DateTimeAlert : IObservable
    {
        public delegate void Alert(DateTime dt);
        protected event Alert _alert;
        private string filePath;         //XMl文件路径
        private bool isContinue;         //是否继续预警
        private int intervalTime;        //时间间隔
        private bool isRun;              //设置是否还能读取XML文件
        private bool isStop;             //设置是否停止预警

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="filePath"></param>
        public DateTimeAlert(string filePath)
        {
            this.filePath = filePath;
            // With an empty path nothing is read and isRun stays false, so a thread started later
            // exits at once.
            this.SetParameter();            //初始化参数
        }

        /// <summary>
        /// 初始化所有参数
        /// </summary>
        private void SetParameter()
        {
            try
            {
                if (filePath.Length > 0)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(filePath);//加载 XML 文件。
                    //加载时间间隔
                    XmlNode node = doc.SelectSingleNode("/auto/add[@key='DateTimeAlertInterval']");
                    // A missing key leaves node null; the resulting exception lands in the catch,
                    // which stops the loop.
                    this.intervalTime = Format.GetIntByObject(node.Attributes["value"].Value);
                    //是否继续预警
                    node = doc.SelectSingleNode("/auto/add[@key='IsDateTimeAlert']");
                    this.isContinue = Format.GetBoolByObject(node.Attributes["value"].Value);
                    //是否停止预警
                    node = doc.SelectSingleNode("/auto/add[@key='IsStopDateTimeAlert']");//SelectSingleNode() 方法选择与 XPath 表达式匹配的第一个 XmlNode
                    this.isStop = Format.GetBoolByObject(node.Attributes["value"].Value);
                    this.isRun = true;
                }
            }
            catch
            {
                this.isRun = false;
            }
        }
        #region 观察者模式方法 begin

        /// <summary>
        /// 注册,增加观察者
        /// </summary>
        /// <param name="observer">观察者</param>
        public void Register(IObserver observer)
        {
            // Registering the same observer twice makes it fire twice per tick, and UnRegister
            // removes one of those handlers.
            this._alert += new Alert(observer.Alert);
        }

        /// <summary>
        /// 卸载,减少观察者
        /// </summary>
        /// <param name="observer">观察者</param>
        public void UnRegister(IObserver observer)
        {
            this._alert -= new Alert(observer.Alert);
        }
        /// <summary>
        /// 对观察者发出通知
        /// </summary>
        /// <param name="dt">预警时间</param>
        protected void NotifyObservers(DateTime dt)
        {
            if (this._alert != null)
            {
                // Handlers run on the worker thread started by Start, not on a request thread.
                this._alert(dt);
            }
        }
        #endregion 观察者模式方法 end

        /// <summary>
        /// 启动线程
        /// </summary>
        public void Start()
        {
            ThreadStart Run = new ThreadStart(this.Run);
            Thread thd = new Thread(Run);//注册线程方法
            thd.Name = "DBAWalletAlert";
            thd.Start();//开启线程
        }
        /// <summary>
        /// 取消当前线程
        /// </summary>
        public void Stop()
        {
            // Aborts whichever thread calls it; when called from Run that is the worker thread, so
            // the loop ends.
            Thread.CurrentThread.Abort();
        }

        /// <summary>
        /// 在线程内执行的方法
        /// </summary>
        private void Run()
        {
            while (isRun)
            {
                SetParameter();
                if (isStop)
                {
                    // isStop is checked before notifying, so a pass with the stop flag set sends
                    // no alert.
                    Stop();     
                }
                if (isContinue)
                {
                    this.NotifyObservers(System.DateTime.Now);
                }
                if (intervalTime > 0)
                {
                    // The interval is in seconds, so 30 sleeps 30000 ms. Zero or less skips the
                    // sleep, and the loop repeats straight away.
                    Thread.Sleep(intervalTime * 1000);
                }
            }
        }

    }
}
