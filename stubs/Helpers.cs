// Host stand-in: Razor always emits "using System.Web.Helpers;", and Debian's Mono ships no System.Web.Helpers.dll.
namespace System.Web.Helpers
{
    public class Placeholder { }
}
