/*
 * Adapts a managed `Action<View>` to Android's click-listener interface so it can be set as a
 * view's click handler; a null action makes clicks do nothing.
 */
using System;
using Android.Views;
namespace DorbeRel.MaterialCalendarViewLib
{
    internal sealed class MyViewOnClickListener : Java.Lang.Object, View.IOnClickListener
    {
        private readonly Action<View> _actionOnClick;

        public MyViewOnClickListener(Action<View> actionOnClick)
        {
            _actionOnClick = actionOnClick;
        }

        public void OnClick(View v)
        {
            _actionOnClick?.Invoke(v);
        }
    }
}
