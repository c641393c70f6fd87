/*
 * Compile-time short constants for a major and minor version, 1 and 24.
 */
namespace Evernote.EDAM.UserStore {

  public class Constants
  {
    public const short EDAM_VERSION_MAJOR = 1;
    public const short EDAM_VERSION_MINOR = 24;
  }

}
