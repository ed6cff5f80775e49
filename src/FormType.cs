namespace Surfium
{
    /// <summary>
    /// The kinds of form field that a menu item can stand for.
    /// </summary>
    public enum FormType
    {
        InputText,
        InputPassword,
        Submit,
        Button
    }
}
