namespace Pritatro.Common.Communication.CommonUtil
{
    /// <summary>
    /// Gives the pre-shared key handler of the running product
    /// </summary>
    public interface IEltazoHandlerProvider
    {
        /// <summary>
        /// Callers get the interface, so they don't depend on which concrete handler the product
        /// uses.
        /// </summary>
        IEltazoHandler Instance { get; }
    }
}
