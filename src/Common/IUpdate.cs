namespace Quest.Tuning.Common
{
    /// <summary>
    /// An object that merges another of its kind into itself.
    /// </summary>
    public interface IUpdate<T>
    {
        void Update(T t);
    }
}
