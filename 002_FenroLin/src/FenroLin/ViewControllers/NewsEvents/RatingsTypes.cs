/*
 * Distinguishes the two rating types, RateEvent and VoteEvent.
 */
namespace FenroLin.ViewControllers.NewsEvents
{
    public enum RatingsTypes
    {
        RateEvent,
        VoteEvent,
    }
}
