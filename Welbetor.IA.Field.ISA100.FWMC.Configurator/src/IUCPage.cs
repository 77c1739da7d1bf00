namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// UpdateDataFromGUI takes LocalData by ref, so an implementation may replace the caller's
    /// instance, not just edit it.
    /// </summary>
    public interface IUCPage
    {
        /// <summary>
        /// UpdateGUIFromData
        /// </summary>
        /// <param name="data">LocalData</param>
        void UpdateGUIFromData(LocalData data);

        /// <summary>
        /// UpdateDataFromGUI
        /// </summary>
        /// <param name="data">LocalData</param>
        void UpdateDataFromGUI(ref LocalData data);

        /// <summary>
        /// ErrorCheck
        /// </summary>
        /// <returns>bool</returns>
        bool ErrorCheck();
    }
}//Welbetor.IA.Field.ISA100.FWMC.Configurator
