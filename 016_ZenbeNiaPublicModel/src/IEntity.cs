namespace ZenbeNia.Public.Model
{
    /// <summary>
    /// Id is read-only here; SetId is the only member of this interface that changes it.
    /// </summary>
    public interface IEntity
    {
        /// <summary>
        /// Unique database id (0 or -1 means not yet saved)
        /// </summary>
        int Id { get; }

        /// <summary>
        /// Usage not recommended, will eventually be moved to internal setter.
        /// </summary>
        /// <param name="id"></param>
        void SetId(int id);
    }
}
