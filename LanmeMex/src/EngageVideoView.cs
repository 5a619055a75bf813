/*
 * A video view whose measured size comes from the parent's measure specs rather than from the
 * video's own dimensions. The normal video measuring still runs, but its result is then replaced
 * by the sizes taken from the specs.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;

namespace LanmeMex
{
    public class EngageVideoView : VideoView
    {


        public EngageVideoView(Context context) : base(context) { }


        public EngageVideoView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public EngageVideoView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        public EngageVideoView(IntPtr javaRef, Android.Runtime.JniHandleOwnership transfer) : base(javaRef, transfer) { }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // With a preferred size of 0, GetDefaultSize returns the spec's size for exact or
            // at-most specs and 0 for unspecified ones, so an unspecified axis ends up measured as
            // zero.
            int width = GetDefaultSize(0, widthMeasureSpec);
            int height = GetDefaultSize(0, heightMeasureSpec);

            // The spec values printed here are packed integers holding both mode and size, so they
            // differ from the pixel widths shown beside them.
            Console.WriteLine("##### " + width + " vs " + widthMeasureSpec + ", " + height + " vs " + heightMeasureSpec);

            // The base pass runs first with the parent's specs, so the chosen sizes set after it stay.
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            SetMeasuredDimension(width, height);
        }


    }
}
