using System;
using System.Linq;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Media;

namespace Map
{
    /// <summary>
    /// This is a helper class to trim rich text blocks with empty paragraphs.
    /// Paragraphs that contain an empty run are completely removed. Please 
    /// note that this trimmer will modifiy its content's logical tree in the 
    /// process.
    /// </summary>
    [TemplatePart(Name = "Content", Type = typeof(ContentPresenter))]
    public sealed class ParagraphTrimmer : Control
    {
        /// <summary>
        /// Set by Invalidate and cleared only by Update, so the trim runs at most once per Content
        /// or template change however many measure passes occur.
        /// </summary>
        private bool _needsUpdate;
        /// <summary>
        /// Stays null until OnApplyTemplate runs; Update does nothing before then, and the pending
        /// flag survives until the template arrives.
        /// </summary>
        private ContentPresenter _contentPresenter;

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public ParagraphTrimmer()
        {
            DefaultStyleKey = typeof(ParagraphTrimmer);
        }

        /// <summary>
        /// Gets or sets the content.
        /// </summary>
        /// <value> The content. </value>
        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        /// <summary>
        /// The content property
        /// </summary>
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register(
                "Content"
                , typeof(object)
                , typeof(ParagraphTrimmer)
                , new PropertyMetadata(null, ContentChanged));

        private static void ContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as ParagraphTrimmer).Invalidate();
        }

        /// <summary>
        /// Gets or sets the rich text block template, can input 
        /// any FrameworkElement as long as the first child row inside is a rich text block.
        /// </summary>
        /// <value> 
        /// The rich text block template. 
        /// </value>
        public DataTemplate RichTextBlockTemplate
        {
            get { return (DataTemplate)GetValue(RichTextBlockTemplateProperty); }
            set { SetValue(RichTextBlockTemplateProperty, value); }
        }

        /// <summary>
        /// The rich text block template property
        /// </summary>
        public static readonly DependencyProperty RichTextBlockTemplateProperty =
            DependencyProperty.Register(
                "RichTextBlockTemplate"
                , typeof(DataTemplate)
                , typeof(ParagraphTrimmer)
                , new PropertyMetadata(null, RichTextBlockTemplateChanged));

        private static void RichTextBlockTemplateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as ParagraphTrimmer).Invalidate();
        }

        private void Invalidate()
        {
            _needsUpdate = true;
            // Trimming happens inside MeasureOverride, so requesting a new measure pass is what
            // makes a property change take effect.
            this.InvalidateMeasure();
        }

        private void Update()
        {
            // Before the template is applied there is nothing to trim; the flag is kept so the
            // first measure after OnApplyTemplate still does the work.
            if (_contentPresenter == null || !_needsUpdate)
            {
                return;
            }
            _needsUpdate = false;

            // Cleanup
            _contentPresenter.DataContext = null;
            _contentPresenter.ContentTemplate = null;

            if (RichTextBlockTemplate != null)
            {
                // Assumes the template root is a FrameworkElement; any other root type makes the
                // cast null and the next line throws.
                var content = RichTextBlockTemplate.LoadContent() as FrameworkElement;
                content.DataContext = Content;
                _contentPresenter.Content = content;
            }

            // Fails if we don't measure first
            _contentPresenter.Measure(Size.Empty);
            // Only a RichTextBlock sitting directly as the presenter's first visual child gets
            // trimmed; any other root leaves the content untouched.
            var rtb = VisualTreeHelper.GetChild(_contentPresenter, 0) as RichTextBlock;

            if (rtb != null)
            {
                // Counts the paragraphs that remain, so the block can be collapsed once every
                // paragraph has been removed.
                int count = rtb.Blocks.Count;
                for (int i = 0; i < rtb.Blocks.Count; i++)
                {
                    var block = rtb.Blocks.ElementAt(i);
                    // Assumes every block is a Paragraph; any other block type makes p null and
                    // p.Inlines throws.
                    var p = block as Paragraph;
                    bool remove = false;
                    for (int r = 0; r < p.Inlines.Count; r++)
                    {
                        var run = p.Inlines.ElementAt(r) as Run;
                        // One Run with null or empty text anywhere in the paragraph is enough to
                        // drop the whole paragraph, even when other runs hold text.
                        if (run != null && string.IsNullOrEmpty(run.Text))
                        {
                            remove = true;
                            run.Text = string.Empty;
                        }
                    }
                    if (remove)
                    {
                        rtb.Blocks.Remove(p);
                        count--;
                        // Steps the index back after the removal so the block that shifts into
                        // slot i is still checked.
                        i--;
                    }
                }
                // When every paragraph was empty the block collapses, so it takes no layout space
                // at all.
                if (count == 0)
                {
                    rtb.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// When overridden in a derived class, is invoked whenever 
        /// application code or internal processes (such as a rebuilding 
        /// layout pass) call ApplyTemplate. In simplest terms, this means 
        /// the method is called just before a UI element displays in an 
        /// application. For more information, see Remarks.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            _contentPresenter = GetTemplateChild("Content") as ContentPresenter;
            base.OnApplyTemplate();
        }

        /// <summary>
        /// Trims the content if needed and then measures the control.
        /// </summary>
        /// <param name="availableSize">
        /// The available size that was given by the layout system. 
        /// Often, this size indicates an infinite available space,
        /// potentially with fixed dimensions; for example, scrolling 
        /// panels give an infinite space on the scrolling axis.
        /// </param>
        /// <returns> 
        /// The size that this control needs during layout.
        /// </returns>
        protected override Size MeasureOverride(Size availableSize)
        {
            // The trim must happen before the base measure so the control is sized from the
            // trimmed content.
            Update();
            return base.MeasureOverride(availableSize);
        }
    }

}
