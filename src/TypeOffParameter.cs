namespace DBManager
{
    /// <summary>
    /// Folder: the value is a folder chosen in a folder dialog; any other is typed in frmParametros.
    /// </summary>
    public enum TypeOffParameter
    {
        NotDefined,
        Folder
    }
}
