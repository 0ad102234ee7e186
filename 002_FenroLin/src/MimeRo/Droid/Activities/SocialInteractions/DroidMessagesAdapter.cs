/*
 * Shows a chat-style list of SocialMessage rows in a RecyclerView, reading every item from a
 * shared MessagesAdapter instead of keeping its own list. GetItemViewType compares each message
 * with the one before it. The first message of a run by one sender gets type 1, a full row with
 * name, time, photo and text. Each later message by that sender gets type 2, a compact row with
 * only time and text. OnCreateViewHolder inflates the layout for that type, and OnBindViewHolder
 * hands the shared adapter and the position to the holder, which fetches its own item.
 */
using System.Collections.Generic;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using FenroLin.SQLiteTables.SocialInteractions;
using FenroLin.ViewModels.SocialInteractions;
using MimeRo.Models;
using Refractored.Controls;
using Square.Picasso;
using static Resource.Drawable;


namespace MimeRo.Droid.Activities.SocialInteractions
{
    public class DroidMessagesAdapter : AndroidX.RecyclerView.Widget.RecyclerView.Adapter
    {
        /// <summary>
        /// Shared source of the items: ItemCount, the view-type check and both holders' BindData
        /// all read from it, so changes made through it show up in this list.
        /// </summary>
        public MessagesAdapter MsgAdapter;
        private int connectId;

        public DroidMessagesAdapter(MessagesAdapter adapter)
        {
            MsgAdapter = adapter;
            connectId = EmployeeData.GetInstance().FenroLinId;
        }

        public override int ItemCount
        {
            get { return MsgAdapter.ItemCount; }
        }

        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            // The holder's type follows the number GetItemViewType returned, so the cast matches;
            // a type other than 1 or 2 leaves the holder unbound.
            if (holder.ItemViewType == 1)
            {
                var mHolder = holder as MessagesVH;
                mHolder.BindData(MsgAdapter, position);
            }
            else if (holder.ItemViewType == 2)
            {
                var cHolder = holder as ContinueMessagesVH;
                cHolder.BindData(MsgAdapter, position);
            }
        }

        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent,
            int viewType)
        {
            // The numbers here must match those from GetItemViewType: 1 for a full row, 2 for a
            // continuation row; any other number gets no holder.
            if (viewType == 1)
            {
                View itemView = LayoutInflater.FromContext(parent.Context)
                    .Inflate(Resource.Layout.messages_row_item, parent, false);
                MessagesVH viewHolder = new MessagesVH(itemView);
                return viewHolder;
            }
            else if (viewType == 2)
            {
                View itemView = LayoutInflater.FromContext(parent.Context)
                    .Inflate(Resource.Layout.messages_row_item_continue, parent, false);
                ContinueMessagesVH viewHolder = new ContinueMessagesVH(itemView);
                return viewHolder;
            }

            return null;
        }

        /// <summary>
        /// Example: messages from senders with ids 5, 5 and 7, all of the same kind, give types 1,
        /// 2 and 1, because only the second repeats the sender before it.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            SocialMessage item = MsgAdapter.GetItemAt(position);
            SocialMessage item1 = MsgAdapter.GetItemAt(position - 1);

            // At position 0 the lookup asks for index -1; a null previous item is taken as the
            // start of a group and gets a full row.
            if (item1 == null)
            {
                return 1;
            }
            else
            {
                // Rows join a group only when both the IsEmployee flag and FenroLinId
                // match, so equal ids of different kinds still start a new group.
                if (item1.IsEmployee == item.IsEmployee && item1.FenroLinId == item.FenroLinId)
                {
                    return 2;
                }
                else
                {
                    return 1;
                }
            }
        }

        /// <summary>
        /// Clear and AddRange change only the shared MessagesAdapter and raise no RecyclerView
        /// change notification themselves.
        /// </summary>
        public void Clear()
        {
            MsgAdapter.Clear();
        }

        public void AddRange(IEnumerable<SocialMessage> items)
        {
            MsgAdapter.AddRange(items);
        }
    }


    public class EmptyMessagesVH : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
    {
        public static int MeasuredHeight;

        public EmptyMessagesVH(View itemView) : base(itemView)
        {
            itemView.SetBackgroundColor(Color.AliceBlue);
        }
    }

    public class MessagesVH : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
    {
        private CircleImageView profile;

        private TextView message;
        private TextView time;
        private TextView name;


        public MessagesVH(View itemView) : base(itemView)
        {
            name = itemView.FindViewById<TextView>(Resource.Id.name);
            time = itemView.FindViewById<TextView>(Resource.Id.time);
            message = itemView.FindViewById<TextView>(Resource.Id.message);
            profile = itemView.FindViewById<CircleImageView>(Resource.Id.profile);
        }

        public void BindData(MessagesAdapter adapter, int pos)
        {
            SocialMessage item = adapter.GetItemAt(pos);
            name.Text = item.MsgBy;
            time.Text = item.Time;
            message.Text = item.SocialMsg;
            // Picasso loads the sender photo into the circle view asynchronously and shows the
            // download drawable both while loading and if loading fails.
            Picasso.With(profile.Context).Load(item.EmpPhotoURL).Placeholder(download).Error(download).Into(profile);

        }
    }

    /// <summary>
    /// Row for a message that continues a run by the same sender: it has no name or photo views, so
    /// BindData sets only time and text.
    /// </summary>
    public class ContinueMessagesVH : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder
    {
        private TextView message;
        private TextView time;

        public ContinueMessagesVH(View itemView) : base(itemView)
        {
            time = itemView.FindViewById<TextView>(Resource.Id.time);
            message = itemView.FindViewById<TextView>(Resource.Id.message);
        }

        public void BindData(MessagesAdapter adapter, int pos)
        {
            SocialMessage item = adapter.GetItemAt(pos);
            time.Text = item.Time;
            message.Text = item.SocialMsg;
        }
    }
}
