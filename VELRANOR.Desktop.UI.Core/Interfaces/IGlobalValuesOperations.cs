namespace VELRANOR.Desktop.UI.Core.Interfaces
{
    /// <summary>
    /// A view model whose values are kept in the project's globals, which are saved and opened with
    /// the project.
    /// </summary>
    public interface IGlobalValuesOperations
    {
        /// <summary>
        /// Writes the view's values into the globals.
        /// </summary>
        void UpdateGlobals();

        /// <summary>
        /// Loads the view's values from the globals, where they are set.
        /// </summary>
        void CheckAndLoadFromGlobals();
    }
}
