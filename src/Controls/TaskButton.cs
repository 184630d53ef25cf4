/*
 * A radio button whose template holds two text labels, one for the normal state and one for the
 * checked state, both shown or collapsed together by IsTextShown. The property can change before
 * the template exists, so the change handler skips missing labels and OnApplyTemplate applies the
 * current value once it has found them. A template without both labels makes OnApplyTemplate
 * throw.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Map.Controls
{   
    public sealed class TaskButton : RadioButton
    {
        private const string TemplateExceptionMessage = "Required element not found in template";
        private const string LabelName                = "TextLabel";
        private const string CheckedLabelName         = "TextLabelChecked";

        /// <summary>
        /// Both label fields stay null until OnApplyTemplate runs.
        /// </summary>
        private TextBlock labelBlock;
        private TextBlock checkedLabelBlock;

        private static void HandleIsTextShownPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TaskButton self = d as TaskButton;
            bool isTextShown = (bool)e.NewValue;

            adjustLabelVisibility(self, isTextShown);
        }

        /// <summary>
        /// Sets both labels to the same visibility; the null checks cover changes that arrive
        /// before the template is applied.
        /// </summary>
        private static void adjustLabelVisibility(TaskButton self, bool isTextShown)
        {
            if (self.labelBlock != null)
            {
                self.labelBlock.Visibility = isTextShown ? Visibility.Visible : Visibility.Collapsed;
            }

            if (self.checkedLabelBlock != null)
            {
                self.checkedLabelBlock.Visibility = isTextShown ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public bool IsTextShown
        {
            get
            {
                return (bool)GetValue(IsTextShownProperty);
            }

            set
            {
                SetValue(IsTextShownProperty, value);
            }
        }

        /// <summary>
        /// A static field, so Register runs once for the type, not for every new TaskButton.
        /// </summary>
        public static readonly DependencyProperty IsTextShownProperty = DependencyProperty.Register(
            "IsTextShown",
            typeof(bool),
            typeof(TaskButton),
            new PropertyMetadata(true, new PropertyChangedCallback(HandleIsTextShownPropertyChanged)));

        public TaskButton()
        {
            this.DefaultStyleKey = typeof(TaskButton);
        }

        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            this.labelBlock = GetTemplateChild(LabelName) as TextBlock;
            if (this.labelBlock == null)
            {
                throw new ArgumentException(TemplateExceptionMessage, LabelName);
            }

            this.checkedLabelBlock = GetTemplateChild(CheckedLabelName) as TextBlock;
            if (this.checkedLabelBlock == null)
            {
                throw new ArgumentException(TemplateExceptionMessage, CheckedLabelName);
            }

            // Re-applies the value here because any change made before the labels existed could
            // not reach them.
            adjustLabelVisibility(this, this.IsTextShown);
        }
    }
}
