using FenroLin.ViewControllers.NewsEvents;

namespace MimeRo.Models.Ratings
{
    /// <summary>
    /// What a rating dialog asks for: the highest value and its title.
    /// </summary>
    public class Ratings
    {
        public int MaxRating { get; }
        public string Title { get; }

        public Ratings(int maxRating, RatingsTypes type, string title)
        {
            MaxRating = maxRating;
            Title = title;
        }
    }
}
