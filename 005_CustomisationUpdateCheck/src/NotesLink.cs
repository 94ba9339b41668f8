namespace CustomisationUpdateCheck
{
    // A link in an update's notes. UpdateContent lists them; nothing reads their members yet.
    class NotesLink
    {
    }
}
