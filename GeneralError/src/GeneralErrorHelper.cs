/*
 * Guard helpers that each test one condition on a value and throw a GeneralException built from
 * the caller's error code when that condition holds. Otherwise they return without effect.
 */
namespace GeneralError
{
    using System.Threading;

    public static class GeneralErrorHelper
    {
        public static void CheckIfParameterIsNull(object parameter, GeneralErrorCode errorCode)
        {
            if (parameter == null)
            {
                throw new GeneralException(errorCode);
            }
        }

        /// <summary>
        /// Rejects only exact zero; negative values pass.
        /// </summary>
        public static void CheckIfParameterIsZero(int parameter, GeneralErrorCode errorCode)
        {
            if (parameter == 0)
            {
                throw new GeneralException(errorCode);
            }
        }

        /// <summary>
        /// Throws when the flag is false, so callers pass the condition that must hold.
        /// </summary>
        public static void CheckIfParameterIsFalse(bool parameter, GeneralErrorCode errorCode)
        {
            if (!parameter)
            {
                throw new GeneralException(errorCode);
            }
        }

        /// <summary>
        /// Inverse of the null check: it passes only on null and throws for any assigned value.
        /// </summary>
        public static void CheckIfParameterIsNotNull(object parameter, GeneralErrorCode errorCode)
        {
            if (parameter != null)
            {
                throw new GeneralException(errorCode);
            }
        }

        /// <summary>
        /// Throws when the thread is not alive, whether it has not started or has finished. A null
        /// workThread fails on IsAlive with NullReferenceException, not a GeneralException.
        /// </summary>
        public static void CheckIfThreadIsAlive(Thread workThread, GeneralErrorCode errorCode)
        {
            if (!workThread.IsAlive)
            {
                throw new GeneralException(errorCode);
            }
        }

        /// <summary>
        /// Throws when the flag is true, so callers pass the condition that must not hold.
        /// </summary>
        public static void CheckIfParameterIsTrue(bool parameter, GeneralErrorCode errorCode)
        {
            if (parameter)
            {
                throw new GeneralException(errorCode);
            }
        }
    }
}
