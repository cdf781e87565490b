// Stands in for ObneNix.Windows.ExampleInfo of the ObneNix library, which no registry serves.
using System;
using System.IO;

namespace ObneNix.Windows
{
    /// <summary>
    /// An example shown by the <see cref="ExamplesWindow"/>.
    /// </summary>
    public class ExampleInfo
    {
        #region Constructors
        public ExampleInfo(string title, string description, string sourceFile)
            : this(title, description, sourceFile, null)
        {
        }

        public ExampleInfo(string title, string description, string sourceFile, Action run)
        {
            Title = title;
            Description = description;
            SourceFile = sourceFile;
            Run = run;
        }
        #endregion

        #region Properties
        public string Title { get; private set; }

        public string Description { get; private set; }

        /// <summary>
        /// Gets the path of the example's source file, relative to the program's folder.
        /// </summary>
        public string SourceFile { get; private set; }

        public Action Run { get; private set; }

        public bool CanRun
        {
            get { return Run != null; }
        }

        public string SourceCode
        {
            get { return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SourceFile)); }
        }
        #endregion
    }
}
