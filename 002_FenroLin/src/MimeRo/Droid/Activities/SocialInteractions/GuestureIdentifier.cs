/*
 * A GestureDetector that also implements the gesture-listener callbacks itself and keeps a binder
 * passed in at construction. The base detector sends events to the listener given to the
 * constructor. This class's own callbacks ignore every gesture except a single tap: OnSingleTapUp
 * returns true to mark the tap as consumed, and every other callback returns false or does
 * nothing.
 */
using Android.OS;
using Android.Views;
using Java.Interop;
using static Android.Views.GestureDetector;

namespace MimeRo.Droid.Activities.SocialInteractions
{
    public class GuestureIdentifier : Android.Views.GestureDetector, IOnGestureListener
    {
        IBinder binder;
        public GuestureIdentifier(Android.Content.Context context, IOnGestureListener listener, IBinder bi) : base(context, listener)
        {
            this.binder = bi;
        }
     

        public bool OnDown(MotionEvent e)
        {
            return false;
        }

        public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            return false;
        }

        public void OnLongPress(MotionEvent e)
        {
           
        }

        public bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
        {
            return false;
        }

        public void OnShowPress(MotionEvent e)
        {
          
        }

        public bool OnSingleTapUp(MotionEvent e)
        {
            return true;
        }
    }
}
