/*
 * Keeps public lists of sprites and prefabs and finds entries either by name, through dictionaries
 * built lazily from the lists, or by list position. Each dictionary is built once, on its first
 * name lookup, so list changes after that show up in index lookups but not in name lookups.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the sprites and prefabs a bundle's root object brings, looked up by name or position.
/// </summary>
public class DependentResource : MonoBehaviour {
    public List<Sprite> sprites = new List<Sprite>();
    public List<GameObject> prefabs = new List<GameObject>();

    Dictionary<string, Sprite> spritesDic;
    Dictionary<string, GameObject> prefabsDic;

    /// <summary>Built from sprites on first use; a repeated name keeps the first.</summary>
    public Dictionary<string, Sprite> SpritesDic {
        get {
            if (spritesDic == null) spritesDic = ByName(sprites);
            return spritesDic;
        }
    }

    public Dictionary<string, GameObject> PrefabsDic {
        get {
            if (prefabsDic == null) prefabsDic = ByName(prefabs);
            return prefabsDic;
        }
    }

    static Dictionary<string, T> ByName<T>(List<T> list) where T : Object {
        Dictionary<string, T> dic = new Dictionary<string, T>();
        foreach (T o in list) {
            // Null and destroyed entries are skipped, since UnityEngine.Object's == treats a
            // destroyed object as null.
            if (o != null && !dic.ContainsKey(o.name)) dic.Add(o.name, o);
        }
        return dic;
    }

    public Sprite GetSprite(string name) {
        Sprite sprite;
        // A null name makes TryGetValue throw, and an unknown name gives null.
        return SpritesDic.TryGetValue(name, out sprite) ? sprite : null;
    }

    public Sprite GetSpriteByIndex(int index) {
        // Out-of-range positions such as -1 or sprites.Count give null rather than throwing.
        return index >= 0 && index < sprites.Count ? sprites[index] : null;
    }

    public GameObject GetPrefab(string name) {
        GameObject prefab;
        return PrefabsDic.TryGetValue(name, out prefab) ? prefab : null;
    }

    public GameObject GetPrefabByIndex(int index) {
        return index >= 0 && index < prefabs.Count ? prefabs[index] : null;
    }
}
