/*
 * Truncates a TextView's text to a set number of lines or characters and appends a clickable
 * "more" label; clicking it shows the full text with a "less" label, whose click truncates again.
 * Settings come from the nested Builder and are copied into read-only fields by the constructor.
 * In line mode the cut point is measured after layout by posting to the view, because
 * TextView.Layout is not ready when text is first set. The two methods call each other through
 * span click handlers, each rebuilding the formatted text and enabling LinkMovementMethod so the
 * spans receive taps.
 */
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Util;
using Android.Widget;
using Java.Lang;
using Android.Views;

using Color = Android.Graphics.Color;
using System;

namespace MimeRo.Droid.Helpers
{
    public class ReadMoreOption
    {
        const string MyTag = "ReadMoreOption";
        /// <summary>
        /// Values for the length type: TypeLine counts displayed lines, TypeCharacter counts
        /// characters.
        /// </summary>
        public const int TypeLine = 1;
        public const int TypeCharacter = 2;

        private readonly Context _context;
        private readonly int _textLength;
        private readonly int _textLengthType;
        private readonly string _moreLabel;
        private readonly string _lessLabel;
        /// <summary>
        /// Colors are ARGB ints turned into Color by ToColor, which drops the alpha byte, so labels
        /// are always drawn opaque.
        /// </summary>
        private readonly int _moreLabelColor;
        private readonly int _lessLabelColor;
        private readonly bool _labelUnderLine;
        private readonly bool _expandAnimation;

        public ReadMoreOption(Builder builder)
        {
            _context = builder._context;
            _textLength = builder._textLength;
            _textLengthType = builder._textLengthType;
            _moreLabel = builder._moreLabel;
            _lessLabel = builder._lessLabel;
            _moreLabelColor = builder._moreLabelColor;
            _lessLabelColor = builder._lessLabelColor;
            _labelUnderLine = builder._labelUnderLine;
            _expandAnimation = builder._expandAnimation;
        }

        /// <summary>
        /// Fluent builder; each setter returns the same instance so calls can be chained before
        /// Build. Defaults are two lines in line mode with magenta labels.
        /// </summary>
        public class Builder
        {
            internal readonly Context _context;
            internal bool _labelUnderLine = false;
            internal bool _expandAnimation = false;
            internal int _textLength = 2;//default
            internal int _textLengthType = 1;//default
            internal string _moreLabel = "read more";//default
            internal string _lessLabel = "read less";//default
            internal int _moreLabelColor = (int)Color.ParseColor("#ff00ff");//default
            internal int _lessLabelColor = (int)Color.ParseColor("#ff00ff");//default


            public Builder(Android.Content.Context context)
            {
                _context = context;
            }

            /// <summary>
            /// length is read as lines or characters depending on textLengthType, which is expected
            /// to be TypeLine or TypeCharacter.
            /// </summary>
            public Builder TextLength(int length, int textLengthType)
            {
                _textLength = length;
                _textLengthType = textLengthType;
                return this;
            }

            public Builder MoreLabel(string moreLabel)
            {
                _moreLabel = moreLabel;
                return this;
            }

            public Builder LessLabel(string lessLabel)
            {
                _lessLabel = lessLabel;
                return this;
            }

            public Builder MoreLabelColor(Android.Graphics.Color moreLabelColor)
            {
                return MoreLabelColor((int)moreLabelColor);
            }

            public Builder MoreLabelColor(int moreLabelColor)
            {
                _moreLabelColor = moreLabelColor;
                return this;
            }

            public Builder LessLabelColor(Android.Graphics.Color lessLabelColor)
            {
                return LessLabelColor((int)lessLabelColor);
            }

            public Builder LessLabelColor(int lessLabelColor)
            {
                _lessLabelColor = lessLabelColor;
                return this;
            }

            public Builder LabelUnderLine(bool labelUnderLine)
            {
                _labelUnderLine = labelUnderLine;
                return this;
            }

            public Builder ExpandAnimation(bool expandAnimation)
            {
                _expandAnimation = expandAnimation;
                return this;
            }

            public ReadMoreOption Build()
            {
                return new ReadMoreOption(this);
            }
        }

