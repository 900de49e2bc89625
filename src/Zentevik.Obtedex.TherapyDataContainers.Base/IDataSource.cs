namespace Zentevik.Obtedex.TherapyDataContainers.Base
{
    /// <summary>
    /// Implemented by downloads that record where their data came from.
    /// </summary>
    public interface IDataSource
    {
        /// <summary>
        /// Gets or sets the category of the source.
        /// </summary>
        SourceCategories DataSourceCategory { get; set; }

        /// <summary>
        /// Gets or sets the source.
        /// </summary>
        DeviceDataSource DataSource { get; set; }

        /// <summary>
        /// Returns a value indicating whether both the category and the source are known.
        /// </summary>
        /// <returns>True when the source can be recorded.</returns>
        bool IsSourceAble();
    }
}
