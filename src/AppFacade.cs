using System.Collections.Generic;

/// <summary>
/// The one registry of the running managers, by name; GameManager adds them at boot.
/// </summary>
public class AppFacade {
    static AppFacade instance;
    readonly Dictionary<string, object> managers = new Dictionary<string, object>();

    public static AppFacade Instance {
        get {
            if (instance == null) instance = new AppFacade();
            return instance;
        }
    }

    public void AddManager(string name, object manager) {
        managers[name] = manager;
    }

    /// <summary>The manager added under name, or null.</summary>
    public T GetManager<T>(string name) where T : class {
        object manager;
        return managers.TryGetValue(name, out manager) ? manager as T : null;
    }
}
