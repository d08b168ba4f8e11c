namespace GuardianManager
{
    /// <summary>
    /// The registry hive RegistryUtils opens.
    /// </summary>
    public enum RegistryType { LocalMachine, CurrentUser, ClassesRoot, Users, CurrentConfig }
}
