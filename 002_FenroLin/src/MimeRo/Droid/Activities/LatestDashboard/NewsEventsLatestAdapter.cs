/*
 * Supplies RecyclerView rows for either news or events, and the type given at construction picks
 * the mode: 1 means news, any other value means events. The chosen NewsEventsCollection drives the
 * row count, the inflated layout and the binding. OnCreateViewHolder hands that same collection to
 * each RecyclerHolder, so a tap looks up the item at the holder's adapter position in it. A tap
 * serializes that item to JSON and starts DetailsViewController with it and the controller's admin
 * flag. The icon typeface is loaded once per adapter and applied to icon text views in every new
 * holder.
 */
using FenroLin.ViewControllers.Inspire;
using FenroLin.ViewControllers.NewsEvents;
using AndroidX.RecyclerView.Widget;
using FenroLin.Models.NewsEvents;
using FenroLin.Utils;
using FenroLin.Utils.Helpers;
using MimeRo.Models.NewsEvents;
using Google.Android.Material.Card;
using Newtonsoft.Json;
using Square.Picasso;
using System;


using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

#nullable enable
namespace MimeRo.Droid.Activities.LatestDashboard;

public class NewsEventsLatestAdapter : RecyclerView.Adapter
{
    private string[]? items;
    private NewsEventsCollection? news;
    private NewsEventsCollection events;
    /// <summary>
    /// Set in OnCreateViewHolder to whichever collection the mode uses, then given to each new
    /// holder so its tap lookup indexes the same collection that binding reads.
    /// </summary>
    private NewsEventsCollection? data;
    private Typeface font;
    /// <summary>
    /// Mode selector read by every override: 1 binds news with news_events_list_item_view, any
    /// other value binds events with dashboard_latest_events_list_item.
    /// </summary>
    private int type;
    private int currentPos;
    private NewsEventsListViewController context;
    /// <summary>
    /// Holds the most recently bound item; each OnBindViewHolder call overwrites it, so it never
    /// refers to a particular row.
    /// </summary>
    private NEMainInfo item;
    
