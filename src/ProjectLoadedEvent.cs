/*
 * Defines an event type with a bool payload and no added members.
 */
using ObriRa.Common;

namespace ObriRa.Service
{
    public class ProjectLoadedEvent : CompositePresentationEvent<bool>
    {

    }
}
