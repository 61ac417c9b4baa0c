/*
 * Chooses, on the first read of Instance, between two process-wide handler singletons according to
 * the flag fixed at construction. It caches the choice, so later reads return the same object.
 */
namespace Pritatro.Common.Communication.CommonUtil
{
    public class EltazoHandlerProvider : IEltazoHandlerProvider
    {
        private IEltazoHandler _instance;
        private readonly bool _isCpsLite;

        public EltazoHandlerProvider(bool isCpsLite)
        {
            _isCpsLite = isCpsLite;
        }

        public IEltazoHandler Instance
        {
            get
            {
                if (_instance == null)
                {
                    if (_isCpsLite)
                    {
                        _instance = EltazoXmlHandlerLite.Instance;
                    }
                    else
                    {
                        _instance = EltazoXmlHandler.Instance;
                    }
                }
                return _instance;
            }
        }
    }
}
