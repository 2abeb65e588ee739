using System.Collections.Generic;

/// <summary>
/// Localized asset bundles: a bundle made for one language is stored as "i18n/{language}/{main
/// bundle name}". Language is empty when the game runs in its main language.
/// </summary>
public class I18NManager
{
    const string Prefix = "i18n/";

    public static string Language = "";

    /// <summary>The main bundles that have a version for each language.</summary>
    public static HashSet<string> LocalizedBundles = new HashSet<string>();

    /// <summary>"i18n/en/ui/account.assetbundle" gives "ui/account.assetbundle"; a main name is kept.</summary>
    public static string GetMainAssetBundle(string abName)
    {
        if (abName.StartsWith(Prefix))
        {
            int slash = abName.IndexOf('/', Prefix.Length);
            if (slash > 0)
            {
                return abName.Substring(slash + 1);
            }
        }
        return abName;
    }

    /// <summary>The current language's version of a main bundle, or the bundle itself.</summary>
    public static string GetABI18NPath(string mainAB)
    {
        if (Language.Length > 0 && LocalizedBundles.Contains(mainAB))
        {
            return Prefix + Language + "/" + mainAB;
        }
        return mainAB;
    }
}