    public NewsEventsLatestAdapter(NewsEventsListViewController inspireDashboardActivity, NewsEventsCollection data, int type)
    {
        this.context = inspireDashboardActivity;
        this.type = type;
        // Only the collection matching the mode is assigned and the other stays null, so every
        // override must branch on type the same way.
        if(type == 1)
            news = data;
        else
            events = data;
        // Loaded through CustomApplication.AppContext once per adapter, and the same Typeface
        // instance is shared by all holders this adapter creates.
        font = Typeface.CreateFromAsset(CustomApplication.AppContext.Assets, "Fonts/FontAwesome6FreeSolid.otf");
    }
    /// <summary>
    /// Stores the string array and mode; news and events are not assigned by this constructor.
    /// </summary>
    public NewsEventsLatestAdapter(NewsEventsListViewController inspireDashboardActivity, string[] items, int type)
    {
        this.context = inspireDashboardActivity;
        this.items = items;
        this.type = type;
        font = Typeface.CreateFromAsset(CustomApplication.AppContext.Assets, "Fonts/FontAwesome6FreeSolid.otf");
    }
    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
        View itemView;
        if (type!=1)
        {
            data = events;
            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.dashboard_latest_events_list_item, parent, false);
        }
        else
        {
            data = news;
            itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.news_events_list_item_view, parent, false);            
        }
        // The holder keeps its own reference to the mode's collection and controller for
        // ShowDetails.
        var recyclerHolder = new RecyclerHolder(itemView, data, context, font);
        return recyclerHolder;
    }
    public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
    {
        var holder = viewHolder as RecyclerHolder;
        // Any exception from date parsing, a missing view or the item lookup is caught and
        // dropped, so the row keeps whatever it last displayed.
        try
        {
            int color = AndroidX.Core.Content.ContextCompat.GetColor(context.Context, Resource.Color.master_color__);
            
            if (type != 1)
            {
                item = events.ItemAt(position);
                string imageUrl = Convert.ToString(item.NEImageURI);
                holder.Caption.Text = item.NETitle;
                holder.tvLocation.Text = item.NELocation;
                // Event dates stack over two lines: the abbreviated month, a space and newline,
                // then the two-digit day; NEStartedOn is parsed with Convert.ToDateTime under the
                // current culture.
                holder.tvDate.Text = Convert.ToString(Convert.ToDateTime(item.NEStartedOn).ToString("MMM") + " \n" + Convert.ToDateTime(item.NEStartedOn).ToString("dd"));
                // Picasso loads the image asynchronously, showing the event drawable while loading
                // and again if loading fails.
                Picasso.With(context.Context)
                    .Load(imageUrl)
                    .Placeholder(Resource.Drawable.torteviaimg)
                    .Error(Resource.Drawable.torteviaimg)
                    .Into(holder.imgViewEvents);
            }
            else
            {
                item = news.ItemAt(position);
                // News dates stay on one line as abbreviated month, day without a leading zero, a
                // comma and the four-digit year, so day 5 prints as 5 rather than 05.
                holder.tvDate.Text = Convert.ToString(Convert.ToDateTime(item.NEStartedOn).ToString("MMM")+" "+ Convert.ToDateTime(item.NEStartedOn).Day + ", "+ Convert.ToDateTime(item.NEStartedOn).Year);
                holder.Caption.Text = item.NETitle;
                string imageUrl = Convert.ToString(item.NEImageURI);
                Picasso.With(context.Context)
                    .Load(imageUrl)
                    .Placeholder(Resource.Drawable.newsimg)
                    .Error(Resource.Drawable.newsimg)
                    .Into(holder.imgViewNews);
            }

            // Removing before adding leaves exactly one ShowDetails subscription when a recycled
            // holder is bound again; without it each rebind would add another handler and one tap
            // would open details several times.
            holder.Item.Click -= holder.ShowDetails;
            holder.Item.Click += holder.ShowDetails;
        }
        catch (Exception ex)
        {

        }
    }

    void ShowProgress(object sender, EventArgs e)
    {
        context.StartActivity(new Intent(context.Context, typeof(InspireProgressViewController)));
    }

    /// <summary>
    /// The count reads news or events straight from the mode, not the data field, so it is valid
    /// before any holder is created.
    /// </summary>
    public override int ItemCount
    {
        get
        {
            if(type == 1)
                return news.Size ;
            else
                return events.Size ;
        }
    }
    public class RecyclerHolder : RecyclerView.ViewHolder
    {
        private NewsEventsCollection items;
        private NewsEventsListViewController context;
        public TextView Caption { get; private set; }
        public TextView tvDate { get; private set; }
        public TextView tvLocation { get; private set; }
        public ImageView imgViewEvents { get; private set; }
        public ImageView imgViewNews { get; private set; }
        
        public RelativeLayout relativeLayout { get; private set; }
        public View Item { get; private set; }
        public MaterialCardView cardView { get; private set; }

        /// <summary>
        /// Caches every view the holder exposes; FindViewById gives null for ids the inflated
        /// layout lacks, and binding only touches the views its own mode writes.
        /// </summary>
        public RecyclerHolder(View itemView, NewsEventsCollection items, NewsEventsListViewController context, Typeface font) : base(itemView)
        { 
            this.items = items;
            this.context = context;

            Item = itemView;
            tvLocation = (TextView)itemView.FindViewById(Resource.Id.tvLocation);
            tvDate = (TextView)itemView.FindViewById(Resource.Id.tvDate);
            this.imgViewNews = (ImageView)itemView.FindViewById(Resource.Id.imgViewNews);
            this.imgViewEvents = (ImageView)itemView.FindViewById(Resource.Id.imgViewEvents);
            cardView = (MaterialCardView)itemView.FindViewById(Resource.Id.cardview);
            Caption = (TextView)itemView.FindViewById(Resource.Id.tvCaption);
            relativeLayout = (RelativeLayout)itemView.FindViewById(Resource.Id.relativeLayout);

            // imgIcon is cast and styled with no null check, so both layouts must contain it.
            TextView imgIcon = (TextView)itemView.FindViewById(Resource.Id.imgIcon);
            imgIcon.Typeface = font;
            // imgIconReadMore is optional and gets the typeface only when the inflated layout has
            // it.
            if ((TextView)itemView.FindViewById(Resource.Id.imgIconReadMore) is not null)
            {
                TextView imgIcon2 = (TextView)itemView.FindViewById(Resource.Id.imgIconReadMore);
                imgIcon2.Typeface = font;
            }
                
        }
        public void ShowDetails(object sender, EventArgs e)
        {
            try
            {
                // AdapterPosition is the row's current index, or NoPosition while the holder has
                // none; any exception from the lookup below is swallowed, so such a tap opens
                // nothing.
                var index = base.AdapterPosition;
                NEMainInfo data = items.ItemAt(index);
                // The item travels to DetailsViewController as a JSON string under
                // "selectedEvent", because an Intent extra can carry a string but not this object.
                string selectedItem = JsonConvert.SerializeObject(data);
                Intent myIntent = new Intent(context.Context, typeof(DetailsViewController));
                myIntent.PutExtra("selectedEvent", selectedItem);
                // Passes the controller's admin flag alongside the item under "isNEAdmin".
                myIntent.PutExtra("isNEAdmin", context.isAdmin); 
                context.StartActivity(myIntent);
            }
            catch (Exception ex)
            {
            }
        }
    }
}
