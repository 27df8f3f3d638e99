/*
 * Declares a memberless event type whose payload is a bool.
 */
using ObriRa.Common;

namespace ObriRa.Service
{
	public class ParamLoadedEvent : CompositePresentationEvent<bool>
	{

	}
}
