/*
 * Shows a string in a rich text block, cut down to a fixed number of lines, with a check box that
 * expands or collapses it. Setting OverflowContent replaces the text through
 * OverflowContentChanged and SetContent. Each size change compares the container's height with
 * LineHeight times threshold. The check box click toggles showMoreLessFlag, and while that flag is
 * set the size handler leaves the height alone.
 */
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;

namespace Map.Controls
{
    /// <summary>
    /// Interaction logic for ContentOverflow.xaml
    /// </summary>
    public sealed partial class ContentOverflow : UserControl
    {
        /// <summary>
        /// Number of lines kept when collapsed; it multiplies LineHeight, so while it stays zero
        /// the collapsed height is zero.
        /// </summary>
        public double threshold;
        bool showMoreLessFlag;

        public string OverflowContent
        {
            get
            {
                return (string)GetValue(OverflowContentProperty);
            }
            set
            {
                SetValue(OverflowContentProperty, value);
            }
        }

        /// <summary>
        /// A new value that is null or not a string reaches SetContent as null.
        /// </summary>
        private static void OverflowContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ContentOverflow contectOverflow = d as ContentOverflow;
            if (contectOverflow != null)
            {
                string newContent = e.NewValue as string;
                contectOverflow.SetContent(newContent);
            }
        }

        private void SetContent(string content)
        {
            Paragraph paragraph = new Paragraph();
            paragraph.Inlines.Add(new Run { Text = content });
            // Each new value replaces the earlier paragraphs.
            ContentOverflowRichTextBlockBlock.Blocks.Clear();
            ContentOverflowRichTextBlockBlock.Blocks.Add(paragraph);
        }

        private void ContentOverflow_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Collapsed height. For example, LineHeight 20 and threshold 3 give 60: a 90-high
            // container is clamped to 60 and the check box shown, while a 40-high one gets
            // automatic height and the box is hidden.
            double topElementHeight = ContentOverflowRichTextBlockBlock.LineHeight * threshold;
            if (showMoreLessFlag)
            {
                return;
            }
            if (ContentContainer.ActualHeight == topElementHeight)
            { return; }
            if (ContentContainer.ActualHeight > topElementHeight)
            {
                ContentContainer.Height = topElementHeight;
                ContentOverflowCheckBox.Visibility = Visibility.Visible;
            }
            else
            {
                ContentContainer.Height = double.NaN;
                ContentOverflowCheckBox.Visibility = Visibility.Collapsed;
            }
        }

        private void ContentOverflowCheckBox_Click(object sender, RoutedEventArgs e)
        {
            showMoreLessFlag = !showMoreLessFlag;
            if (ContentOverflowCheckBox.IsChecked.GetValueOrDefault() == true)
            {
                ContentContainer.Height = double.NaN;

            }
            else
            {
                // Unchecking restores the same collapsed height the size handler computes.
                ContentContainer.Height = ContentOverflowRichTextBlockBlock.LineHeight * threshold;
            }
        }

        public static DependencyProperty OverflowContentProperty =
          DependencyProperty.Register("OverflowContent", typeof(string),
          typeof(ContentOverflow),
          new PropertyMetadata(string.Empty, new PropertyChangedCallback(OverflowContentChanged)));
    }
}
