// Stands for the Android runtime (Mono.Android), which these machines lack: the part of it that
// ComGalritecAndroid needs and the rest of stubs/Android does not hold.
// ComGalritecAndroid's Preferencecenter/GalritecPreferenceCenter.cs imports Android.Widget and names no type of
// it. A namespace exists in a compiled assembly only through a type, so this internal, empty
// marker makes the namespace exist; it is no part of the Android API and nothing calls it.
namespace Android.Widget
{
    internal static class NamespaceMarker
    {
    }
}
