namespace RenameMe
{
    // SKELETON: to be written (issue 7)
    public static class Notification
    {
        public static void DoVerCheck() { }
    }
}
