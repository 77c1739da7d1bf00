/*
 * Wraps one user-account entity in a packed struct so it marshals as one block.
 */
using System.Runtime.InteropServices;
using Entity;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UserAccountsFromDB
    {
        public Entity_F_ENT_USER_ACCOUNTS userAccounts;
    }
}
