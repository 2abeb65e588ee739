namespace SimpleFramework {
    /// <summary>
    /// Build-wide switches the scripts read.
    /// </summary>
    public class AppConst {
        /// <summary>Scenes ship in asset bundles, so their lightmaps and materials come from bundles.</summary>
        public static bool AllSceneInAB = false;

        /// <summary>The glasses-free 3D build: no debug console, a stereo main camera.</summary>
        public static bool GlassesFree3D = false;

        /// <summary>The publisher this build is released by; funnel reports go out only for "SoldaRen".</summary>
        public static string ReleaseCompany = "";
    }
}
