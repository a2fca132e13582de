/*
 * Mutable holder that a coroutine fills in so the caller can read its result.
 */
namespace Core.Managers
{
    public class CoroutineParam
    {
        public object param;
    }
}
