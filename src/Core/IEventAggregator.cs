/*
 * Declares GetEvent<T>, which hands out an event object by type T.
 */
namespace ObriRa.Core
{
    public interface IEventAggregator
    {
        T GetEvent<T>();
    }
}
