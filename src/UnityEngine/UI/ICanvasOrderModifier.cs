namespace UnityEngine.UI
{
    /// <summary>
    /// A component whose renderers follow the sorting order of the canvas it sits under; told when
    /// that order changes.
    /// </summary>
    public interface ICanvasOrderModifier
    {
        void OnSorderChanged();
    }
}
