#region Using Statements

#endregion

namespace LorsaZo {
    /// <summary>
    /// The main class.
    /// </summary>
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args) {
            // The using block disposes the application after Run returns.
            using (Application game = new Application()) {
                game.Run();
            }
        }
    }
}
