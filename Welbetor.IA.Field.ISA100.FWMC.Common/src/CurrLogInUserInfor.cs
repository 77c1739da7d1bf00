namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// The user logged in last: name and password hash (never the plain text), used to log the
    /// same user back in after a failed change of user.
    /// </summary>
    public static class CurrLogInUserInfor
    {
        public static string currUser = null;

        public static byte[] currPw = null;
    }
}
