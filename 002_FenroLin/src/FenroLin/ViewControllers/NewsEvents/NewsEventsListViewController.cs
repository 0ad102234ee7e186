/*
 * A fragment that loads news and events from the server and shows them in two RecyclerViews: a
 * horizontal strip for events and a vertical list for news. It also handles event registration and
 * unregistration, likes, voting lookups and a feedback survey prompt. Every server call is a task
 * whose StatusListener gets Started, Ended, Success and error states, and most handlers show or
 * hide a shared loading overlay in response. Three collections hold the state: data has every
 * item, and news and events each back one adapter, whose CollectionUpdated events refresh both
 * lists. OnCreateView must run before OnResume, because it sets ctx, loadingLayout and
 * swipeRefreshLayout, which the rest relies on.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using FenroLin.Exceptions;
using Android.Views;
using Android.Widget;
using FenroLin.Models;
using FenroLin.Screens;
using FenroLin.Tasks;
using MimeRo.Droid.Activities;
using MimeRo.Droid.Activities.LatestDashboard;
using AndroidX.RecyclerView.Widget;
using AndroidX.Fragment.App;
using AndroidX.SwipeRefreshLayout.Widget;
using Android.Graphics;
using FenroLin.Models.Polls;
using Android.Graphics.Drawables;
using MimeRo.Droid.Utilities;
using MimeRo.Tasks.NewsEvents;
using FenroLin.Tasks.NewsEvents;
using MimeRo.Droid.Activities.NewsEvents;
using Newtonsoft.Json;
using MimeRo.Models.NewsEvents;
using FenroLin.UI;
using FenroLin.Models.NewsEvents;
using FenroLin;
using MimeRo.Models;
using FenroLin.Models.GenericFeedback;
using MimeRo.Analytics;
using MimeRo.Models.Ratings;
using FenroLin.Models.Ratings;

namespace FenroLin.ViewControllers.NewsEvents
{
    /// <summary>
    /// Hosted by a LatestHomeViewController. It keeps its collections as fields for its whole life,
    /// so each load clears them before refilling.
    /// </summary>
    public class NewsEventsListViewController : AndroidX.Fragment.App.Fragment
    {
        private SwipeRefreshLayout swipeRefreshLayout;
        /// <summary>
        /// Holds every loaded item, whatever its type; the register, rating and like results look
        /// items up here by NE_ID.
        /// </summary>
        private NewsEventsCollection data = new NewsEventsCollection();
        /// <summary>
        /// Items whose Type_Id is 1, backing verticalCardAdapter.
        /// </summary>
        private NewsEventsCollection news = new NewsEventsCollection();
        /// <summary>
        /// Items of every other Type_Id, backing cardviewAdapter.
        /// </summary>
        private NewsEventsCollection events = new NewsEventsCollection();

        private ImageView noImageView;
        private TextView noText;

        public RecyclerView rvEvents;
        public RecyclerView rvNews;

        /// <summary>
        /// The hosting activity, cast in OnCreateView and used to build the feedback and rating
        /// dialogs.
        /// </summary>
        private LatestHomeViewController ctx;
        /// <summary>
        /// Adapter for the horizontal events strip; rebuilt on each resume.
        /// </summary>
        private NewsEventsLatestAdapter cardviewAdapter;
        /// <summary>
        /// Adapter for the vertical news list; rebuilt on each resume.
        /// </summary>
        private NewsEventsLatestAdapter verticalCardAdapter;
        private LinearLayout loadingLayout;

        /// <summary>
        /// Stays -1 until a load returns a non-empty list, then takes the server's IsAdmin value.
        /// </summary>
        public int isAdmin = -1;
        private Random random = new Random();
        private Context context;

        /// <summary>
        /// Listens for local broadcasts about a changed registration status; registered in OnCreate
        /// and unregistered in OnDestroy.
        /// </summary>
        private NESubmitStatusReceiver ratingSubmitedBroadcastReceiver;

        #region EVENTS
        /// <summary>
        /// The receiver is registered with the Context captured here, and OnDestroy unregisters it
        /// with the same context, so the receiver lives exactly as long as the fragment. Initiliaze
        /// runs first so the collection handlers are wired before any load.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            context = Context;
            FB.SetCurrentScreen(Context, Activity, this.Class.SimpleName, this.Class.SimpleName);
            Initiliaze();
            ratingSubmitedBroadcastReceiver = new NESubmitStatusReceiver();
            ratingSubmitedBroadcastReceiver.RatingSubmitted += RatingSubmitedBroadcastReceiver_RatingSubmitted;
            AndroidX.LocalBroadcastManager.Content.LocalBroadcastManager.GetInstance(context).RegisterReceiver(ratingSubmitedBroadcastReceiver, new IntentFilter(NESubmitStatusReceiver.RatingSubmittedIntent));
        }

        /// <summary>
        /// Must balance the registration in OnCreate; the stored context is used because Context
        /// may already be detached here.
        /// </summary>
        public override void OnDestroy()
        {
            AndroidX.LocalBroadcastManager.Content.LocalBroadcastManager.GetInstance(context).UnregisterReceiver(ratingSubmitedBroadcastReceiver);
            base.OnDestroy();
        }

        /// <summary>
        /// Opens the survey dialog on the host activity's UI thread, since the feedback task's
        /// callback may arrive on another thread.
        /// </summary>
        private void showFeedbackDailog(UserFeedbackActiveIO feedbackDetails)
        {
            ctx.RunOnUiThread(() =>
            {
                GenericFeedbackDailogController genericFeedbackDailogController = new GenericFeedbackDailogController(ctx);
                genericFeedbackDailogController.ShowDailog(feedbackDetails);
            });
        }

        /// <summary>
        /// Both arguments arrive boxed and are unboxed as int: obj is the new registration status
        /// and neId picks the item in data. It notifies only the events adapter, which shows the
        /// registration state. It is reused directly by submitRegisterTaskListener after a
        /// successful register call.
        /// </summary>
        private void RatingSubmitedBroadcastReceiver_RatingSubmitted(object obj, object neId)
        {
            data.ItemByNE_ID((int)neId).IsRegUnReg = (int)obj;
            Activity.RunOnUiThread(() =>
            {
                cardviewAdapter.NotifyDataSetChanged();
            });
        }

        /// <summary>
        /// An Intent extra can't hold the object itself, so the event is serialized to JSON; the
        /// form content and button label travel alongside as plain strings.
        /// </summary>
        private void OpenRSVPJsonForm(string formData, NEMainInfo selectedEvent)
        {
            Intent RSVPJsonFormIntent = new Intent(context, typeof(NERSVPJsonFormViewController));
            string innerJson = JsonConvert.SerializeObject(selectedEvent);
            RSVPJsonFormIntent.PutExtra("selectedEvent", innerJson);
            RSVPJsonFormIntent.PutExtra("jsonData", formData);
            RSVPJsonFormIntent.PutExtra("btnText", selectedEvent.Register_Button_Text);
            StartActivity(RSVPJsonFormIntent);
        }

        /// <summary>
        /// Shows the overlay only when no message is passed; any exception while posting to the UI
        /// thread, including a missing Activity, is caught and reported through SendToServer
        /// instead of being thrown.
        /// </summary>
        private void ShowLoading(string msg = null)
        {
            try
            {
                Activity.RunOnUiThread(() =>
                {
                    if (msg == null)
                    {
                        loadingLayout.Visibility = ViewStates.Visible;
                    }
                });
            }
            catch (Exception e)
            {
                FenroLin.Exceptions.Debug.SendToServer(e);
            }
        }

        /// <summary>
        /// The null-conditional call makes this a no-op once the fragment is detached, so late task
        /// callbacks don't throw.
        /// </summary>
        private void HideLoading()
        {
            Activity?.RunOnUiThread(() =>
            {
                loadingLayout.Visibility = ViewStates.Gone;
            });
        }

        /// <summary>
        /// Each resume rebuilds the lists and adapters, reloads news and events from the server, and
        /// checks the feedback survey. SetRecyclerView must run
        /// before the fetch, because the fetch callbacks notify the adapters it creates.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            SetRecyclerView(View);
            AddEvents();
            FetchNewsEvents();
            fetchUserFeedbackStatus();
        }

        #endregion

        /// <summary>
        /// Called on every resume with the fragment's root view. It creates new adapters over the
        /// same news and events collections, so the lists show whatever those collections already
        /// hold until the fetch refills them.
        /// </summary>
        private void SetRecyclerView(View v) {
            rvNews = v.FindViewById<RecyclerView>(Resource.Id.rv_news);
            rvEvents = v.FindViewById<RecyclerView>(Resource.Id.rv_events);
            // A one-column grid gives a single vertical column for news, while events scroll
            // sideways in a horizontal linear layout.
            GridLayoutManager layoutManager = new GridLayoutManager(Activity, 1);
            LinearLayoutManager layoutManager2 = new LinearLayoutManager(Activity, LinearLayoutManager.Horizontal, false);
            rvEvents.SetLayoutManager(layoutManager2);
            rvNews.SetLayoutManager(layoutManager);

            rvNews.HasFixedSize = true;
            rvEvents.HasFixedSize = true;


            // The third argument differs between the two adapters (2 for events, 1 for news) and
            // is passed through unchanged.
            cardviewAdapter = new NewsEventsLatestAdapter(this,events,2);
            verticalCardAdapter = new NewsEventsLatestAdapter(this, news, 1);

            rvNews.SetAdapter(verticalCardAdapter);
            rvEvents.SetAdapter(cardviewAdapter);

            // These lookups use the View property rather than v; OnResume passes View, so both
            // refer to the same root.
            noImageView = View.FindViewById<ImageView>(Resource.Id.no_image_view);
            noImageView.SetImageResource(Resource.Drawable.events_no_image);

            noText = View.FindViewById<TextView>(Resource.Id.empty_textview);
            noText.Text = Constants.Text.NoNewsEventsFound;

            AddEvents();

            // The empty state starts hidden and only ShowNoNewsEventsView makes it visible again.
            noImageView.Visibility = ViewStates.Invisible;
            noText.Visibility = ViewStates.Invisible;
        }

        /// <summary>
        /// Casting Activity fails with an InvalidCastException if the fragment is hosted by any
        /// other activity type. The refresh handler is attached here, once per view creation.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ctx = (LatestHomeViewController)Activity;
            View view = inflater.Inflate(Resource.Layout.fragment_news_events_list, container, false);
            loadingLayout = view.FindViewById<LinearLayout>(Resource.Id.loading_media_layout);
            swipeRefreshLayout = view.FindViewById<SwipeRefreshLayout>(Resource.Id.swipe_refresh_layout);
            swipeRefreshLayout.Refresh += SwipeRefreshLayout_Refresh;

            return view;
        }

        /// <summary>
        /// The voting option title is passed as the team name of the rating; nothing is shown when
        /// the fragment has no Activity.
        /// </summary>
        private void ShowRatingView(NEMainInfo eventObj,string teamName)
        {
            if (Activity != null)
                {
                    Activity.RunOnUiThread(() =>
                    {
                    RateEventViewController rateView = new RateEventViewController(ctx, new Ratings(10, RatingsTypes.VoteEvent, teamName), eventObj);
                        rateView.Show();
                    });
                }
        }

        private void DisableListTouhInput()
        {
        }

        private void EnableListTouhInput()
        {
        }

        /// <summary>
        /// Fired by both the news and events CollectionUpdated handlers, so any change to either
        /// collection re-renders both lists on the UI thread.
        /// </summary>
        private void RefreshNewsEvents()
        {
            if (Activity != null)
            {
                Activity.RunOnUiThread(() =>
                {
                    cardviewAdapter.NotifyDataSetChanged();
                    verticalCardAdapter.NotifyDataSetChanged();
                });
            }
        }

        private void ShowNoNewsEventsView()
        {
            if (Activity != null)
            {
                Activity.RunOnUiThread(() =>
                {
                    // The empty view shows only when both the event strip and the news list are
                    // empty.
                    if (cardviewAdapter.ItemCount == 0 && verticalCardAdapter.ItemCount == 0)
                    {
                        noImageView.Visibility = ViewStates.Visible;
                        noText.Visibility = ViewStates.Visible;
                    }
                });
            }
        }

        /// <summary>
        /// Public so the spinner state can be set from outside; the flag is applied on the UI
        /// thread and skipped when there is no Activity.
        /// </summary>
        public void UpdatePullToRefreshIndicator(bool runnning)
        {
            if (Activity != null)
            {
                Activity.RunOnUiThread(() =>
                {
                    swipeRefreshLayout.Refreshing = runnning;
                });
            }
        }

        private void AddEvents()
        {
        }

        /// <summary>
        /// The empty view is hidden before the reload so an old empty state doesn't stay on screen;
        /// the refresh result shows it again if both lists are still empty.
        /// </summary>
        void SwipeRefreshLayout_Refresh(object sender, EventArgs e)
        {
            noImageView.Visibility = ViewStates.Invisible;
            noText.Visibility = ViewStates.Invisible;
            PullToRefreshHandler();
        }

        /// <summary>
        /// Public entry for a like toggle: obj is the new liked state and neid the item's id,
        /// handed to Handle_NotifyLikeSelection.
        /// </summary>
        public void LikeClickEvent(bool obj, int neid)
        {
            Handle_NotifyLikeSelection(obj, neid);
        }

        /// <summary>
        /// Wires the collection callbacks once, in OnCreate. Updates to news or events refresh both
        /// adapters.
        /// </summary>
        private void Initiliaze()
        {
            data.CollectionUpdated += () =>
            {
                
            };

            news.CollectionUpdated += () =>
            {
                RefreshNewsEvents();
            };

            events.CollectionUpdated += () =>
            {
                RefreshNewsEvents();
            };

        }

        /// <summary>
        /// The branch depends on NE_RegisterType_Id and Allow_Unregister. Type 1 registers directly
        /// after a Yes, and the prompt text warns when unregistering won't be allowed
        /// (Allow_Unregister 0). Type 2 fetches a JSON form, asking first only when
        /// Allow_Unregister is 0. Any other combination does nothing.
        /// </summary>
        private void FetchRegistrationStatus(NEMainInfo selectedVoteObj)
        {
            // The event object goes into the task's key dictionary so submitRegisterTaskListener
            // can read it back under "selectedEvent" when the result arrives.
            if (selectedVoteObj.NE_RegisterType_Id == 1)
            {
                CustomAlert.ShowYesNoAlert(context, selectedVoteObj.Allow_Unregister == 0 ? Constants.Text.RegisterConfirmatioNoUnregister(selectedVoteObj.Register_Button_Text) : Constants.Text.RegisterConfirmation(selectedVoteObj.Register_Button_Text),
                (obj) =>
                {
                    if (obj)
                    {
                        AddNERegisteredUserTask addNERegisteredUserTask = new AddNERegisteredUserTask();
                        addNERegisteredUserTask.StatusListener += submitRegisterTaskListener;
                        NERegisteredUser nERegisteredUser = new NERegisteredUser();
                        nERegisteredUser.NE_Id = selectedVoteObj.NE_Id;
                        nERegisteredUser.IsRegistered = selectedVoteObj.IsRegUnReg;
                        Dictionary<string, object> keyValues = new Dictionary<string, object>();
                        keyValues.Add("selectedEvent", selectedVoteObj);
                        addNERegisteredUserTask.ExecuteinThreadPool(nERegisteredUser, keyValues);
                    }
                }, null, null);
            }
            else if(selectedVoteObj.NE_RegisterType_Id == 2 && selectedVoteObj.Allow_Unregister == 0)
            {
                // Same warning prompt as type 1 with Allow_Unregister 0, but a Yes leads to the
                // form rather than a direct registration.
                CustomAlert.ShowYesNoAlert(context, Constants.Text.RegisterConfirmatioNoUnregister(selectedVoteObj.Register_Button_Text),
                (obj) =>
                {
                    if (obj)
                    {
                        fetchJson(selectedVoteObj);
                    }
                }, null, null);
            }
            else if (selectedVoteObj.NE_RegisterType_Id == 2 && selectedVoteObj.Allow_Unregister == 1)
            {
                // Type 2 events that allow unregistering open the form without a confirmation
                // step.
                fetchJson(selectedVoteObj);
            }
        }

        /// <summary>
        /// Asks for the form identified by the event's JSON_Form_Id. The event rides along under
        /// "selectedEvent" so GetJSONFormContent_StatusListener can pass it on to the form screen.
        /// </summary>
        private void fetchJson(NEMainInfo selectedVoteObj)
        {
            GetJSONFormContentTask getJSONForm = new GetJSONFormContentTask();
            getJSONForm.StatusListener += GetJSONFormContent_StatusListener;
            AppRequestInputs appRequestInputs = new AppRequestInputs();
            appRequestInputs.JSON_Form_Id = selectedVoteObj.JSON_Form_Id;
            appRequestInputs.NE_Id = selectedVoteObj.NE_Id;
            Dictionary<string, object> keyValuePairs = new Dictionary<string, object>();
            keyValuePairs.Add("selectedEvent", selectedVoteObj);
            getJSONForm.ExecuteinThreadPool(appRequestInputs, keyValuePairs);
        }

        /// <summary>
        /// IsRegUnReg 1 or 4 starts the registration flow, and 2 starts unregistration. Any other
        /// status ignores the tap.
        /// </summary>
        private void Handle_Register(NEMainInfo selectedVoteObj, string btnTitle)
        {
            if (selectedVoteObj.IsRegUnReg == 1 || selectedVoteObj.IsRegUnReg == 4)
            {
                FetchRegistrationStatus(selectedVoteObj);
            }
            else if (selectedVoteObj.IsRegUnReg == 2)
            {
                evntUnregister(selectedVoteObj);
            }
        }

        /// <summary>
        /// Uses the same AddNERegisteredUserTask and listener as registration; the request carries
        /// the current IsRegUnReg, and the server's reply gives the new status.
        /// </summary>
        private void evntUnregister(NEMainInfo selectedVoteObj)
        {
            CustomAlert.ShowYesNoAlert(context, Constants.Text.EventUnRegisterConfirmation(selectedVoteObj.UnRegister_Button_Text),
            (obj) =>
            {
                if (obj)
                {
                    AddNERegisteredUserTask addNERegisteredUserTask = new AddNERegisteredUserTask();
                    addNERegisteredUserTask.StatusListener += submitRegisterTaskListener;
                    NERegisteredUser nERegisteredUser = new NERegisteredUser();
                    nERegisteredUser.NE_Id = selectedVoteObj.NE_Id;
                    nERegisteredUser.IsRegistered = selectedVoteObj.IsRegUnReg;
                    Dictionary<string, object> keyValues = new Dictionary<string, object>();
                    keyValues.Add("selectedEvent", selectedVoteObj);
                    addNERegisteredUserTask.ExecuteinThreadPool(nERegisteredUser, keyValues);
                }
            }, null, null);
        }

        /// <summary>
        /// Started and Ended drive the overlay. Each error state shows its own alert and hides the
        /// overlay.
        /// </summary>
        private void submitRegisterTaskListener(CustomTask<NERegisteredUser, NERegisteredUserResponse> arg1, CustomTaskStatus arg2)
        {
            switch (arg2)
            {
                case CustomTaskStatus.Started:
                    {
                        ShowLoading();
                        DisableListTouhInput();
                        break;
                    }
                case CustomTaskStatus.Ended:
                    {
                        HideLoading();
                        EnableListTouhInput();
                        break;
                    }
                case CustomTaskStatus.Success:
                    {
                        // The server's status is written onto the stored event object, and the
                        // shared handler then updates the matching item in data and refreshes the
                        // events strip.
                        NEMainInfo selectedEventInfo = arg1.GetValueOfKey<NEMainInfo>("selectedEvent");
                        selectedEventInfo.IsRegUnReg = arg1.Result.Data.IsRegUnReg;
                        RatingSubmitedBroadcastReceiver_RatingSubmitted(arg1.Result.Data.IsRegUnReg, selectedEventInfo.NE_Id);
                        HideLoading();
                        EnableListTouhInput();
                        break;
                    }
                case CustomTaskStatus.Exception:
                    {
                        EnableListTouhInput();
                        CustomAlert.ShowSimpleAlert(Context, Constants.Text.ServerConnectivityIssue, null);
                        HideLoading();
                        break;
                    }
                case CustomTaskStatus.NoConectivity:
                    {
                        EnableListTouhInput();
                        CustomAlert.ShowSimpleAlert(Context, Constants.Text.NoNetwork, null);
                        HideLoading();
                        break;
                    }

                case CustomTaskStatus.Failed:
                    {
                        EnableListTouhInput();
                        CustomAlert.ShowSimpleAlert(Context, Constants.Text.ServerReturnedFailedIssue, null);
                        HideLoading();
                        break;
                    }
            }
        }

        /// <summary>
        /// Mirrors submitRegisterTaskListener, except that Success opens the RSVP form instead of
        /// updating the list.
        /// </summary>
        private void GetJSONFormContent_StatusListener(CustomTask<AppRequestInputs, string> arg1, CustomTaskStatus arg2)
        {
            switch (arg2)
            {
                case CustomTaskStatus.Started:
                    {
                        ShowLoading();
                        DisableListTouhInput();
                        break;
                    }
                case CustomTaskStatus.Ended:
                    {
                        HideLoading();
                        EnableListTouhInput();
                        break;
                    }
                case CustomTaskStatus.Success:
                    {
                        // The result is the raw form JSON string, handed on unparsed together with
                        // the event from the task's keys.
                        string JSONForm = arg1.Result.Data;
                        HideLoading();
                        NEMainInfo selectedEvent = arg1.GetValueOfKey<NEMainInfo>("selectedEvent");
                        EnableListTouhInput();
                        OpenRSVPJsonForm(JSONForm, selectedEvent);
                        break;
                    }
                case CustomTaskStatus.Exception:
                    {
                        EnableListTouhInput();
                        CustomAlert.ShowSimpleAlert(Context, Constants.Text.ServerConnectivityIssue, null);
                        HideLoading();
                        break;
                    }
                case CustomTaskStatus.NoConectivity:
                    {
                        EnableListTouhInput();
                        CustomAlert.ShowSimpleAlert(Context, Constants.Text.NoNetwork, null);
                        HideLoading();
                        break;
                    }

                case CustomTaskStatus.Failed:
                    {
                        EnableListTouhInput();
                        CustomAlert.ShowSimpleAlert(Context, Constants.Text.ServerReturnedFailedIssue, null);
                        HideLoading();
                        break;
                    }
            }
        }

        /// <summary>
        /// The bool becomes 1 or 0 both in the request and in the keys. The listener reads neid and
        /// status back from the keys, not from the response.
        /// </summary>
        private void Handle_NotifyLikeSelection(bool obj,int neid)
        {
            AddNEUserLikeTask addNEUserLikeTask = new AddNEUserLikeTask();
            addNEUserLikeTask.StatusListener += AddNEUserLikeTask_StatusListener;
            NEIUserMapping nEIUserMapping = new NEIUserMapping();
            nEIUserMapping.IsLiked = obj ? 1 : 0;
            nEIUserMapping.NE_Id = neid;
            Dictionary<string, object> keyValues = new Dictionary<string, object>();
            keyValues.Add("neid",neid);
            keyValues.Add("status", (obj ? 1 : 0));
            addNEUserLikeTask.ExecuteinThreadPool(nEIUserMapping, keyValues);
        }

        /// <summary>
        /// Only the overlay is toggled here; list touch input is not disabled for likes.
        /// </summary>
        private void AddNEUserLikeTask_StatusListener(CustomTask<NEIUserMapping, float> arg1, CustomTaskStatus arg2)
        {
            switch (arg2)
            {
                case CustomTaskStatus.Started:
                    {
                        ShowLoading();
                        break;
                    }
                case CustomTaskStatus.Ended:
                    {
                        HideLoading();
                        break;
                    }
                case CustomTaskStatus.Success:
                    {
                        // The item is found in data by id and its like status is updated there
                        // with the value that was sent, not with the task's float result.
                        int neid = arg1.GetValueOfKey<int>("neid");
                        int status = arg1.GetValueOfKey<int>("status");
                        data.UpdateNELikeStatus(status, data.ItemByNE_ID(neid));
                        break;
                    }
                case CustomTaskStatus.Exception:
                    {
                        CustomAlert.ShowSimpleAlert(context, Constants.Text.ServerConnectivityIssue, null);
                        HideLoading();
                        break;
                    }
                case CustomTaskStatus.NoConectivity:
                    {
                        CustomAlert.ShowSimpleAlert(context, Constants.Text.NoNetwork, null);
                        HideLoading();
                        break;
                    }

                case CustomTaskStatus.Failed:
                    {
                        CustomAlert.ShowSimpleAlert(context, Constants.Text.ServerReturnedFailedIssue, null);
                        HideLoading();
                        break;
                    }
            }
        }

        /// <summary>
        /// Asks the server which voting line is open for this event; the event is kept in the keys
        /// under "selectedVoteObj" for the rating view.
        /// </summary>
        private void Handle_Vote(NEMainInfo selectedVoteObj)
        {
            FetchVotingLineStatus fetchVotingLineStatus = new FetchVotingLineStatus();
            fetchVotingLineStatus.StatusListener += FetchVotingLineStatus_StatusListener;
            AppRequestInputs appRequestInputs = new AppRequestInputs();
            appRequestInputs.NE_Id = selectedVoteObj.NE_Id;
            Dictionary<string, object> keyValues = new Dictionary<string, object>();
            keyValues.Add("selectedVoteObj", selectedVoteObj);
            fetchVotingLineStatus.ExecuteinThreadPool(appRequestInputs, keyValues);
        }

        /// <summary>
        /// A positive NE_Voting_Option_Id means a line is open and the rating view opens. Otherwise
        /// the server's title is shown as the message.
        /// </summary>
        private void FetchVotingLineStatus_StatusListener(CustomTask<AppRequestInputs, NEVotingOptionInfo> arg1, CustomTaskStatus arg2)
        {
            switch (arg2)
            {
                case CustomTaskStatus.Started:
                    {
                        ShowLoading();
                        DisableListTouhInput();
                        break;
                    }
                case CustomTaskStatus.Ended:
                    {
                        HideLoading();
                        EnableListTouhInput();
                        break;
                    }
                case CustomTaskStatus.Success:
                    {
                        NEVotingOptionInfo neVotingOptionInfo = arg1.Result.Data;
                        HideLoading();
                        EnableListTouhInput();
                        // Option id and user-voting data are copied onto the event before it
                        // reaches the rating view, which receives the same object.
                        if (neVotingOptionInfo.NE_Voting_Option_Id > 0)
                        {
                            NEMainInfo selectedVoteObj = arg1.GetValueOfKey<NEMainInfo>("selectedVoteObj");
                            selectedVoteObj.NE_Voting_Option_Id = neVotingOptionInfo.NE_Voting_Option_Id;
                            selectedVoteObj.NEUserVoting = neVotingOptionInfo.NE_User_Voting;
                            ShowRatingView(selectedVoteObj, neVotingOptionInfo.Voting_Option_Title);
                        }
                        else
                        {
                            // A blank title falls back to a fixed "No Voting Lines Open" message.
                            if (String.IsNullOrWhiteSpace(neVotingOptionInfo.Voting_Option_Title))
                            {
                                CustomAlert.ShowSimpleAlert(context, "No Voting Lines Open", null);
                            }
                            else
                            {
                                CustomAlert.ShowSimpleAlert(context, neVotingOptionInfo.Voting_Option_Title, null);
                            }
                        }
                        break;
                    }
                case CustomTaskStatus.Exception:
                    {
                        EnableListTouhInput();
                        CustomAlert.ShowSimpleAlert(context, Constants.Text.ServerConnectivityIssue, null);
                        HideLoading();
                        break;
                    }
                case CustomTaskStatus.NoConectivity:
                    {
                        EnableListTouhInput();
                        CustomAlert.ShowSimpleAlert(context, Constants.Text.NoNetwork, null);
                        HideLoading();
                        break;
                    }

                case CustomTaskStatus.Failed:
                    {
                        EnableListTouhInput();
                        CustomAlert.ShowSimpleAlert(context, Constants.Text.ServerReturnedFailedIssue, null);
                        HideLoading();
                        break;
                    }
            }
        }

        /// <summary>
        /// Sends an empty AppRequestInputs; the result arrives in GetNEMainInfoTask_StatusListener.
        /// </summary>
        private void FetchNewsEvents()
        {
            GetNEMainInfoTask getNEMainInfoTask = new GetNEMainInfoTask();
            getNEMainInfoTask.StatusListener += GetNEMainInfoTask_StatusListener;
            AppRequestInputs appRequestInputs = new AppRequestInputs();
            getNEMainInfoTask.ExecuteinThreadPool(appRequestInputs);
        }

        /// <summary>
        /// Exception and Failed only alert, so the lists keep whatever they held before the call.
        /// </summary>
        private void GetNEMainInfoTask_StatusListener(CustomTask<AppRequestInputs,NEListDashboard> arg1, CustomTaskStatus arg2)
        {
            switch (arg2)
            {
                case CustomTaskStatus.Started:
                    {
                        ShowLoading();
                        break;
                    }
                case CustomTaskStatus.Ended:
                    {
                        HideLoading();
                        break;
                    }
                case CustomTaskStatus.Success:
                    {
                        // All three collections are cleared before FilterByID because they persist
                        // across resumes; without this, every resume would append duplicates.
                        if (arg1.Result.Data.neList.Count > 0)
                        {
                            data.ClearCells();
                            isAdmin = arg1.Result.Data.IsAdmin;
                            news.ClearCells();
                            events.ClearCells();
                            FilterByID(arg1.Result.Data.neList);
                        }
                        else
                        {
                            // An empty reply still clears the old items, so stale entries don't
                            // stay on screen, and the empty view is shown.
                            data.ClearCells();
                            news.ClearCells();
                            events.ClearCells();
                            ShowNoNewsEventsView();
                        }
                        HideLoading();

                        break;
                    }
                case CustomTaskStatus.Exception:
                    {
                        CustomAlert.ShowSimpleAlert(context, Constants.Text.ServerConnectivityIssue, null);
                        HideLoading();
                        break;
                    }
                case CustomTaskStatus.NoConectivity:
                    {
                        // With no network, the empty view may appear, depending on what the event
                        // and news lists already hold.
                        ShowNoNewsEventsView();
                        CustomAlert.ShowSimpleAlert(context, Constants.Text.NoNetwork, null);
                        HideLoading();
                        break;
                    }

                case CustomTaskStatus.Failed:
                    {
                        CustomAlert.ShowSimpleAlert(context, Constants.Text.ServerReturnedFailedIssue, null);
                        HideLoading();
                        break;
                    }
            }
        }
        /// <summary>
        /// Items with Type_Id 1 go to news. Every other type goes to events; data holds them all,
        /// for the register and like results to find. If an item fails, the
        /// exception is reported and the items added before it remain.
        /// </summary>
        public NEMainInfo FilterByID(List<NEMainInfo> nEMainInfos)
        {
            NEMainInfo selectedEventObj = null;
            try
                {                
                foreach (NEMainInfo nEInfo in nEMainInfos)
                    {
                    data.AddCell(nEInfo);
                    if (nEInfo.Type_Id == 1)
                    {
                        news.AddCell(nEInfo);
                    }
                    else
                    {
                        events.AddCell(nEInfo);
                    }
                    }
            }
                catch (Exception ex) { FenroLin.Exceptions.Debug.SendToServer(ex); }
            return selectedEventObj;
        }

        /// <summary>
        /// Same request as FetchNewsEvents but with its own listener, which drives the swipe
        /// spinner instead of the loading overlay.
        /// </summary>
        private void PullToRefreshHandler()
        {
            GetNEMainInfoTask getNEMainInfoTask = new GetNEMainInfoTask();
            getNEMainInfoTask.StatusListener += pullToRefreshTask_StatusListener;
            AppRequestInputs appRequestInputs = new AppRequestInputs();
            getNEMainInfoTask.ExecuteinThreadPool(appRequestInputs);
        }

        /// <summary>
        /// The spinner is stopped on Ended and on every result path, so it can't stay spinning if
        /// one of them is skipped.
        /// </summary>
        private void pullToRefreshTask_StatusListener(CustomTask<AppRequestInputs, NEListDashboard> arg1, CustomTaskStatus arg2)
        {
            switch (arg2)
            {
                case CustomTaskStatus.Started:
                    {
                        UpdatePullToRefreshIndicator(true);
                        break;
                    }
                case CustomTaskStatus.Ended:
                    {
                        UpdatePullToRefreshIndicator(false);
                        break;
                    }
                // Pull to refresh refills the lists as a resume does. The Started and Ended states
                // drive the spinner instead of the loading overlay.
                case CustomTaskStatus.Success:
                    {
                        if (arg1.Result.Data.neList.Count > 0)
                        {
                            data.ClearCells();
                            news.ClearCells();
                            events.ClearCells();
                            FilterByID(arg1.Result.Data.neList);
                            isAdmin = arg1.Result.Data.IsAdmin;
                        }
                        else
                        {
                            data.ClearCells();
                            news.ClearCells();
                            events.ClearCells();
                            ShowNoNewsEventsView();
                        }

                        UpdatePullToRefreshIndicator(false);
                        break;
                    }
                // A server exception here only stops the spinner, with no alert, unlike the resume
                // load.
                case CustomTaskStatus.Exception:
                    {
                        UpdatePullToRefreshIndicator(false);
                        break;
                    }
                case CustomTaskStatus.NoConectivity:
                    {
                        // The spinner keeps turning until the user dismisses the alert, because it
                        // is stopped in the alert's callback.
                        CustomAlert.ShowSimpleAlert(context, Constants.Text.NoNetwork, () => { UpdatePullToRefreshIndicator(false); });
                        break;
                    }

                case CustomTaskStatus.Failed:
                    {
                        CustomAlert.ShowSimpleAlert(context, Constants.Text.ServerReturnedFailedIssue, () => { UpdatePullToRefreshIndicator(false); });
                        break;
                    }
            }
        }

        /// <summary>
        /// The request carries the device, employee and login values read from the EmployeeData
        /// singleton.
        /// </summary>
        private void fetchUserFeedbackStatus()
        {
            FetchGenericFeedbackDetailsTask genericFeedbackTask = new FetchGenericFeedbackDetailsTask();
            genericFeedbackTask.StatusListener += GenericFeedbackTask_StatusListener;
            AppRequestInputs appRequestInputs = new AppRequestInputs();
            EmployeeData employeeData = EmployeeData.GetInstance();
            appRequestInputs.DeviceId = employeeData.DeviceId;
            appRequestInputs.EmployeeId = employeeData.EmpId;
            appRequestInputs.FenroLinId = employeeData.FenroLinId;
            appRequestInputs.FenroLinKey = employeeData.FenroLinKey;
            appRequestInputs.UserToken = employeeData.UserToken;
            genericFeedbackTask.ExecuteinThreadPool(appRequestInputs);
        }

        /// <summary>
        /// Returns true only when the server date lies between the start and end dates inclusive;
        /// every date is parsed as MM/dd/yyyy, and any parse failure is reported and yields false.
        /// </summary>
        private bool isValidToShow(UserFeedbackActiveIO result)
        {
            try
            {
                DateTime serverDate = DateTime.ParseExact(result.ServerDateTime, "MM/dd/yyyy", null);
                DateTime startDateRes = System.DateTime.ParseExact(result.StartDate, "MM/dd/yyyy", null);
                DateTime endDateRes = DateTime.ParseExact(result.EndDate, "MM/dd/yyyy", null);
                bool remindMe = AppSettings.isRemindmeFeedback;
                DateTime remindmeDate = DateTime.ParseExact(AppSettings.lastRemindmeDate, "MM/dd/yyyy", null);

                // With remind-me set, the survey waits 7 days after the remind-me date. For
                // example, with a window from day 1 to day 20 and a remind-me on day 10, day 15
                // gives 17 > 15 and is not the end date, so false, while day 17 gives true.
                if (remindMe && (startDateRes.Date <= serverDate.Date && serverDate.Date <= endDateRes.Date))
                {
                    DateTime ToshowAfter7days = remindmeDate.AddDays(7);
                    if (ToshowAfter7days.Date <= serverDate.Date)
                    {
                        return true;
                    }
                   else if ((ToshowAfter7days.Date > serverDate.Date) && (serverDate.Date == endDateRes.Date))
                    {
                        return true;
                    }
                }
                else if((startDateRes.Date <= serverDate.Date && serverDate.Date <= endDateRes.Date))
                {
                    // Without remind-me, being inside the window is enough.
                    return true;
                }
            }
            catch (Exception e) { FenroLin.Exceptions.Debug.SendToServer(e); }
            return false;
        }

        /// <summary>
        /// Ended also calls AppVersionValidator.Validate, so the version check runs after this task
        /// finishes, whatever the outcome.
        /// </summary>
        private void GenericFeedbackTask_StatusListener(CustomTask<AppRequestInputs, UserFeedbackActiveIO> arg1, CustomTaskStatus arg2)
        {
            switch (arg2)
            {
                case CustomTaskStatus.Started:
                    {
                        ShowLoading();
                        break;
                    }
                case CustomTaskStatus.Ended:
                    {
                        HideLoading();
                        AppVersionValidator.Validate();
                        break;
                    }
                case CustomTaskStatus.Success:
                    {
                        UserFeedbackActiveIO result = arg1.Result.Data;
                        // The survey opens only when the server flags it with ShowFeedback 1, it
                        // is not the first launch, and isValidToShow accepts the dates.
                        if (result.ShowFeedback == 1 && !GenericFeedbackDailogController.IsFirstLaunch && isValidToShow(result))
                        {
                            showFeedbackDailog(result);
                        }
                        HideLoading();
                        break;
                    }
                case CustomTaskStatus.Exception:
                    {
                        CustomAlert.ShowSimpleAlert(Context, Constants.Text.ServerConnectivityIssue, null);
                        HideLoading();
                        break;
                    }
                case CustomTaskStatus.NoConectivity:
                    {
                        CustomAlert.ShowSimpleAlert(Context, Constants.Text.NoNetwork, null);
                        HideLoading();
                        break;
                    }

                case CustomTaskStatus.Failed:
                    {
                        CustomAlert.ShowSimpleAlert(Context, Constants.Text.ServerReturnedFailedIssue, null);
                        HideLoading();
                        break;
                    }

            }
        }
    }
}
