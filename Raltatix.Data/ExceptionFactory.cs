namespace Raltatix.Data
{
    /// <summary>
    /// 程序集Fuzon.Data的异常处理的抽象工厂类，该类使用抽象工厂模式。
    /// </summary>
    public class ExceptionFactory
    {
        /// <summary>
        /// 产生异常处理类的实例。
        /// </summary>
        /// <returns>具体处理类的实例</returns>
        public static IExceptionDeal CreateExceptionDealObject()
        {
            // Callers get only the IExceptionDeal interface, so the concrete type is chosen here
            // alone.
            return new ExceptionDeal();
        }
	}
}
