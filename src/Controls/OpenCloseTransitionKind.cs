namespace Map.Controls
{
    using Windows.UI.Xaml.Controls.Primitives;

    /// <summary>
    /// The transition OpenCloseWithTransition plays when it opens. The four edges keep the numbers
    /// of EdgeTransitionLocation, because an edge kind is cast straight to that enum.
    /// </summary>
    public enum OpenCloseTransitionKind
    {
        Left = EdgeTransitionLocation.Left,
        Top = EdgeTransitionLocation.Top,
        Right = EdgeTransitionLocation.Right,
        Bottom = EdgeTransitionLocation.Bottom,
        Popup,
        Content,
        None
    }
}
