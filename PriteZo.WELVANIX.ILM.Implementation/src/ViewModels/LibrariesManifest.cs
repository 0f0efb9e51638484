/*
 * Plain object model for a libraries manifest: two version numbers plus lists of library, master,
 * instructional-text and technical-tip entries, each entry holding a file path. The types carry no
 * behaviour. The only logic is which lists each constructor creates and which it leaves null.
 */
using System;
using System.Collections.Generic;

namespace PriteZo.WELVANIX.ILM.Implementation.ViewModels
{
    /// <summary>
    /// Libraries Manifest object model
    /// </summary>
    public class LibrariesManifest
    {
        #region Constructors and Destructors

        /// <summary>
        /// Creates only Libraries and TechnicalTips; Masters and InstructionalTexts stay null until
        /// assigned.
        /// </summary>
        public LibrariesManifest()
        {
            Libraries = new List<Library>();
            TechnicalTips = new List<TechnicalTips>();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so both lists exist before the versions
        /// are set.
        /// </summary>
        public LibrariesManifest(double welvanixVersion, double customVersion):this()
        {
            WelvanixVersion = welvanixVersion;
            CustomVersion = customVersion;
        }

        /// <summary>
        /// Does not chain to this(), so TechnicalTips, Masters and InstructionalTexts stay null.
        /// Libraries is the caller's list reference itself.
        /// </summary>
        public LibrariesManifest(List<Library> libraries)
        {
            Libraries = libraries;
        }

        #endregion

        #region public properties

        public double WelvanixVersion { get; set; }
        public double CustomVersion { get; set; }

        public List<Library> Libraries { get; set; }

        public List<CoreBackbone> Masters { get; set; }

        public List<InstructionalTexts> InstructionalTexts { get; set; }

        public List<TechnicalTips> TechnicalTips { get; set; }

        #endregion
    }

    /// <summary>
    /// WELVANIX Core Library object model
    /// </summary>
    public class Library
    {
        public Library(){}

        public Library(string docxFile)
        {
            File = docxFile;
        }

        /// <summary>
        /// Chains to the file constructor, then sets the flag; the other constructors leave
        /// IsCurrent false.
        /// </summary>
        public Library(string docxFile, bool current)
            : this(docxFile)
        {
            IsCurrent = current;
        }

        #region public properties

        public string File { get; set; }

        public bool IsCurrent { get; set; }

        #endregion
    }

    public class CoreBackbone
    {
        public CoreBackbone() { }

        public CoreBackbone(BackboneType backboneType, string libraryFile)
            : this()
        {
            Type = backboneType;
            File = libraryFile;
        }

        #region public properties

        public BackboneType Type { get; set; }

        public string File { get; set; }

        #endregion
    }

    public class InstructionalTexts
    {
        public InstructionalTexts() { }

        public InstructionalTexts(string libraryFile)
            : this()
        {
            File = libraryFile;
        }
        #region public properties

        public string File { get; set; }

        #endregion
    }

    public class TechnicalTips
    {
        public TechnicalTips() { }

        public TechnicalTips(string libraryFile)
            : this()
        {
            File = libraryFile;
        }
        #region public properties

        public string File { get; set; }

        #endregion
    }
    
}
