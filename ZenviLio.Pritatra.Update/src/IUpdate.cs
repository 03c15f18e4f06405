/*
 * Internal contract declaring a single parameterless Update operation that returns nothing.
 */
namespace ZenviLio.Pritatra.Update
{
    interface IUpdate
    {
        void Update();
    }
}
