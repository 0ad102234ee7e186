/*
 * Turns RecyclerView scroll-state changes into a plain Scrolled event, raised when a drag begins
 * or the list starts settling.
 */
using System;
using AndroidX.RecyclerView.Widget;

namespace FenroLin.ViewControllers.SocialInteractions
{
    public class CustomScrollListener : RecyclerView.OnScrollListener
    {
        public event Action Scrolled;
        public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
        {
            // Idle transitions are ignored, so handlers run as movement begins, not when it ends.
            if (RecyclerView.ScrollStateDragging == newState || RecyclerView.ScrollStateSettling == newState)
            {
                Scrolled?.Invoke();
            }
        }
    }
}
