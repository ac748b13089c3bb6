using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1.WebControls {
  /// <summary>
  /// Settings shared by every builder and generator in one rendering.
  /// </summary>
  public interface IQtiRendererControl {
    Qti Assessment {
      get;
    }

    /// <summary>
    /// Settable so that submitted answers are added to the result held here.
    /// </summary>
    AssessmentResult AssessmentResult {
      get;
      set;
    }

    RenderingMode RenderingMode {
      get;
      set;
    }

    ManualMarkingMode ManualMarkingMode {
      get;
      set;
    }

    AccessMode AccessMode
    {
      get;
      set;
    }

    AssessmentItemMode ItemMode
    {
      get;
      set;
    }

    /// <summary>
    /// Format strings filled in elsewhere to build resource links.
    /// </summary>
    string ResourcePreviewUrlFormat {
      get;
      set;
    }

    string ResultResourceUrlFormat {
      get;
      set;
    }

    string DefaultDownloadHandlerUrl {
      get;
      set;
    }

    string AlternateDownloadHandlerUrl {
      get;
      set;
    }

    string InlineResultResourceUrlFormat {
      get;
      set;
    }

    bool AllowScrolling {
      get;
      set;
    }

    /// <summary>
    /// Set to true to prevent display of the item scores AND the total score
    /// at the end of the assessment (use in the case where auto-display may be 
    /// appropriate for most, but not all tests).
    /// </summary>
    bool SuppressScores {
      get;
      set;
    }

    /// <summary>
    /// Show correct score result on preview
    /// </summary>
    bool ShowCorrectAnswerInPreview
    {
      get;
      set;
    }

    // custom properties
    string SystemResultIdentifier {
      get;
      set;
    }

    string NoResponseScoreMessage {
      get;
      set;
    }

    /// <summary>
    /// When true, images go into the page inline rather than as links.
    /// </summary>
    bool EmbedImagesAsDataUri {
      get;
      set;
    }

    string LogoutUrl
    {
      get;
      set;
    }
  }
}
