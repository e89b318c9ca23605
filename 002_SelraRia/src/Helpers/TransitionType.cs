namespace SelraRia.Helpers.TransitionNavigationPage.Enums
{
    /// <summary>
    /// How Effects.TransitionNavigationPage animates the next page in.
    /// </summary>
    public enum TransitionType
    {
        SlideFromRight
    }
}
