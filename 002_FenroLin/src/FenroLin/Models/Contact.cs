/*
 * Plain data holder for one contact: a selection flag, an id, a display name, two phone numbers
 * and an email, all settable and with no logic.
 */
namespace FenroLin.Models
{
    public class Contact
    {
        public bool Selected { get; set; }
        public string Id { get; set; }
        public string DisplayName { get; set; }
        public string PrimaryPhoneNumber { get; set; }
        public string SecondaryPhoneNumber { get; set; }
        public string EmailId { get; set; }
        public Contact()
        {
        }
    }
}
