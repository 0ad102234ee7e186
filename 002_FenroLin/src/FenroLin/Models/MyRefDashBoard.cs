/*
 * One dashboard tile per campaign: name, icon, position color and number of open positions.
 */
using FenroLin.Models;


namespace FenroLin.Models
{
    public class MyRefDashBoard
    {
        public string CampaignName { get; set; }
        public string CampaignIcon { get; set; }
        public string PositionColor { get; set; }
        public int NoOfPositions { get; set; }
    }
}
