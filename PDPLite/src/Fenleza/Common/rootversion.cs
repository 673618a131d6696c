/*
 * The version is a const string, so referencing assemblies copy its value when they are compiled.
 */
namespace Fenleza.Common
{
    public static class RootVersion
    { 
          public const string No = "3.5.0";
    }
}
