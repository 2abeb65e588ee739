/*
 * Lets scripts fetch the running managers from AppFacade by the keys GameManager.Awake used to
 * register them.
 */
using SimpleFramework.Manager;

namespace SimpleFramework {
    /// <summary>
    /// Hands the scripts the running managers.
    /// </summary>
    public static class LuaHelper {
        public static ResourceManager GetResManager() {
            // The key "ResourceManager" must match the one used in AddManager in
            // GameManager.Awake.
            return AppFacade.Instance.GetManager<ResourceManager>("ResourceManager");
        }

        public static PanelManager GetPanelManager() {
            // Looks up the key "PanelManager", which GameManager.Awake registers for the
            // PanelManager component.
            return AppFacade.Instance.GetManager<PanelManager>("PanelManager");
        }
    }
}
