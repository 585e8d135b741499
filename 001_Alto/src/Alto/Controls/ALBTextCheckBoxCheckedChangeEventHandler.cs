namespace Alto.Controls
{
    /// <summary>
    /// Raised by an AltoListBox when one of its text check boxes is checked or unchecked.
    /// </summary>
    public delegate void ALBTextCheckBoxCheckedChangeEventHandler(string text, bool check);
}