        public void AddReadMoreTo(TextView textView, string text)
        {
            AddReadMoreTo(textView, new Java.Lang.String(text));
        }

        /// <summary>
        /// In character mode, text no longer than the limit is shown as-is with no label. In line
        /// mode the line limit and full text are set first so the posted callback can measure the
        /// wrapped lines.
        /// </summary>
        public void AddReadMoreTo(TextView textView, ICharSequence text)
        {
            if (_textLengthType == TypeCharacter)
            {
                if (text.Length() <= _textLength)
                {
                    textView.TextFormatted = text;
                    return;
                }
            }
            else
            {
                textView.SetLines(_textLength);
                textView.TextFormatted = text;
            }

            // Runs after the next layout pass, when textView.Layout holds the line breaks.
            textView.Post(() => {
                int length = _textLength;
                if (_textLengthType == TypeLine)
                {
                    // Text that already fits within the line limit is shown without a label.
                    if (textView.Layout.LineCount <= _textLength)
                    {
                        textView.TextFormatted = text;
                        return;
                    }
                    // The view's LayoutParameters must be MarginLayoutParams or this cast throws.
                    var textViewLayoutParams = (ViewGroup.MarginLayoutParams)textView.LayoutParameters;
                    length = text.ToString().Substring(textView.Layout.GetLineStart(0), textView.Layout.GetLineEnd(_textLength - 1)).Length
                            - (_moreLabel.Length + 4 + textViewLayoutParams.RightMargin / 6);
                }

                // In character mode length is the raw limit; the result is that prefix, then "..."
                // and the more label.
                var truncatedText = new SpannableStringBuilder(text.SubSequence(0, length)).Append("...").Append(_moreLabel).ToString();
                using (SpannableString spannable = SpannableString.ValueOf(truncatedText))
                {
                    var span = new MyClickableSpan(
                        actionOnClick: view =>
                        {
                            AddReadLess(textView, text);
                        },
                        actionUpdateDrawState: ds =>
                        {
                            ds.UnderlineText = _labelUnderLine;
                            ds.SetColor(_moreLabelColor.ToColor());
                        });

                    // The span covers only the trailing label, so taps elsewhere in the text do
                    // nothing.
                    spannable.SetSpan(
                            span,
                            spannable.Length() - _moreLabel.Length,
                            spannable.Length(),
                            SpanTypes.ExclusiveExclusive);

                    // With animation on, a Changing transition on the parent animates the height
                    // change when the text is swapped; the parent must be a ViewGroup.
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.JellyBean && _expandAnimation)
                    {
                        using (var transition = new LayoutTransition())
                        {
                            transition.EnableTransitionType(LayoutTransitionType.Changing);
                            ((ViewGroup)textView.Parent).LayoutTransition = transition;
                        }
                    }

                    textView.TextFormatted = spannable;
                    textView.MovementMethod = LinkMovementMethod.Instance;
                }
            });
        }

        void AddReadLess(TextView textView, string text)
        {
            AddReadLess(textView, new Java.Lang.String(text));
        }

        void AddReadLess(TextView textView, ICharSequence text)
        {
            // Lifts the line cap set in line mode so the full text can wrap freely.
            textView.SetMaxLines(int.MaxValue);

            // The less label is appended directly to the full text with no separator.
            using (var truncatedText = new SpannableStringBuilder(text).Append(_lessLabel))
            using (SpannableString spannable = SpannableString.ValueOf(truncatedText.ToString()))
            {
                var span = new MyClickableSpan(
                        actionOnClick: view =>
                        {
                            // Re-truncation is posted to the current thread's looper instead of
                            // running inside the click dispatch.
                            new Handler().Post(() =>
                            {
                                AddReadMoreTo(textView, text);
                            });

                        },
                        actionUpdateDrawState: ds =>
                        {
                            ds.UnderlineText = _labelUnderLine;
                            ds.SetColor(_lessLabelColor.ToColor());
                        });

                spannable.SetSpan(
                       span,
                       spannable.Length() - _lessLabel.Length,
                       spannable.Length(),
                       SpanTypes.ExclusiveExclusive);

                textView.TextFormatted = spannable;
                textView.MovementMethod = LinkMovementMethod.Instance;
            }
        }
    }
}
