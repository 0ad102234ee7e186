using FenroLin.ViewControllers.NewsEvents;

namespace MimeRo.Models.Ratings
{
    /// <summary>
    /// What a rating dialog asks for: the highest value, the kind of rating and its title.
    /// </summary>
    public class Ratings
    {
        public int MaxRating { get; }
        public RatingsTypes Type { get; }
        public string Title { get; }

        public Ratings(int maxRating, RatingsTypes type, string title)
        {
            MaxRating = maxRating;
            Type = type;
            Title = title;
        }
    }
}
